using System;
using System.Configuration;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Web.UI.Controls;

namespace cz.belletix.isor.Frame
{
    /// <summary>
    /// Ramec portalu (~/app/MainFrame.aspx?IdTab=..&amp;PgUrl=..). Pri kazdem pozadavku nacte obrazovku
    /// ~/app/{PgUrl}, preda ji ramec a zobrazi ji ve formulari portalu.
    /// </summary>
    public class MainFrame : Page
    {
        public const string CodeLanguageKey = "CODE_LANGUAGE";
        public const string KeyDefaultUrl = "Frame.DefaultUrl.";

        protected PlaceHolder phContent;
        protected Label lblError;
        protected Label lblUser;
        protected HiddenField hfNoWait;

        private static int alertCounter;

        #region Staticke cleny

        /// <summary>
        /// Adresa stranky ramce (bez parametru).
        /// </summary>
        public static string PgUrl
        {
            get { return NavigationStack.MainFrameUrl; }
        }

        /// <summary>
        /// Jazyk pozadavku ("CZ"/"EN"): nastaveny v HttpContext.Items, jinak jazyk uzivatele, jinak "CZ".
        /// </summary>
        public static string GetCodeLanguage()
        {
            HttpContext context = HttpContext.Current;
            if (context == null)
                return "CZ";
            object language = context.Items[CodeLanguageKey];
            if (language == null)
            {
                try
                {
                    language = UserIdentity.Current.CodeLanguage;
                }
                catch (UnauthorizedAccessException)
                {
                    language = "CZ";
                }
                context.Items[CodeLanguageKey] = language;
            }
            return language.ToString();
        }

        /// <summary>
        /// Adresa vychozi obrazovky subsystemu (appSettings Frame.DefaultUrl.{idSubsystem}: parametry ramce).
        /// </summary>
        public static string GetDefaultSubsystemUrl(int idSubsystem)
        {
            return PgUrl + "?" + ConfigurationManager.AppSettings[KeyDefaultUrl + idSubsystem];
        }

        /// <summary>
        /// Zobrazi hlaseni v prohlizeci; async pres ScriptManager (funguje i pri castecnem postbacku).
        /// </summary>
        public static void RegisterAlert(Page page, string message, bool async)
        {
            string script = "alert(" + HttpUtility.JavaScriptStringEncode(message, true) + ");";
            string key = "FrameAlert" + System.Threading.Interlocked.Increment(ref alertCounter);
            if (async)
                ScriptManager.RegisterStartupScript(page, typeof(MainFrame), key, script, true);
            else
                page.ClientScript.RegisterStartupScript(typeof(MainFrame), key, script, true);
        }

        #endregion

        /// <summary>
        /// Parametry ramce (IdTab, PgUrl) jako nova instance.
        /// </summary>
        public AppUrlParameters GetParams()
        {
            AppUrlParameters p = new AppUrlParameters();
            p.IdTab = Request.QueryString[AppUrlParameters.KeyIdTab];
            p.PgUrl = Request.QueryString[AppUrlParameters.KeyPgUrl];
            return p;
        }

        public string CodeLanguage
        {
            get { return GetCodeLanguage(); }
        }

        /// <summary>
        /// Partner vybrany v obrazovce (cte ho detail slozky).
        /// </summary>
        public string IdSelPartner
        {
            get { return Session["IdSelPartner"] as string; }
            set { Session["IdSelPartner"] = value; }
        }

        public void Alert(string message)
        {
            RegisterAlert(this, message, false);
        }

        public void AsyncAlert(string message)
        {
            RegisterAlert(this, message, true);
        }

        /// <summary>
        /// Skryje okno "cekejte" spustene klientskou funkci SetNoWait(true). S hidden=true se okno skryje
        /// samo i po dalsim kliknuti (napr. stazeni souboru, po kterem se stranka neobnovi).
        /// </summary>
        public void SetHiddenNoWait(bool hidden)
        {
            hfNoWait.Value = hidden ? "1" : "0";
            // Skryte pole je mimo UpdatePanely, pri asynchronnim postbacku ho nastavi skript.
            string script = string.Format("document.getElementById('{0}').value='{1}';SetNoWait(false);", hfNoWait.ClientID, hfNoWait.Value);
            ScriptManager.RegisterStartupScript(this, typeof(MainFrame), "SetNoWait", script, true);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            UserIdentity user;
            try
            {
                user = UserIdentity.Current;
            }
            catch (UnauthorizedAccessException ex)
            {
                Response.StatusCode = 403;
                ShowError(ex.Message);
                return;
            }
            lblUser.Text = HttpUtility.HtmlEncode(user.DisplayName);
            Context.Items[CodeLanguageKey] = GetCodeLanguage();

            string pgUrl = Request.QueryString[AppUrlParameters.KeyPgUrl];
            string path = "~/app/" + pgUrl;
            if (string.IsNullOrEmpty(pgUrl) || !HostingEnvironment.VirtualPathProvider.FileExists(path))
            {
                Response.StatusCode = 404;
                ShowError(string.Format(BaseControl.GetString("ErrorMsg_ControlNotFound"), pgUrl));
                return;
            }
            Control control = LoadControl(path);
            IsorAppUserControl appControl = control as IsorAppUserControl;
            if (appControl != null)
                appControl.PageUrl = pgUrl;
            phContent.Controls.Add(control);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Session["Alert"] != null)
            {
                Alert(Session["Alert"].ToString());
                Session.Remove("Alert");
            }
        }

        private void ShowError(string message)
        {
            lblError.Text = HttpUtility.HtmlEncode(message);
            lblError.Visible = true;
        }
    }
}
