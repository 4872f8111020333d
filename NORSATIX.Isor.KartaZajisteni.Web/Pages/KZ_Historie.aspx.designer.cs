namespace NORSATIX.Isor.KartaZajisteni.Web.Pages {
    
    
    public partial class KZ_Historie {
        
        /// <summary>
        /// form1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// kz_historie control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail kz_historie;
    }
}
