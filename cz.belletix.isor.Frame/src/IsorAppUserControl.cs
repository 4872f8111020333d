using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.Web.UI.Controls
{
    /// <summary>
    /// Obrazovka aplikace, kterou ramec nacita podle parametru PgUrl.
    /// </summary>
    public class IsorAppUserControl : IsorUserControl
    {
        /// <summary>
        /// PgUrl obrazovky (napr. "KartaZajisteni/KZ_Zalozky.ascx"); nastavuje ho ramec.
        /// </summary>
        public string PageUrl { get; set; }

        /// <summary>
        /// Subsystem (IdTab) obrazovky; bez prepsani ten z adresy ramce.
        /// </summary>
        public virtual string Subsystem
        {
            get { return Request["IdTab"]; }
        }

        /// <summary>
        /// Adresa pro navrat na tuto obrazovku (pro NavigationStack).
        /// </summary>
        protected virtual AppUrlParameters GetCurrentReturnUrl()
        {
            AppUrlParameters url = new AppUrlParameters();
            url.IdTab = Subsystem;
            url.PgUrl = PageUrl;
            return url;
        }
    }
}
