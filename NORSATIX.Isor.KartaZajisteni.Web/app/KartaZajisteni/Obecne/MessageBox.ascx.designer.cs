namespace NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne {
    
    
    public partial class MessageBox {
        
        /// <summary>
        /// messageBox control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupControl messageBox;
    }
}
