/*
 * Shows the version history of a security card in a grid and lets each row open a modal dialog
 * that compares a version with the previous one. Bind loads the history by card code, and
 * RowDataBound finds the previous version in that bound list to build the dialog script. Page_Load
 * registers a client function that posts back after the dialog closes, and the next load
 * recognises that postback by its event argument.
 */
using Frame = cz.belletix.isor.Frame;
using Utils = cz.belletix.isor.Utils;
using RBIsorKartaZajisteniBll = NORSATIX.Isor.KartaZajisteni.Bll;
using RBIsorKartaZajisteniCommon = NORSATIX.Isor.KartaZajisteni.Common;
using RBIsorKartaZajisteniData = NORSATIX.Isor.KartaZajisteni.Data;
using RBIsorKartaZajisteniWeb = NORSATIX.Isor.KartaZajisteni.Web;
using RBIsorKartaZajisteniWebControls = NORSATIX.Isor.KartaZajisteni.Web.Controls;
using RBIsorWebUIControls = NORSATIX.Isor.Web.UI.Controls;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Detail_Historie : RBIsorKartaZajisteniWebControls.KZ_AppUserControl<RBIsorKartaZajisteniData.Zajisteni>
    {
        #region vlastní proměnné

        /// <summary>
        /// Holds the client script that triggers a postback on this control with the argument
        /// PostBackPoZavreniDialogu. It is set on each load and embedded in the registered
        /// function.
        /// </summary>
        protected string PostBackEventReference
        {
            get;
            private set;
        }

        #endregion

        #region vlastní metody

        /// <summary>
        /// Runs on every load, before the IsPostBack check, so a postback raised by the function is
        /// handled in the same load that detects it through __EVENTARGUMENT. Row links call the
        /// registered function postbackPoZavreniDialogu after the modal dialog returns.
        /// </summary>
        private void SetPostbackPoZavreniDialogu()
        {
            PostBackEventReference = Page.ClientScript.GetPostBackEventReference(this, "PostBackPoZavreniDialogu");
            string argument = Request["__EVENTARGUMENT"];
            // volání PoZavreniDialogu se řeší tady
            if (argument == "PostBackPoZavreniDialogu")
            {
                PoZavreniDialogu(this, new CommandEventArgs("PostBackPoZavreniDialogu", null));
            }
            string script = "<script type=\"text/javascript\">"
                + "function postbackPoZavreniDialogu() {" +
                PostBackEventReference +
                "}"
                + "</script>";
            Page.ClientScript.RegisterStartupScript(GetType(), "postbackPoZavreniDialogu", script);
        }

        protected void PoZavreniDialogu(object sender, CommandEventArgs e)
        {
            SetHiddenNoWait();
        }

        /// <summary>
        /// Does nothing when mMainFrame is null.
        /// </summary>
        private void SetHiddenNoWait()
        {
            if (!object.ReferenceEquals(mMainFrame, null))
            {
                mMainFrame.SetHiddenNoWait(false);
            }
        }

        #endregion

        #region stránkové události

        protected void Page_Load(object sender, System.EventArgs e)
        {
            SetPostbackPoZavreniDialogu();

            if (!IsPostBack)
            {
                // načíst ciselniky
                BindCiselniky();

            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        #endregion


        /// <summary>
        /// Nothing is written back to the entity; the history is only displayed.
        /// </summary>
        public override void GetData(ref RBIsorKartaZajisteniData.Zajisteni entity)
        {
            
        }

        /// <summary>
        /// History is read by KodZajisteni rather than by id, so all versions of the card are
        /// listed.
        /// </summary>
        public override void Bind(RBIsorKartaZajisteniData.Zajisteni entity)
        {
            List<RBIsorKartaZajisteniData.ZajisteniPure> historieZajisteni = RBIsorKartaZajisteniBll.ZajisteniBll.Get_HistorieZajisteni(Frame.Db.GetConnectionDB(), entity.KodZajisteni, this.CodeLanguage);
            gvHistorieKartyZajisteni.DataSource = historieZajisteni;
            gvHistorieKartyZajisteni.DataBind();
        }

        #region Eventy z grid view
        /// <summary>
        /// Rows without the lnkKod link, such as the header and footer, are skipped. The previous
        /// version is searched as CisloVerze minus one in the list just bound, so this works only
        /// while DataSource still holds that list during DataBind. Example: version 3 pairs with
        /// version 2, while version 1 finds nothing and its three Old parameters come out empty,
        /// because string.Format writes null as an empty string.
        /// </summary>
        protected void gvHistorieKartyZajisteni_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            RBIsorWebUIControls.LinkButtonIsor lnkButton = (RBIsorWebUIControls.LinkButtonIsor)e.Row.FindControl("lnkKod");
            if (lnkButton != null)
            {
                RBIsorKartaZajisteniData.ZajisteniPure karta = (RBIsorKartaZajisteniData.ZajisteniPure)e.Row.DataItem;

                // zjistit zda existuje předchozí záznam
                RBIsorKartaZajisteniData.ZajisteniPure predchoziZaznam = null;
                List<RBIsorKartaZajisteniData.ZajisteniPure> zajisteniList = gvHistorieKartyZajisteni.DataSource as List<RBIsorKartaZajisteniData.ZajisteniPure>;
                predchoziZaznam = zajisteniList.Where(z => z.CisloVerze.Value == karta.CisloVerze - 1).FirstOrDefault();

                // Vyplňuje se předchozí hodnota
                string predchoziId = null;
                string predchoziSkupinaZajisteniId = null;
                string predchoziTypZajisteniId = null;

                if (!object.ReferenceEquals(predchoziZaznam, null))
                {
                    predchoziId = predchoziZaznam.Id.ToString();
                    predchoziSkupinaZajisteniId = predchoziZaznam.SkupinaZajisteniId.Value.ToString();
                    predchoziTypZajisteniId = predchoziZaznam.TypZajisteniId.Value.ToString();
                }

                // showModalDialog blocks until the dialog is closed, so postbackPoZavreniDialogu
                // runs only afterwards, while SetNoWait(true) runs before the dialog opens.
                string onClick = string.Format("SetNoWait(true);window.showModalDialog('{0}?KartaZajisteniId={1}&SkupinaZajisteni={2}&TypZajisteni={3}&KartaZajisteniIdOld={4}&SkupinaZajisteniOld={5}&TypZajisteniOld={6}', '', 'dialogHeight: 670px; dialogWidth: 870px; dialogTop: 200px; dialogLeft: 200px; edge: Raised; center: Yes; resizable: No; status: No;');postbackPoZavreniDialogu();",
                        ResolveUrl("~/app/KartaZajisteni/Pages/KZ_Historie.aspx"), karta.Id, karta.SkupinaZajisteniId.Value, karta.TypZajisteniId.Value, predchoziId, predchoziSkupinaZajisteniId, predchoziTypZajisteniId);
                lnkButton.OnClientClick = onClick;

                // The description link opens the same dialog as the code link.
                RBIsorWebUIControls.LinkButtonIsor lnkButtonPopis = (RBIsorWebUIControls.LinkButtonIsor)e.Row.FindControl("lnkPopis");
                if (lnkButtonPopis != null)
                    lnkButtonPopis.OnClientClick = onClick;

            }
        }

        #endregion
    }

}
