/*
 * Pairs two KZ cards, the KZZruseni side and the KZSparovani side, each held as an IdNameParam in
 * Session under "zruseniParam" and "sparovaniParam" and cached in a field. On a first request both
 * entries are removed; then the KZZruseni side defaults to the page's KartaZajisteni. This control
 * itself never writes the KZSparovani entry and only reads it. Each pick button opens
 * KZ_Filtr.aspx as a modal dialog that is passed the Id chosen on the other side. Pairing first
 * asks ZajisteniBll.IsSparovatelne before showing the confirmation popup, and confirming calls
 * ZajisteniBll.Sparuj and shows its error text.
 */
using NORSATIX.Isor.KartaZajisteni.Bll;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TextBox = NORSATIX.Isor.Web.UI.Controls.TextBox;


namespace NORSATIX.Isor.KartaZajisteni.Web
{
    /// <summary>
    /// Stránka, na kterém dochází ke spárování karty zajištění
    /// </summary>
    public class KZ_Sparovani : KZ_AppUserControl<KZ_ZakladniEntita>
    {
        #region controls
        protected Styles Styles;
        protected Label lblTitulek;
        protected PlaceHolder phErrorList;
        protected TextBox tbErrorList;
        protected Label lblRusenaKarta;
        protected TextBox tbRusenaKarta;
        protected Button btnRusenaKarta;
        protected Label lblParovanaKarta;
        protected TextBox tbParovanaKarta;
        protected Button btnParovanaKarta;
        protected Controls.Obecne.PopupControl pcSparovat;
        protected Controls.Obecne.PopupControl pcNelzeSparovat;
        protected Button btnZpet;
        #endregion

        #region static / non static variables
        /// <summary>
        /// Cached copy of the Session entry, kept in step by the KZZruseni getter.
        /// </summary>
        private IdNameParam kzZruseni;

        protected IdNameParam KZZruseni
        {
            get
            {
                // The Session entry wins whenever it holds a different Id than the cache. If the
                // Session entry is gone, the previously cached value is still returned.
                if (kzZruseni == null && Session["zruseniParam"] != null)
                {
                    kzZruseni = (IdNameParam)Session["zruseniParam"];
                }
                else if (kzZruseni != null && Session["zruseniParam"] != null)
                {
                    IdNameParam idName = (IdNameParam)Session["zruseniParam"];
                    if (idName.Id != this.kzZruseni.Id)
                    {
                        kzZruseni = (IdNameParam)Session["zruseniParam"];
                    }
                }
                return kzZruseni;
            }
            set
            {
                // Writes to Session only while neither the cache nor Session has a value, so the
                // first card stored stays and later assignments, null included, are ignored until
                // a first-request Page_Load clears Session.
                if (kzZruseni == null && Session["zruseniParam"] == null)
                {
                    Session["zruseniParam"] = value;
                }
            }
        }

        private IdNameParam kzSparovani;

        protected IdNameParam KZSparovani
        {
            get
            {
                // Same caching rule as KZZruseni: Session overrides the cache when the Ids differ,
                // and the cache survives a missing Session entry.
                if (kzSparovani == null && Session["sparovaniParam"] != null)
                {
                    kzSparovani = (IdNameParam)Session["sparovaniParam"];
                }
                else if (kzSparovani != null && Session["sparovaniParam"] != null)
                {
                    IdNameParam idName = (IdNameParam)Session["sparovaniParam"];
                    if (idName.Id != this.kzSparovani.Id)
                    {
                        kzSparovani = (IdNameParam)Session["sparovaniParam"];
                    }
                }
                return kzSparovani;
            }
        }
        #endregion

        #region config properties
        #endregion

        #region constants
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // A first (non-postback) request drops any cards left in Session from an earlier
                // pairing, so both sides start empty.
                Session.Remove("zruseniParam");
                Session.Remove("sparovaniParam");
                BindCiselniky();
            }

            // When no KZZruseni card is set, the current KartaZajisteni is taken for that side. If
            // one results, its name is shown and its pick button is hidden.
            if (KZZruseni == null)
            {
                GetRusenaKartaZajisteniURL();
                if (KZZruseni != null)
                {
                    btnRusenaKarta.Visible = false;
                    ZobrazKZZruseni();
                }
            }
        }

        /// <summary>
        /// The dialog URLs are built at pre-render, after the click handlers have updated the text
        /// boxes, so each button carries the current choice of the other side.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            String filtrovaneId = "";
            if (!String.IsNullOrEmpty(tbParovanaKarta.Text))
            {
                // A non-empty tbParovanaKarta means a KZSparovani card was shown; its Id goes into
                // the other side's dialog as filtrovaneId.
                filtrovaneId = "&filtrovaneId=" + KZSparovani.Id;
            }

            // The two dialog calls differ only in filtrmode (2 here, 3 for btnParovanaKarta) and
            // in whose Id is passed. ResolveUrl turns the app-relative path into a browser path.
            btnRusenaKarta.OnClientClick = string.Format("window.showModalDialog('{0}?inSparovani=1&inDialog=1&mode=2&filtrmode=2" + filtrovaneId + "', '', 'scroll: Yes; dialogHeight: 800px; dialogWidth: 1200px; edge: Raised; center: Yes; resizable: Yes; status: No|;');", ResolveUrl("~/app/KartaZajisteni/Pages/KZ_Filtr.aspx"));

            String fltrId = "";
            if (!String.IsNullOrEmpty(tbRusenaKarta.Text))
            {
                fltrId = "&filtrovaneId=" + KZZruseni.Id;
            }

            btnParovanaKarta.OnClientClick = string.Format("window.showModalDialog('{0}?inSparovani=1&inDialog=1&mode=2&filtrmode=3" + fltrId + "', '', 'scroll: Yes; dialogHeight: 800px; dialogWidth: 1200px; edge: Raised; center: Yes; resizable: Yes; status: No; ');", ResolveUrl("~/app/KartaZajisteni/Pages/KZ_Filtr.aspx"));
        }

        #region abstract methods
        /// <summary>
        /// Both sides must be set and IsSparovatelne must agree for CurrentIdUser before pcSparovat
        /// is shown; every other case shows pcNelzeSparovat instead.
        /// </summary>
        protected void pcSparovat_ShowClick(object sender, EventArgs e)
        {
            if (KZZruseni != null && KZSparovani != null)
            {
                bool muzesparovat = ZajisteniBll.IsSparovatelne(Db.GetConnectionDB(), KZZruseni.Id, KZSparovani.Id, CurrentIdUser);
                if (muzesparovat)
                {
                    pcSparovat.Show();
                }
                else
                {
                    pcNelzeSparovat.Show();
                }
            }
            else
            {
                pcNelzeSparovat.Show();
            }
        }

        protected void pcNelzeSparovatOk_Click(object sender, EventArgs e)
        {
            pcNelzeSparovat.Close();
        }

        protected void btnSparovatAno_Click(object sender, EventArgs e)
        {
            string error;
            // Sparuj receives both Ids, the user, Ciselnik_Uloha.Uloha.ARES and the language. On
            // failure its out error text is shown in tbErrorList.
            bool sparovano = ZajisteniBll.Sparuj(Db.GetConnectionDB(), KZZruseni.Id, KZSparovani.Id, CurrentIdUser, Ciselnik_Uloha.Uloha.ARES, CodeLanguage, out error);

            if (sparovano)
            {
                phErrorList.Visible = false;
                tbRusenaKarta.Text = "";
                tbParovanaKarta.Text = "";
                // When the request carries tlacitkoSparuj=1, a startup script is registered that
                // closes the browser window once the page renders.
                string parameter = Request.Params["tlacitkoSparuj"];
                if (parameter == "1")
                {
                    string script = "<script type=\"text/javascript\">window.close();</script>";
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "zavreniOkna", script, false);
                }
            }
            else
            {
                phErrorList.Visible = true;
                tbErrorList.Text = error;
            }
        }

        protected override cz.belletix.isor.Utils.AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        #endregion

        #region implementation of abstract methods

        /// <summary>
        /// Shows only the stored Name; both callers check KZSparovani or KZZruseni for null first.
        /// </summary>
        protected void ZobrazKZSparovani()
        {
            tbParovanaKarta.Text = KZSparovani.Name;
        }

        protected void ZobrazKZZruseni()
        {
            tbRusenaKarta.Text = KZZruseni.Name;
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Goes through the KZZruseni setter, so the value reaches Session only when no card is
        /// stored yet.
        /// </summary>
        protected void GetRusenaKartaZajisteniURL()
        {
            KZZruseni = this.KartaZajisteni;
        }

        /// <summary>
        /// Runs on the postback that follows the modal dialog call in OnClientClick. It re-reads
        /// Session through the property and shows the name if a card is there.
        /// </summary>
        protected void btnRusenaKarta_Click(object sender, EventArgs e)
        {
            if (KZZruseni != null)
            {
                ZobrazKZZruseni();
            }
        }

        protected void btnParovanaKarta_Click(object sender, EventArgs e)
        {
            if (KZSparovani != null)
            {
                ZobrazKZSparovani();
            }
        }

        /// <summary>
        /// With tlacitkoSparuj=1, a window.close script is written straight into the response;
        /// otherwise the click does nothing here.
        /// </summary>
        protected void btr_Zpet_Click(object sender, EventArgs e)
        {
            string StlacitkoSparuj = Request["tlacitkoSparuj"];
            if (StlacitkoSparuj == "1")
            {
                Response.Write("<script type=\"text/javascript\"> window.close(); </script>");
            }
        }

        public override void Bind(KZ_ZakladniEntita entity)
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref KZ_ZakladniEntita entity)
        {
            throw new NotImplementedException();
        }

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override void BindCiselniky()
        {
        }
        #endregion
    }
}
