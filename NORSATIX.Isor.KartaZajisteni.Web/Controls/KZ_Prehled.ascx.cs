/*
 * Wraps the card list control and four detail controls, relaying the list's card selection and
 * data requests to the host page through its own events. When the list reports a viewed card, all
 * detail controls are hidden and then refilled from ZajisteniBll with that card's id, and each is
 * shown only if its query returned rows. Bind with a group and a type sets which of the property
 * and guarantor panels start visible. The back and new buttons are registered for full postbacks
 * on every load. The new button raises NovaClicked, records the filter page as the return URL and
 * redirects to the card tabs page.
 */
using NORSATIX.Isor.Common.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Web.Core.SeznamKaret;
using NORSATIX.Isor.KartaZajisteni.Web.Core;

using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    /// <summary>
    /// Zobrazuje seznam KZ a k vybrané KZ navazující data
    /// (nemovitosti, avalisty, poskytovatele a dlužníky)
    /// </summary>
    public class KZ_Prehled : KZ_AppUserControl<List<Zajisteni>>
    {
        public event EventHandler BackClicked;
        public event EventHandler NovaClicked;
        /// <summary>
        /// Raised with the list control as the sender and the list's own command arguments.
        /// </summary>
        public event GridViewCommandEventHandler SelectedCard;
        /// <summary>
        /// Forwarded from the list control; the host's handler supplies the card list data, and its
        /// result is returned unchanged.
        /// </summary>
        public event SeznamKaretDataNeededEventHandler DataNeeded;

        protected KZ_Prehled_Seznam kz_prehled_seznam;
        protected KZ_Prehled_Dluznici kz_prehled_dluznici;
        protected KZ_Prehled_Poskytovatel kz_prehled_poskytovatel;
        protected KZ_Prehled_Nemovitosti kz_prehled_nemovitosti;
        protected KZ_Prehled_Avaliste kz_prehled_avaliste;
        protected Button btnNew;
        protected Button btnBack;

        /// <summary>
        /// inicializace stránky
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, so the registration and button visibility
            // are in place before any click handler runs.
            RegisterButtonsAsTriggers();
            SetButtonsVisibility();

            if (!IsPostBack)
            {
                // Naplnění ciselníků
                BindCiselniky();

            }
        }

        private void RegisterButtonsAsTriggers()
        {
            // Makes clicks on these buttons cause a full page postback rather than an asynchronous
            // partial one, so their handlers run in a full postback.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnBack);
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnNew);
        }

        private void SetButtonsVisibility()
        {
            // A non-empty KodUloha counts as opening from the worker flow, which hides the new
            // button.
            var isFromWorkerFlow = !String.IsNullOrEmpty(KodUloha);
            var hasUserRights = UzivatelskaPrava.HasUserRights(NORSATIX.Isor.KartaZajisteni.Common.UserRights.UserOperations.Insert);

            // All of these must hold: not opened from the worker flow, the Insert right is
            // present, and the filter mode is neither PlatnostiSmluv nor PersonalizovanyProdukt.
            btnNew.Visible = !isFromWorkerFlow && hasUserRights && FiltrMode != (int)SeznamKaretMode.PlatnostiSmluv && FiltrMode != (int)SeznamKaretMode.PersonalizovanyProdukt;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        /// <summary>
        /// Na ponuknuté skupině a typu zajištění jsou generovány sloupce
        /// </summary>
        /// <param name="skupinaZajisteni"></param>
        /// <param name="typZajisteni"></param>
        public void GenerateDynamicColumns(SkupinyZajisteni? skupinaZajisteni, SkupinyZajisteni_Typy? typZajisteni)
        {
            // Delegates entirely to the list control, which owns the grid columns.
            kz_prehled_seznam.GenerateDynamicColumns(skupinaZajisteni, typZajisteni);
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Hiding the details first keeps a previous card's data from staying on screen when
            // the host handles the back click.
            this.kz_prehled_nemovitosti.Visible = false;
            this.kz_prehled_avaliste.Visible = false;
            this.kz_prehled_poskytovatel.Visible = false;
            this.kz_prehled_dluznici.Visible = false;

            if (BackClicked != null)
                BackClicked(sender, e);
        }
        /// <summary>
        /// Passes the list's sender through, so handlers see the list control rather than this
        /// control as the sender.
        /// </summary>
        protected void kz_prehled_seznam_OnSelectedCard(object sender, GridViewCommandEventArgs e)
        {
            if (SelectedCard != null)
                SelectedCard(sender, e);
        }

        protected SeznamKaretZajisteni kz_prehled_seznam_ondataneeded()
        {
            // Invokes the host's DataNeeded handler directly and returns its result to the list.
            return DataNeeded();
        }

        protected void kz_prehled_seznam_OnViewedCard(long id)
        {
            // All four details are hidden first, and each is shown again below only if its query
            // finds rows for this id, so a card without limityDluznici rows shows no debtor panel.
            this.kz_prehled_nemovitosti.Visible = false;
            this.kz_prehled_avaliste.Visible = false;
            this.kz_prehled_poskytovatel.Visible = false;
            this.kz_prehled_dluznici.Visible = false;

            // The same id is passed to all four queries together with the current CodeLanguage,
            // and each call asks Db.GetConnectionDB() for a connection.
            var nemovitostDetail = ZajisteniBll.Get_Lv_Podle_NemovitostId(Db.GetConnectionDB(), id, CodeLanguage);
            if (nemovitostDetail.Count > 0)
            {
                this.kz_prehled_nemovitosti.Visible = true;
                this.kz_prehled_nemovitosti.Bind(nemovitostDetail);
            }

            var smenkaDetail = ZajisteniBll.Get_Avaliste_Podle_SmenkaId(Db.GetConnectionDB(), id, CodeLanguage);
            if (smenkaDetail.Count > 0)
            {
                this.kz_prehled_avaliste.Visible = true;
                this.kz_prehled_avaliste.Bind(smenkaDetail);
            }

            var poskytovatele = ZajisteniBll.Get_Platni_Poskytovatele_Podle_ZajisteniId(Db.GetConnectionDB(), id, CodeLanguage);
            if (poskytovatele.Count > 0)
            {
                this.kz_prehled_poskytovatel.Visible = true;
                this.kz_prehled_poskytovatel.Bind(poskytovatele);
            }

            var limityDluznici = ZajisteniBll.Get_LimityDluznici_Podle_ZajisteniId(Db.GetConnectionDB(), id, CodeLanguage);
            if (limityDluznici.Count > 0)
            {
                this.kz_prehled_dluznici.Visible = true;
                this.kz_prehled_dluznici.Bind(limityDluznici);
            }

        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            if (NovaClicked != null)
            {
                // Host handlers run before the return URL is stored and the redirect is issued.
                NovaClicked(this, e);

            }

            // Outside a dialog, the filter page from GetCurrentReturnUrl is recorded on the
            // navigation stack before leaving.
            if (Request["inDialog"] != "1")
                NavigationStack.GetNS().PushOrSetTopUrl(GetCurrentReturnUrl());

            // Opens the card tabs page with mode=1 and n=1, and ClientTime is the local time in
            // the invariant culture as year/month/day/hour/minute/second separated by slashes;
            // passing false lets the current request finish instead of aborting it.
            Response.Redirect(string.Format("~/app/MainFrame.aspx?IdTab=Rcb&PgUrl=KartaZajisteni/KZ_Zalozky.ascx&mode=1&n=1&InvokedFromMenu=No&ClientTime={0}", System.DateTime.Now.ToString("yyyy/MM/dd/HH/mm/ss", CultureInfo.InvariantCulture)), false);
        }

        /// <summary>
        /// Points back to the filter page in the Rcb tab; btnNew_Click stores this on the
        /// navigation stack.
        /// </summary>
        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            return new AppUrlParameters { PgUrl = "KartaZajisteni/KZ_Filtr.ascx", IdTab = "Rcb" };
        }

        /// <summary>
        /// Naplní seznam KZ a nastaví viditelnost detailů
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="skupinaZajisteni">Skupina zajištění</param>
        /// <param name="typZajisteni">Typ zajištění</param>
        public void Bind(List<Zajisteni> entity, SkupinyZajisteni? skupinaZajisteni, SkupinyZajisteni_Typy? typZajisteni)
        {
            // Only the list receives the cards; the detail controls are filled later, when a card
            // is viewed.
            kz_prehled_seznam.Bind(entity);

            // The group and type map to one control type that decides which of the two detail
            // panels is visible, while the provider and debtor panels keep their current
            // visibility.
            KZ_ControlType controlType = ControlTypeHelper.GetControlTypeBySkupinaATyp(skupinaZajisteni, typZajisteni);

            kz_prehled_nemovitosti.Visible = controlType == KZ_ControlType.Nemovitost;
            kz_prehled_avaliste.Visible = controlType == KZ_ControlType.Smenka_Avaliste;
        }

        /// <summary>
        /// The single-argument override does nothing; cards are bound through the three-argument
        /// Bind.
        /// </summary>
        public override void Bind(List<Zajisteni> entity)
        {
        }

        public override void GetData(ref List<Zajisteni> entity)
        {
        }

        public override bool Validate()
        {
            return true;
        }

        public override void BindCiselniky()
        {
        }
    }
}
