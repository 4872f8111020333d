using System.Web;
using System.Web.UI;
using cz.belletix.isor.Frame;

namespace NORSATIX.Isor.Web.UI.Controls
{
    /// <summary>
    /// Zaklad ovladacich prvku portalu: ramec (MainFrame), prihlaseny uzivatel a jazyk.
    /// </summary>
    public class IsorUserControl : UserControl
    {
        /// <summary>
        /// Ramec, ve kterem je prvek zobrazen; mimo MainFrame (dialogove stranky) je null.
        /// Nadrazene obrazovky ho predavaji svym vnorenym prvkum.
        /// </summary>
        public MainFrame mMainFrame;

        protected override void OnInit(System.EventArgs e)
        {
            if (mMainFrame == null)
                mMainFrame = Page as MainFrame;
            base.OnInit(e);
        }

        /// <summary>
        /// Jazyk portalu: "CZ" nebo "EN".
        /// </summary>
        public string CodeLanguage
        {
            get { return MainFrame.GetCodeLanguage(); }
        }

        /// <summary>
        /// Nastavi jazyk pro zbytek pozadavku (cte ho i lokalizace knihovny NORSATIX.Isor.Web.UI).
        /// </summary>
        public void SetCodeLanguage(string codeLanguage)
        {
            HttpContext.Current.Items[MainFrame.CodeLanguageKey] = codeLanguage;
        }

        public long CurrentIdUser
        {
            get { return UserIdentity.Current.IdUser; }
        }

        public string CurrentUserName
        {
            get { return UserIdentity.Current.ShortName; }
        }

        public void Alert(string message)
        {
            MainFrame.RegisterAlert(Page, message, false);
        }

        public void AsyncAlert(string message)
        {
            MainFrame.RegisterAlert(Page, message, true);
        }

        /// <summary>
        /// Adresa obrazku portalu (~/images/).
        /// </summary>
        public string GetImagePath(string file)
        {
            return ResolveUrl("~/images/" + file);
        }

        /// <summary>
        /// Nejblizsi nadrazeny prvek typu T, nebo null.
        /// </summary>
        protected T FindFirstParentOfType<T>() where T : class
        {
            for (Control c = Parent; c != null; c = c.Parent)
            {
                T found = c as T;
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
