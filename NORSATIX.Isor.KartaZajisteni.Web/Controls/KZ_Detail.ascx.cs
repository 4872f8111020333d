/*
 * Shows, edits and changes the state of one security record, whose id comes from IdZajisteni,
 * across a set of tabs and child controls. On the first request Page_Load chooses the tab and the
 * screen mode, and OnPreRender then binds the record: this stores its LastModified in ViewState as
 * EntityTimeStamp, fills the child controls and sets which buttons are visible. State-changing
 * buttons send that timestamp to ZajisteniBll, and a null or non-positive result is treated as a
 * concurrency conflict that opens a message box; answering it loads the current version. Saving
 * pulls data from the child controls through GetData, validates it and calls UpdateOrCreate.
 * Navigation goes through NavigationStack and Response.Redirect with endResponse false, so the
 * rest of the page lifecycle still runs after a redirect.
 */
using cz.belletix.db;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using static NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne.MessageBox;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail : KZ_AppUserControl<Zajisteni>, IKZControl
    {
        /// <summary>
        /// Used as both the title and the text of the concurrency message box shown by
        /// ShowConcurencyErrorMessage.
        /// </summary>
        public const string RefreshErrorMessage = "Zobrazená data o KZ jsou neplatná, stránka bude obnovena.";
        /// <summary>
        /// Shown by Alert when TrezorItem.ExistTrezorItems is true for the current id. It blocks
        /// pairing, invalidation and termination before any database change is attempted.
        /// </summary>
        public const string TrezorErrorMessage = "Akci nelze provést. Pro KZ existuje aktivní Obálka Bankovní úschovy.";
        /// <summary>
        /// Signature of an action that takes the connection, record id, user and expected timestamp
        /// and returns the resulting record id. A null result is read as a conflict.
        /// </summary>
        private delegate Nullable<long> ActionWithConcurencyCheck(DBLib db_dravidor, Nullable<long> idZajisteni, long idUser, DateTime timestamp);
        /// <summary>
        /// Same as the previous signature with the task added. Every button action in this control
        /// passes a task, so those calls resolve to the overload of
        /// PerformActionWithConcurencyCheck that takes this delegate.
        /// </summary>
        private delegate Nullable<long> ActionWithConcurencyCheckUloha(DBLib db_dravidor, Nullable<long> idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, DateTime timestamp);
        /// <summary>
        /// Holds the LastModified of the entity last bound or loaded for saving, and survives
        /// postbacks in ViewState. Bind or SaveDetailZajisteni must set it before it is read,
        /// because unboxing a missing ViewState entry to DateTime throws.
        /// </summary>
        public DateTime EntityTimeStamp
        {
            get { return (DateTime)ViewState["EntityTimeStamp"]; }
            set { ViewState["EntityTimeStamp"] = value; }
        }

        /// <summary>
        /// Client script that posts this control back with the argument "PostBackSparovani". It is
        /// rebuilt on every request by SetPostbackPoSparovani.
        /// </summary>
        protected string PostBackEventReference { get; private set; }
        /// <summary>
        /// A record counts as new when the base class gives no id. New records open in Edit mode
        /// and are created rather than updated on save.
        /// </summary>
        public bool IsNew
        {
            get { return IdZajisteni == null; }
        }

        /// <summary>
        /// Kept in ViewState and set only through SetPohledovyMod, which also passes it to the
        /// child controls. Like EntityTimeStamp, it must be set before it is read.
        /// </summary>
        public KZ_ScreenMode ScreenMode
        {
            get { return (KZ_ScreenMode)ViewState["ScreenMode"]; }
            set { ViewState["ScreenMode"] = value; }
        }

        /// <summary>
        /// Only the exact value "1" enables historical viewing. When it is false, GetZajisteni
        /// replaces a historical id with the current version's id and redirects to it.
        /// </summary>
        public bool AllowHistorical
        {
            get
            {
                string param = Request["AllowHistorical"];

                return param == "1";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Forces these buttons to do a full postback instead of an asynchronous UpdatePanel
            // postback. This has to be registered again on every request.
            RegisterButtonsAsTriggers();

            // Runs on postbacks too, because it both emits the client function and detects the
            // returning pairing postback in this same request.
            SetPostbackPoSparovani();

            SetSelfAsParent();

            // The child controls receive the main frame on every request, before any event handler
            // or Bind uses them.
            kz_detail_historie.mMainFrame = mMainFrame;
            kz_detail_zakladniinformace.mMainFrame = mMainFrame;
            kz_detail_pojistne.mMainFrame = mMainFrame;
            kz_basel2.mMainFrame = mMainFrame;

            // Event subscriptions are not kept between requests, so the handler is attached on
            // every load. Without it, changing the group or type in the header would not reshape
            // the basic-information section.
            kz_detail_hlavicka.SkupinaNeboTypZajisteniChanged += kz_detail_hlavicka_SkupinaNeboTypZajisteniChanged;

            if (!IsPostBack)
            {
                // Pushes this page's return URL, built by GetVirtualCurrentReturnUrl. The action
                // handlers pop it before redirecting, so the reloaded page pushes its own entry
                // and the stack does not grow with each action.
                if (Request["inDialog"] != "1")
                    NavigationStack.GetNS().PushUrl(GetCurrentReturnUrl());

                // A KZTab value of "baselii" opens the Basel tab and binds it straight away.
                // GetZajisteni may redirect to the current version and return null instead of an
                // entity.
                if (KZTab == "baselii")
                {
                    SelectTopTab(tabBasel2);

                    var currentZajisteni = GetZajisteni(IdZajisteni);
                    kz_basel2.Bind(currentZajisteni);
                }
                else
                {
                    SelectTopTab(tabZajisteni);
                    SelectBottomTab(tabZakladniInformace);
                }

                // Mode is set here, before OnPreRender calls Bind, so SetButtonsVisibility already
                // sees the right mode on the first render.
                SetPohledovyMod(IsNew ? KZ_ScreenMode.Edit : KZ_ScreenMode.View);
            }
        }

        /// <summary>
        /// Returns the query value lowercased, or "detail" when it is missing.
        /// GetVirtualCurrentReturnUrl carries the value forward only when it differs from "detail".
        /// </summary>
        public string KZTab
        {
            get
            {
                if (Request.QueryString["KZTab"] != null)
                    return Request.QueryString["KZTab"].ToLower();
                else
                    return "detail";
            }
        }

        private void RegisterButtonsAsTriggers()
        {
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnNovaVerze);
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnOverit);
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnSparovat);
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnUkoncit);
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnUlozit);
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnUvolnitKEditaci);
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnVratitMeziAktualni);
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnVybrat);
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnZmenit);
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnZneplatnit);
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnZnovuAktivovat);
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnZpet);
        }

        /// <summary>
        /// Binds only on the first request. On postbacks, each handler reloads or redirects by
        /// itself, so binding here would overwrite what the user entered.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            if (!IsPostBack)
                Bind(IdZajisteni);
        }

        /// <summary>
        /// Builds the postback reference. If this request is the one that reference produced, it
        /// calls PoSparovani for the current id, then registers the client function
        /// postbackSparovani. btnSparovat_Click's script calls that function after the pairing
        /// dialog closes, which brings control back here on the next load.
        /// </summary>
        private void SetPostbackPoSparovani()
        {
            PostBackEventReference = Page.ClientScript.GetPostBackEventReference(this, "PostBackSparovani");

            string eventArguments = Request["__EVENTARGUMENT"];

            if (eventArguments == "PostBackSparovani")
                PoSparovani(this, new CommandEventArgs("PostBackSparovani", IdZajisteni));

            // Registered under the key "postBackSparovani" with this control's type, so it is
            // emitted once per page even if it is registered more than once.
            string script = "<script type=\"text/javascript\">function postbackSparovani() {" + PostBackEventReference + "}</script>";
            Page.ClientScript.RegisterStartupScript(GetType(), "postBackSparovani", script);
        }

        private void SetSelfAsParent()
        {
            this.kz_detail_zakladniinformace.ParentIsorControl = this;
            this.kz_detail_hlavicka.ParentIsorControl = this;
        }

        /// <summary>
        /// CommandArgument holds IdZajisteni, and Convert.ToInt64 turns a null argument into 0. The
        /// page then redirects to whatever id _VratIdAktualnihoZajisteni returns for that record.
        /// </summary>
        protected void PoSparovani(object sender, CommandEventArgs e)
        {
            var actualZajisteniId = Convert.ToInt64(e.CommandArgument);

            Nullable<long> idAktualniZajisteni = Zajisteni._VratIdAktualnihoZajisteni(Db.GetConnectionDB(), actualZajisteniId);
            Redirect(idAktualniZajisteni);
        }

        /// <summary>
        /// Opens the duplicity page in cancel-pairing mode. A new record passes id 0 because of
        /// GetValueOrDefault.
        /// </summary>
        protected void btnZrusitSparovani_Click(object sender, EventArgs e)
        {
            var xx = mMainFrame.GetParams();
            xx.PgUrl = "KartaZajisteni/KZ_Duplicity.ascx";
            xx.AddParameter("IdZajisteni", IdZajisteni.GetValueOrDefault().ToString());
            xx.AddParameter("ZrusitSparovani", "1");
            Response.Redirect(MainFrame.PgUrl + '?' + xx.GetUrlParamString(), false);
        }

        protected void btnSparovat_Click(object sender, EventArgs e)
        {
            // Removes the selections that btnVybrat stores under these keys in filter modes 2 and
            // 3, so the pairing dialog starts without them.
            Session.Remove("zruseniParam");
            Session.Remove("sparovaniParam");

            Zajisteni zajisteni = Bll.ObjectFactory.GetZajisteni(
                Db.GetConnectionDB(),
                IdZajisteni.GetValueOrDefault(),
                CodeLanguage);

            // The concurrency check comes first. The button is shown only for a loaded record in
            // View mode, so IdZajisteni.Value is set here.
            if (!ZajisteniBll.IsActual(Db.GetConnectionDB(), IdZajisteni.Value, EntityTimeStamp))
            {
                ShowConcurencyErrorMessage();
                return;
            }

            if (TrezorItem.ExistTrezorItems(KZ_ZakladniEntita.DbLibWrapperKZ, IdZajisteni.GetValueOrDefault()))
            {
                Alert(TrezorErrorMessage);
                return;
            }

            string errorMessage;

            // The two checks short-circuit, so errorMessage comes from whichever check failed
            // first. ShowSparovaniErrorMessage marks the message box with the action "sparovani",
            // and closing it does nothing further.
            if (!zajisteni.UserCanJoin(CurrentIdUser, out errorMessage)
                || !zajisteni.CanBeJoined(CurrentIdUser, out errorMessage))
            {
                ShowSparovaniErrorMessage(errorMessage);
                return;
            }

            KartaZajisteni = new Bll.IdNameParam()
                {
                    Id = zajisteni.Id,
                    Name = zajisteni.Nazev
                };

            StringBuilder script = new StringBuilder();
            // The name is escaped with Uri.EscapeDataString so characters such as spaces or
            // ampersands cannot break the query string. showModalDialog blocks the script until
            // the dialog closes, and only then does postbackSparovani() trigger the return
            // postback.
            string redirectUrl = String.Format("{0}?tlacitkoSparuj=1&mode=4&filtrmode=3&KartaZajisteniId={1}&KartaZajisteniName={2}", ResolveUrl("~/app/KartaZajisteni/Pages/KZ_Sparovani.aspx"), KartaZajisteni.Id, Uri.EscapeDataString(KartaZajisteni.Name));
            script.AppendFormat("<script type='text/javascript'>window.showModalDialog('{0}','','dialogHeight: 400px; dialogWidth: 800px; dialogTop: 200px; dialogLeft: 200px; edge: Raised; center: Yes; resizable: No; status: Yes;');postbackSparovani();</script>", redirectUrl);

            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "sparovaniJS", script.ToString(), false);
        }

        protected void btnUlozit_OnClick(object sender, EventArgs e)
        {
            // SaveDetailZajisteni returns -1 on any failure and has already shown the error in
            // that case, so the page stays as it is. Only a positive id leads to a reload.
            long id = SaveDetailZajisteni();

            if (id > 0)
            {
                Redirect(id);
            }
        }

        protected void btnZpetPohled_Click(object sender, EventArgs e)
        {
        }

        protected void btnZpetZVenku_Click(object sender, EventArgs e)
        {

        }

        protected void btnZpetEditace_OnClick(object sender, EventArgs e)
        {

            // Releases the lock that editing holds for this user and task, reloads the record and
            // switches to View. The mode is set before Bind so the child controls render
            // read-only. For a new record nothing happens.
            if (!IsNew)
            {
                long id = IdZajisteni.Value;
                List<long> idZajisteniList = new List<long>() { id };
                ZajisteniBll.UnlockAll(ObjectFactory.DbLibWrapper, Db.GetConnectionDB(), idZajisteniList, CurrentIdUser, Ciselnik_Uloha.GetByKod(KodUloha));
                Zajisteni entity = ObjectFactory.GetZajisteni(cz.belletix.isor.Frame.Db.GetConnectionDB(), id, CodeLanguage);
                SetPohledovyMod(KZ_ScreenMode.View);
                Bind(entity);
            }
        }

        protected void btnVybrat_Click(object sender, EventArgs e)
        {
            Zajisteni setZajisteni = Bll.ObjectFactory.GetZajisteni(
                Db.GetConnectionDB(),
                IdZajisteni.GetValueOrDefault(),
                CodeLanguage);

            // Used when the control runs as a selection dialog. The chosen id and code go into
            // Session, and a stored RedirectUrl is consumed once. Because Redirect is called with
            // false, the code below still runs.
            if (!string.IsNullOrEmpty(KodUloha))  //Potřeba pro navigaci po volbě bankovní úschovy
            {
                Session.Add("IdZajisteni", IdZajisteni);

                if (setZajisteni != null)
                {
                    Session.Add("KodZajisteni", setZajisteni.KodZajisteni);
                }

                var redirectUrl = Session["RedirectUrl"];
                if (!ReferenceEquals(redirectUrl, null))
                {
                    Session.Remove("RedirectUrl");
                    Response.Redirect((redirectUrl.ToString()), false);
                }
            }

            KartaZajisteni = new Bll.IdNameParam()
            {
                Id = setZajisteni.Id,
                Name = setZajisteni.Nazev
            };

            // Filter mode 2 stores the choice as the cancel-pairing parameter and mode 3 as the
            // pairing parameter. btnSparovat_Click clears both keys.
            if (FiltrMode == 2)
                Session["zruseniParam"] = KartaZajisteni;

            if (FiltrMode == 3)
                Session["sparovaniParam"] = KartaZajisteni;

            //vraci se od vyberu KZ - zavri
            string script = "<script type=\"text/javascript\"> window.close(); </script>";
            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "windowClose", script, false);
        }

        /// <summary>
        /// Loads the record with the user and task. If loading fails, a stored exception is
        /// rethrown. Otherwise ErrorInfo, if present, is shown and the page stays in its current
        /// mode.
        /// </summary>
        protected void btnZmenitPohled_Click(object sender, EventArgs e)
        {
            long id = IdZajisteni.Value;

            var entity = Bll.ObjectFactory.GetZajisteni(
                cz.belletix.isor.Frame.Db.GetConnectionDB(),
                id,
                CurrentIdUser,
                NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_Uloha.GetByKod(KodUloha),
                CodeLanguage);

            if (!entity.IsLoaded)
            {
                if (!ReferenceEquals(entity.LastError, null))
                    throw entity.LastError;
                if (!string.IsNullOrEmpty(entity.ErrorInfo))
                    ShowErrorPanel(entity.ErrorInfo);

                return;
            }

            SetPohledovyMod(KZ_ScreenMode.Edit);
            Bind(entity);
        }

        protected void btnUvolnitKEditaciNe_Click(object sender, EventArgs e)
        {
        }

        protected void btnUvolnitKEditaci_Click(object sender, EventArgs e)
        {
            // The "action" argument comes back in messageBox_Result, which calls UvolnitKEditaci
            // only when the user answers Yes.
            MessageBoxArgsCollection arguments = new MessageBoxArgsCollection();
            arguments.Add("action", "UvolnitKEditaci");
            msgMessageBox.ShowMessage("Karta zajištění bude uvolněna k editaci. Opravdu chcete provést tuto akci?", MessageBoxTypeEnum.YesNo, arguments);
        }

        protected void btnZpet_Click(object sender, EventArgs e)
        {
            // In Edit mode, an existing record is unlocked and reloaded in View, and a new one
            // goes back through the navigation stack. In View mode, the page returns to the filter
            // list with its parameters.
            if (ScreenMode == KZ_ScreenMode.Edit)
            {
                if (!IsNew)
                {
                    long id = IdZajisteni.Value;
                    var subjektIdList = new List<long>();
                    subjektIdList.Add(id);
                    ZajisteniBll.UnlockAll(ObjectFactory.DbLibWrapper, Db.GetConnectionDB(), subjektIdList, CurrentIdUser, Ciselnik_Uloha.GetByKod(KodUloha));
                    Redirect(id);
                }
                else
                    BackWithoutParam();
            }
            else BackWithParam();
        }

        protected void btnZmenit_Click(object sender, EventArgs e)
        {
            // A null result means the timestamp no longer matched. Bind(Zajisteni) does not set
            // button visibility, so it is called explicitly afterwards.
            Zajisteni entity = ZajisteniBll.Zmenit(Db.GetConnectionDB(), IdZajisteni, CurrentIdUser, Ciselnik_Uloha.GetByKod(KodUloha), EntityTimeStamp);

            if (entity == null)
            {
                ShowConcurencyErrorMessage();
                return;
            }

            SetPohledovyMod(KZ_ScreenMode.Edit);
            Bind(entity);
            SetButtonsVisibility(entity);
        }

        public void SetDiskont()
        {
            SetDiskont(kz_detail_hlavicka.GetSelectedTypZajisteni());
        }

        /// <summary>
        /// Works only in Edit mode. For the credit types in the first case group, the discount
        /// comes from Ciselnik_DiskontniSazby using the type and the register and RIS selections of
        /// the receivables control. Every other type takes the type's MinimalniDiskont.
        /// </summary>
        public void SetDiskont(SkupinyZajisteni_Typy typ)
        {
            if (ScreenMode == KZ_ScreenMode.Edit)
            {
                Nullable<int> diskont;
                switch (typ)
                {
                    case SkupinyZajisteni_Typy.Kontokorentni_uver:
                    case SkupinyZajisteni_Typy.Autoprogres:
                    case SkupinyZajisteni_Typy.Investicni_uver_plneny_z_rozpadloho_KU:
                    case SkupinyZajisteni_Typy.Investicni_uver_plneni_obezreho_uveru_KU:
                    case SkupinyZajisteni_Typy.Financovani_approved_developmentu_plneny_z_KU:
                    case SkupinyZajisteni_Typy.Financovani_approved_developmentu_plneni_obezreho_uveru_KU:
                    case SkupinyZajisteni_Typy.Investicni_uver_na_nestandardizovanou_developerskou_cinnost:
                    case SkupinyZajisteni_Typy.Investicni_uver_na_nestandardizovanou_developerskou_cinnost_plneny_z_rozpadloho_KU:
                    case SkupinyZajisteni_Typy.Investicni_uver_na_nestandardizovanou_developerskou_cinnost_plneni_obezreho_uveru_KU:
                    case SkupinyZajisteni_Typy.Mezifinancovani_na_odkup_pohledavky:
                    case SkupinyZajisteni_Typy.Mezifinancovani_na_odkup_pohledavky_plneny_z_rozpadloho_KU:
                    case SkupinyZajisteni_Typy.Mezifinancovani_na_odkup_pohledavky_plneni_obezreho_uveru_KU:
                    case SkupinyZajisteni_Typy.Revolvingovy_uver:
                    case SkupinyZajisteni_Typy.Kreditni_linka_na_nakup_leasingovych_pohledavek:
                    case SkupinyZajisteni_Typy.Mezifinancovani_na_odkup_leasingovych_pohledavek:
                    case SkupinyZajisteni_Typy.Podrizenej_dluh:
                        var pohledavkyControl = kz_detail_zakladniinformace.GetPohledavkyControl();
                        diskont = Ciselnik_DiskontniSazby.GetDiskont(KZ_ZakladniEntita.DbLibWrapperKZ, (long)typ, pohledavkyControl.GetSelectedZapsanoVRegistru(), pohledavkyControl.GetSelectedEvidenceVRIS());
                        break;
                    default:
                        var typZajisteni = new Ciselnik_TypZajisteni(KZ_ZakladniEntita.DbLibWrapperKZ, CodeLanguage, (long)typ);
                        diskont = typZajisteni.MinimalniDiskont;
                        break;
                }

                // The same value is pushed to the header and to the basic information.
                // upDetail.Update() then refreshes the panel during a partial postback.
                kz_detail_hlavicka.SetDiskont(diskont);
                this.kz_detail_zakladniinformace.SetDiskont(diskont);
                this.upDetail.Update();
            }
        }

        protected void btnUvolnitKEditaciAno_Click(object sender, EventArgs e)
        {
            PerformActionWithConcurencyCheck(
                ZajisteniBll.UvolnitKEditaci,
                IdZajisteni, CurrentIdUser, Ciselnik_Uloha.GetByKod(KodUloha), EntityTimeStamp);
        }

        /// <summary>
        /// Bills of exchange are checked first: the issuer must appear among the providers. The
        /// message shown otherwise carries only idZajisteni, so acknowledging it takes the reload
        /// path in messageBox_Result.
        /// </summary>
        public void btnOverit_Click(object sender, EventArgs e)
        {
            var zajisteniOverit = Bll.ObjectFactory.GetZajisteni(
                Db.GetConnectionDB(),
                IdZajisteni.GetValueOrDefault(),
                CodeLanguage);
            // For records that are not in the bills group, verification goes straight to the
            // concurrency-checked action.
            if (zajisteniOverit != null &&
                zajisteniOverit.SkupinaZajisteniUI == SkupinyZajisteni.Smenky)
            {
                var smenka = new Smenka(
                    Db.GetConnectionDB(),
                    KZ_ZakladniEntita.DbLibWrapperKZ,
                    CodeLanguage,
                    IdZajisteni.GetValueOrDefault());
                if (!ZajisteniBll.JeVystavcePoskytovatel(
                    Db.GetConnectionDB(), smenka.Id, smenka.VystavceId.GetValueOrDefault(), CodeLanguage))
                {
                    var zajisteniArguments = new MessageBoxArgsCollection();
                    zajisteniArguments.Add("idZajisteni", IdZajisteni);
                    msgMessageBox.Title = "Ověření KZ";
                    msgMessageBox.ShowMessage("Výstavce směnky není uveden v seznamu Poskytovatelů.", zajisteniArguments);
                    return;
                }
            }
            PerformActionWithConcurencyCheck(
                ZajisteniBll.Overit,
                IdZajisteni, CurrentIdUser, Ciselnik_Uloha.GetByKod(KodUloha), EntityTimeStamp);
        }

        protected void btnZneplatnit_Click(object sender, EventArgs e)
        {
            // Invalidation is refused while an active trezor item exists for the record.
            if (TrezorItem.ExistTrezorItems(KZ_ZakladniEntita.DbLibWrapperKZ, IdZajisteni.GetValueOrDefault()))
            {
                Alert(TrezorErrorMessage);
                return;
            }

            PerformActionWithConcurencyCheck(
                ZajisteniBll.Zneplatnit,
                IdZajisteni, CurrentIdUser, Ciselnik_Uloha.GetByKod(KodUloha), EntityTimeStamp);
        }

        protected void btnZnovuAktivovat_Click(object sender, EventArgs e)
        {
            PerformActionWithConcurencyCheck(
                ZajisteniBll.ZnovuAktivovat,
                IdZajisteni, CurrentIdUser, Ciselnik_Uloha.GetByKod(KodUloha), EntityTimeStamp);
        }

        protected void btnUkoncit_OnClick(object sender, EventArgs e)
        {
            // Termination is refused under the same trezor condition as invalidation.
            if (TrezorItem.ExistTrezorItems(KZ_ZakladniEntita.DbLibWrapperKZ, IdZajisteni.GetValueOrDefault()))
            {
                Alert(TrezorErrorMessage);
                return;
            }

            PerformActionWithConcurencyCheck(
                ZajisteniBll.Ukoncit,
                IdZajisteni,
                CurrentIdUser,
                Ciselnik_Uloha.GetByKod(KodUloha),
                EntityTimeStamp);
        }

        /// <summary>
        /// Navigates to the supervision page. IdZajisteni.Value requires an existing record.
        /// </summary>
        protected void btnSupervize_Click(object sender, EventArgs e)
        {
            var urlParameters = mMainFrame.GetParams();
            urlParameters.PgUrl = "KartaZajisteni/KZ_SupervizePartner.ascx";
            urlParameters.AddParameter("IdZajisteni", IdZajisteni.Value.ToString());
            Response.Redirect(MainFrame.PgUrl + '?' + urlParameters.GetUrlParamString(), false);
        }

        /// <summary>
        /// Navigates to the trezor item page. This also needs an existing record.
        /// </summary>
        protected void btnTrezor_Click(object sender, EventArgs e)
        {
            var urlParameters = mMainFrame.GetParams();
            urlParameters.PgUrl = "KartaZajisteni/KZ_Trezor_Item.ascx";
            urlParameters.AddParameter("IdZajisteni", IdZajisteni.Value.ToString());
            Response.Redirect(MainFrame.PgUrl + '?' + urlParameters.GetUrlParamString(), false);
        }

        protected void btnVratitMeziAktualni_OnClick(object sender, EventArgs e)
        {
            PerformActionWithConcurencyCheck(
                ZajisteniBll.VratitMeziAktivni,
                IdZajisteni,
                CurrentIdUser,
                Ciselnik_Uloha.GetByKod(KodUloha),
                EntityTimeStamp);
        }

        protected void btnNovaVerze_Click(object sender, EventArgs e)
        {
            PerformActionWithConcurencyCheck(
                ZajisteniBll.NovaVerze,
                IdZajisteni,
                CurrentIdUser,
                Ciselnik_Uloha.GetByKod(KodUloha),
                EntityTimeStamp);
        }

        /// <summary>
        /// Called from messageBox_Result after the user confirms the release.
        /// </summary>
        private void UvolnitKEditaci()
        {
            PerformActionWithConcurencyCheck(
                    ZajisteniBll.UvolnitKEditaci,
                    IdZajisteni,
                    CurrentIdUser,
                Ciselnik_Uloha.GetByKod(KodUloha),
                    EntityTimeStamp);
        }

        /// <summary>
        /// Pops this page's navigation entry and redirects to the id the action returned. A null
        /// result shows the concurrency message and stays on the page.
        /// </summary>
        private void PerformActionWithConcurencyCheck(ActionWithConcurencyCheck actionWithConcurencyCheck,
            Nullable<long> idZajisteni, long idUser, DateTime timestamp)
        {
            Nullable<long> idResult = actionWithConcurencyCheck(Db.GetConnectionDB(), idZajisteni, idUser, timestamp);

            if (idResult == null)
            {
                ShowConcurencyErrorMessage();
                return;
            }

            if (!NavigationStack.GetNS().IsEmpty)
                NavigationStack.GetNS().PopUrl();
            
            Redirect(idResult);
        }

        /// <summary>
        /// Here a result of zero or less also counts as a conflict. If the Basel tab is open, the
        /// redirect keeps it selected by passing "baselii". For example, a NovaVerze call returning
        /// 57 redirects to record 57.
        /// </summary>
        private void PerformActionWithConcurencyCheck(ActionWithConcurencyCheckUloha actionWithConcurencyCheck,
            Nullable<long> idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, DateTime timestamp)
        {
            Nullable<long> idResult = actionWithConcurencyCheck(Db.GetConnectionDB(), idZajisteni, idUser, uloha, timestamp);
            if (idResult == null || idResult <= 0)
            {
                ShowConcurencyErrorMessage();
                return;
            }

            if (!NavigationStack.GetNS().IsEmpty)
                NavigationStack.GetNS().PopUrl();

            if (phBasel2.Visible)
                Redirect(idResult, "baselii");

            else 
                Redirect(idResult);
        }

        /// <summary>
        /// The arguments carry idZajisteni and no action. When the box is closed, messageBox_Result
        /// therefore reaches its last branch and redirects to the current version of the record.
        /// </summary>
        protected void ShowConcurencyErrorMessage()
        {
            MessageBoxArgsCollection arguments = new MessageBoxArgsCollection();

            arguments.Add("idZajisteni", IdZajisteni);

            msgMessageBox.Title = RefreshErrorMessage;
            msgMessageBox.ShowMessage(RefreshErrorMessage, arguments);
        }

        /// <summary>
        /// The "sparovani" action makes messageBox_Result return without redirecting, so the user
        /// stays on the unchanged page.
        /// </summary>
        protected void ShowSparovaniErrorMessage(string errorMessage)
        {
            MessageBoxArgsCollection arguments = new MessageBoxArgsCollection();

            arguments.Add("action", "sparovani");

            msgMessageBox.ShowMessage(errorMessage, arguments);
        }

        /// <summary>
        /// Trace of the branches: No does nothing; "sparovani" does nothing; Yes with
        /// "UvolnitKEditaci" releases the lock. Any other answer reads idZajisteni as a non-null
        /// long. For example, a stale record 42 resolves through _VratIdAktualnihoZajisteni(42),
        /// the stack is popped, and the page redirects to the returned id.
        /// </summary>
        protected void messageBox_Result(object sender, MessageBoxEventArgs e)
        {
            if (e.ClickedButton == MessageBoxButtonsEnum.No)
            {
                return;
            }

            object action = e.MessageBoxResultArgs["action"];

            if ((string)(action ?? "") == "sparovani")
            {

                return;
            }

            if (e.ClickedButton == MessageBoxButtonsEnum.Yes && (string)(action ?? "") == "UvolnitKEditaci")
            {
                UvolnitKEditaci();
                return;
            }

            Nullable<long> idResult;

            long idZajisteni = (long)e.MessageBoxResultArgs["idZajisteni"];
            idResult = Zajisteni._VratIdAktualnihoZajisteni(Db.GetConnectionDB(), idZajisteni);

            if (!NavigationStack.GetNS().IsEmpty)
                NavigationStack.GetNS().PopUrl();

            Redirect(idResult);
        }

        /// <summary>
        /// Stores the mode and passes it to four child controls. The history and Basel controls do
        /// not receive it here.
        /// </summary>
        public void SetPohledovyMod(KZ_ScreenMode screenMode)
        {
            ScreenMode = screenMode;
            kz_detail_hlavicka.SetScreenMode(screenMode);
            kz_detail_zakladniinformace.SetScreenMode(screenMode);
            kz_detail_poskytovatele.SetScreenMode(screenMode);
            kz_detail_pojistne.SetScreenMode(screenMode);
        }

        private void SetButtonsVisibility(Zajisteni entity)
        {
            // Each of these buttons starts hidden, so only the conditions below can reveal it.
            btnZmenit.Visible = false;
            btnUkoncit.Visible = false;
            btnVratitMeziAktualni.Visible = false;
            btnSparovat.Visible = false;
            btnVybrat.Visible = false;
            btnUvolnitKEditaci.Visible = false;
            btnOverit.Visible = false;
            btnZneplatnit.Visible = false;
            btnZnovuAktivovat.Visible = false;
            btnNovaVerze.Visible = false;
            btnUlozit.Visible = false;
            btnSupervize.Visible = false;
            btnTrezor.Visible = false;

            bool isNemovitostORMovitost = false;
            bool isSmenkaORZajisteniLehote = false;
            // The type flags are computed before the historical check, because tab visibility
            // depends only on the record's type.
            if (entity != null)
            {
                isNemovitostORMovitost =
                    entity is Nemovitost ||
                    entity is Movitost;
                isSmenkaORZajisteniLehote =
                    entity is Data.Smenka ||
                    entity.TypZajisteniId.Value == (int)SkupinyZajisteni_Typy.FinancniZajisteni_CennyPapir ||
                    entity.TypZajisteniId.Value == (int)SkupinyZajisteni_Typy.FinancniZajisteni_NeurcenyCennyPapir;
            }
            
            tabSupervize.Visible = isNemovitostORMovitost;
            tabTrezor.Visible = isSmenkaORZajisteniLehote;

            // A historical record stops here, leaving every button reset above hidden. A null
            // record (new) continues.
            if (entity != null && ZajisteniBll.IsHistorical(entity))
                return;

            btnZpet.Visible = (Ciselnik_Uloha.GetByKod(KodUloha) != Ciselnik_Uloha.Uloha.Unknown);

            if (ScreenMode == KZ_ScreenMode.Edit)
            {
                btnUlozit.Visible = true;
            }

            // In dialog mode only the select button is offered, and only when KodUloha maps to a
            // known task. The rights checks are skipped.
            if (Request["inDialog"] == "1")
            {
                btnVybrat.Visible = Ciselnik_Uloha.GetByKod(KodUloha) != Ciselnik_Uloha.Uloha.Unknown;
                return;
            }

            if (!ReferenceEquals(entity, null) && ScreenMode == KZ_ScreenMode.View)
            {
                // Any task code other than "KZ" puts the page in read mode. Every action below
                // requires that read mode is off, either directly or through userVerifikuje, so in
                // read mode only btnVybrat shows.
                bool isRead = this.KodUloha != "KZ";

                // The record can be modified when no one else holds it and any recorded history
                // task matches the current task. For example, AktualizujeId 7 with current user 5
                // gives false, which hides Overit and Zmenit while UvolnitKEditaci may appear.
                bool canModify = (entity.AktualizujeId == null || CurrentIdUser == entity.AktualizujeId.Value) &&
                                 (entity.HistorieUlohaId == null ||
                                  ((int)Ciselnik_Uloha.GetByKod(KodUloha)) == entity.HistorieUlohaId.Value);

                // These three come from the single StavZajisteniId value, so at most one of them
                // is true. The historical flag is separate.
                bool isActual = entity.StavZajisteniId.Value == (int)StavZajisteni.Rozpracovany;
                bool isVerifying = entity.StavZajisteniId.Value == (int)StavZajisteni.Overeny;
                bool isNeaktivni = entity.StavZajisteniId.Value == (int)StavZajisteni.ZneplatnenyOvereny ||
                                   entity.StavZajisteniId.Value == (int)StavZajisteni.ZneplatnenyRozpracovany;
                bool isHistorical = entity.IsHistoric().Value;
                bool isUkonceno = entity.StavZajisteniId.Value == (int)StavZajisteni.Ukonceny;
                bool isEditableByOtherUser = (entity.AktualizujeId != null && CurrentIdUser != entity.AktualizujeId.Value);

                bool userSprava = UzivatelskaPrava.HasUserRights(UserRights.UserOperations.Vytvoreni_zajisteni);
                bool userUkoncuje = UzivatelskaPrava.HasUserRights(UserRights.UserOperations.Ukonceni_zajisteni);
                bool userDeaktivuje = UzivatelskaPrava.HasUserRights(UserRights.UserOperations.Deaktivace_zajisteni);
                bool userRevertuje = UzivatelskaPrava.HasUserRights(UserRights.UserOperations.Revertovani_ukonceneho_zajisteni);
                bool userModifikuje = UzivatelskaPrava.HasUserRights(UserRights.UserOperations.Modifikace_zajisteni);
                bool userNoveVerze = UzivatelskaPrava.HasUserRights(UserRights.UserOperations.Modifikace_neaktivni_verze_zajisteni);
                bool userSparuje = UzivatelskaPrava.HasUserRights(UserRights.UserOperations.Sparovani_zajisteni);
                bool userSupervize = UzivatelskaPrava.HasUserRights(UserRights.UserOperations.Zajisteni_pro_supervizi);
                bool userZrusiSparovani = UzivatelskaPrava.HasUserRights(UserRights.UserOperations.Zruseni_sparovani_zajisteni);
                bool hasPoskytovatelePodlePoskytovatele = entity.Poskytovatele != null && entity.Poskytovatele.Count > 0;
                // The record counts as linked when the related-records query returns anything.
                // Only btnZrusitSparovani depends on this.
                bool isSpojenoVSoudnimZablokovanim = ZajisteniBll.Get_Nahradila_Podle_ZajisteniId(
                    Db.GetConnectionDB(),
                    IdZajisteni.GetValueOrDefault(),
                    CodeLanguage).Count > 0;

                // Shared by Overit and Zmenit, and together with further conditions by Trezor. For
                // example, a draft record that is not locked, viewed by a user with create rights,
                // gets all three provided it is a bill or security with providers.
                bool userVerifikuje = !isRead
                    && userSprava && canModify
                    && isActual;

                btnVybrat.Visible = isRead;
                btnOverit.Visible = userVerifikuje;
                btnZneplatnit.Visible = !isRead
                    && userDeaktivuje
                    && canModify
                    && (isActual
                        || isVerifying);
                btnZnovuAktivovat.Visible = !isRead
                    && userRevertuje
                    && (isNeaktivni);
                btnNovaVerze.Visible = !isRead
                    && userSprava
                    && (isVerifying);
                btnSparovat.Visible = !isRead
                    && userSparuje
                    && (isVerifying
                        || isActual);
                // Termination needs a verified record that is not historical.
                btnUkoncit.Visible = !isRead
                    && userUkoncuje
                    && isVerifying
                    && !isHistorical;
                btnVratitMeziAktualni.Visible = !isRead
                    && userModifikuje
                    && isUkonceno;
                btnZmenit.Visible = userVerifikuje;
                btnUvolnitKEditaci.Visible = !isRead
                    && userNoveVerze
                    && isEditableByOtherUser;
                btnSupervize.Visible = !isRead
                    && userSupervize
                    && canModify
                    && (isVerifying || isActual)
                    && isNemovitostORMovitost;
                // The trezor button needs verify rights, a bill or security type and at least one
                // provider.
                btnTrezor.Visible = userVerifikuje
                    && isSmenkaORZajisteniLehote
                    && hasPoskytovatelePodlePoskytovatele;
                btnZrusitSparovani.Visible = !isRead
                    && userZrusiSparovani
                    && (isActual || isVerifying)
                    && isSpojenoVSoudnimZablokovanim
                    ;
            }
        }

        /// <summary>
        /// The header's selected entity type. SaveDetailZajisteni uses it to create a new record or
        /// to convert a loaded one.
        /// </summary>
        private Type GetSelectedType()
        {
            return this.kz_detail_hlavicka.GetSelectedType();
        }

        /// <summary>
        /// Errors are reported through the main frame's alert, not through the local error list.
        /// </summary>
        private void ShowErrorPanel(string errorMessage)
        {
            mMainFrame.Alert(errorMessage);
        }

        /// <summary>
        /// Clears and hides the local error list.
        /// </summary>
        private void HideErrorPanel()
        {
            this.tbErrorList.Text = string.Empty;
            this.phErrorList.Visible = false;
        }

        /// <summary>
        /// Reshapes the basic information for the new group and type, enables and rebinds
        /// categories for securities, relabels the providers tab and sets KodLA. The Pojistne tab
        /// is shown only for the insurance group.
        /// </summary>
        protected void kz_detail_hlavicka_SkupinaNeboTypZajisteniChanged(SkupinyZajisteni skupinaZajisteni, SkupinyZajisteni_Typy typZajisteni)
        {
            KZ_ControlType controlType = ControlTypeHelper.GetControlTypeBySkupinaATyp(skupinaZajisteni, typZajisteni);
            this.kz_detail_zakladniinformace.ShowControlsBy(controlType, typZajisteni, skupinaZajisteni);

            if (skupinaZajisteni == SkupinyZajisteni.Cenne_papiry)
            {
                this.kz_detail_zakladniinformace.EnableKategorieDropdownList();
                this.kz_detail_zakladniinformace.RebindKategorie(typZajisteni);
            }

            if (controlType == KZ_ControlType.Pojisteni)
            {
                this.lnkPoskytovatele.Text = "Pojistníci";
            }
            else
            {
                this.lnkPoskytovatele.Text = "Poskytovatelé";
            }

            kz_detail_zakladniinformace.SetKodLA(typZajisteni);

            this.tabPojistne.Visible = (skupinaZajisteni == SkupinyZajisteni.Pojisteni);
        }

        protected void kz_detail_onbacktoseznamkaret(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns null for a new record. Without AllowHistorical, a different current id pops the
        /// stack, redirects and returns null. For example, historical id 10 with current 12
        /// redirects to 12. A null current id loads id 10 itself.
        /// </summary>
        public Zajisteni GetZajisteni(Nullable<long> idZajisteni)
        {
            Zajisteni entity = null;

            if (idZajisteni != null)
            {
                var idAktualniZForIdZ = idZajisteni;
                if (!AllowHistorical)
                    idAktualniZForIdZ = Zajisteni._VratIdAktualnihoZajisteni(Db.GetConnectionDB(), idZajisteni.Value);

                if (idAktualniZForIdZ != null && idAktualniZForIdZ != idZajisteni)
                {
                    var nr = NavigationStack.GetNS();
                    if (!nr.IsEmpty)
                        nr.PopUrl();

                    Redirect(idAktualniZForIdZ, AllowHistorical);
                }
                else
                {
                    entity = Bll.ObjectFactory.GetZajisteni(
                        Db.GetConnectionDB(),
                        idZajisteni.Value,
                        CodeLanguage);
                }
            }

            return entity;
        }

        /// <summary>
        /// Button visibility is set even when no entity was loaded. A new record then gets only the
        /// Edit-mode buttons, and the rights checks are skipped.
        /// </summary>
        public void Bind(Nullable<long> idZajisteni)
        {
            var entity = GetZajisteni(idZajisteni);

            if (entity != null)
                Bind(entity);

            SetButtonsVisibility(entity);
        }

        /// <summary>
        /// The timestamp is stored first, so later actions and saves compare against exactly this
        /// loaded version.
        /// </summary>
        public override void Bind(Zajisteni entity)
        {
            EntityTimeStamp = entity.LastModified;

            this.kz_detail_hlavicka.Bind(entity);
            this.kz_detail_poskytovatele.Bind(entity);

            // Premium data is bound only for the insurance group, which also decides whether its
            // tab is visible.
            var isPojisteni = entity.SkupinaZajisteniId.HasValue &&
                              entity.SkupinaZajisteniId.Value == (int) SkupinyZajisteni.Pojisteni;
            this.tabPojistne.Visible = isPojisteni;
            if (isPojisteni)
            {
                kz_detail_pojistne.Bind(entity);
            }

            this.kz_detail_historie.Bind(entity);
            this.kz_detail_zakladniinformace.Bind(entity);
            this.kz_limitydluznici.Bind(entity);
            this.kz_supervize.Bind(entity);
            this.kz_reviews.Bind(entity);
            this.kz_trezor.Bind(entity);

            // Only the insurance control type changes the providers label here. Otherwise the
            // existing text stays.
            KZ_ControlType controlType = ControlTypeHelper.GetControlTypeBySkupinaATyp(
                (SkupinyZajisteni)entity.SkupinaZajisteniId.Value,
                (SkupinyZajisteni_Typy)entity.TypZajisteniId.Value
                );
            if (controlType == KZ_ControlType.Pojisteni)
            {
                this.lnkPoskytovatele.Text = "Pojistníci";
            }

            //Skrytí záložky historie - aktivní zápisy jako work out
            if (entity.Workout && !RM.UserDb.IsUserInGroup(UserIdentity.Current, Db.GetConnection(), "RCB_WORKOUT_SUPPORT"))
            {
                // Hides the history tab for workout records unless the current user belongs to the
                // named group.
                phHistorie.Visible = false;
                tabHistorie.Visible = false;
            }
        }

        /// <summary>
        /// Each child control fills the same entity by ref, in this order, so a later child can
        /// overwrite what an earlier one set or replace the instance.
        /// </summary>
        public override void GetData(ref Zajisteni entity)
        {
            this.kz_detail_hlavicka.GetData(ref entity);
            this.kz_detail_zakladniinformace.GetData(ref entity);
            this.kz_detail_poskytovatele.GetData(ref entity);
            this.kz_detail_pojistne.GetData(ref entity);
        }

        /// <summary>
        /// Runs the entity's own validation. A null IsValid counts as invalid in
        /// SaveDetailZajisteni.
        /// </summary>
        public bool? Validate(Zajisteni entity)
        {
            entity.Validate();
            return entity.IsValid;
        }

        /// <summary>
        /// Redirects to the URL popped for the tabs page, unless that page is the only entry on the
        /// stack, in which case nothing happens.
        /// </summary>
        protected void BackWithoutParam()
        {
            var urlParameters = new AppUrlParameters();
            if (!ReferenceEquals(mMainFrame, null))
            {
                urlParameters = mMainFrame.GetParams();
            }
            urlParameters.PgUrl = "KartaZajisteni/KZ_Zalozky.ascx";
            urlParameters.AddParameter("idZajisteni", IdZajisteni.ToString());

            if (!NavigationStack.GetNS().IsOnlyThisPage("KartaZajisteni/KZ_Zalozky.ascx"))
                Response.Redirect(NavigationStack.GetNS().PopUrl("KartaZajisteni/KZ_Zalozky.ascx"), false);
        }

        public void BackWithParam()
        {
            var urlParameters = new AppUrlParameters(GetSharedUrlParameters());
            if (!ReferenceEquals(mMainFrame, null))
            {
                urlParameters = mMainFrame.GetParams();
            }
            urlParameters.PgUrl = "KartaZajisteni/KZ_Zalozky.ascx";
            urlParameters.AddParameter("idZajisteni", IdZajisteni.ToString());

            // By default the target is the filter page in dialog mode with the filtered id.
            // Outside a dialog it is replaced by the popped URL, given the record id. Pairing
            // mode, filter mode and the shared filter parameters are then appended.
            var url = ResolveUrl("~/app/KartaZajisteni/Pages/KZ_Filtr.aspx?");
            url += "&inDialog=1&filtrovaneId=" + Request["filtrovaneId"];

            if (Request["inDialog"] != "1")
                url = NavigationStack.GetNS().PopUrlWithParam("KartaZajisteni/KZ_Zalozky.ascx", "idZajisteni", urlParameters);

            if (Request["inSparovani"] == "1")
                url += "&inSparovani=1";

            // filtr mode
            url += "&filtrmode=" + FiltrMode;

            //Parametry z filtru
            url += "&" + GetSharedUrlParameters().GetUrlParamString();
            
            // Marks in Session that navigation came from the detail page.
            Session.Add("sessionNavigationFrom", "Detail");
            Response.Redirect(url, false);
        }

        /// <summary>
        /// Builds the URL that Page_Load pushes onto the navigation stack. For example, with
        /// KZTab=baselii and AllowHistorical=1 both are added, so returning restores the same
        /// version and tab.
        /// </summary>
        protected override AppUrlParameters GetVirtualCurrentReturnUrl()
        {
            var urlParameters = new AppUrlParameters();

            if (mMainFrame != null)
            {
                urlParameters = mMainFrame.GetParams();
            }
            urlParameters.PgUrl = "KartaZajisteni/KZ_Zalozky.ascx";
            urlParameters.AddParameter("idZajisteni", IdZajisteni.ToString());

            if (this.AllowHistorical)
            {
                urlParameters.AddParameter("AllowHistorical", "1");
            }

            if (this.KZTab != "detail")
            {
                urlParameters.AddParameter("KZTab", this.KZTab);
            }

            return urlParameters;
        }

        protected void lnkZajisteni_Click(object sender, EventArgs e)
        {
            // A failed save keeps the user on the current tab. Bind then reloads the record from
            // the database and resets button visibility.
            if (!SaveCurrentTab())
                return;
            Bind(IdZajisteni);
            SelectTopTab(tabZajisteni);
            SelectBottomTab(tabZakladniInformace);
        }

        protected void lnkBasel2_Click(object sender, EventArgs e)
        {
            // The Basel control is bound editable only while the page is in Edit mode.
            if (!SaveCurrentTab())
                return;
            SelectTopTab(tabBasel2);
            var currentZajisteni = GetZajisteni(IdZajisteni);
            this.kz_basel2.Bind(currentZajisteni, ScreenMode == KZ_ScreenMode.Edit);
        }

        protected void lnkLimityADluznici_Click(object sender, EventArgs e)
        {
            if (!SaveCurrentTab())
                return;
            SelectTopTab(tabLimityADluznici);
        }

        protected void lnkSupervize_Click(object sender, EventArgs e)
        {
            if (!SaveCurrentTab())
                return;
            SelectTopTab(tabSupervize);
            SelectSubTab(tabSupervize_subtabSupervize);
        }

        protected void lnkSubSupervize_Click(object sender, EventArgs e)
        {
            SelectSubTab(tabSupervize_subtabSupervize);
        }

        protected void lnkSubReview_Click(object sender, EventArgs e)
        {
            SelectSubTab(tabSupervize_subtabReview);
        }

        protected void lnkTrezor_Click(object sender, EventArgs e)
        {
            if (!SaveCurrentTab())
                return;
            SelectTopTab(tabTrezor);
        }

        protected void lnkZakladniInformace_Click(object sender, EventArgs e)
        {
            SelectBottomTab(tabZakladniInformace);
        }

        protected void lnkPoskytovatele_Click(object sender, EventArgs e)
        {
            SelectBottomTab(tabPoskytovatele);
        }

        protected void lnkPojistne_Click(object sender, EventArgs e)
        {
            SelectBottomTab(tabPojistne);
        }

        protected void lnkHistorie_Click(object sender, EventArgs e)
        {
            SelectBottomTab(tabHistorie);
        }

        private void SelectTopTab(HtmlGenericControl tab)
        {
            // Exactly one tab receives the selected class and one placeholder becomes visible. A
            // tab outside this list hides all of them.
            tabZajisteni.Attributes["class"] = "kz-tab" + (ReferenceEquals(tab, tabZajisteni) ? " kz-tab-selected" : "");
            tabBasel2.Attributes["class"] = "kz-tab" + (ReferenceEquals(tab, tabBasel2) ? " kz-tab-selected" : "");
            tabSupervize.Attributes["class"] = "kz-tab" + (ReferenceEquals(tab, tabSupervize) ? " kz-tab-selected" : "");
            tabLimityADluznici.Attributes["class"] = "kz-tab" + (ReferenceEquals(tab, tabLimityADluznici) ? " kz-tab-selected" : "");
            tabTrezor.Attributes["class"] = "kz-tab" + (ReferenceEquals(tab, tabTrezor) ? " kz-tab-selected" : "");

            phZajisteni.Visible = ReferenceEquals(tab, tabZajisteni);
            phBasel2.Visible = ReferenceEquals(tab, tabBasel2);
            phSupervize.Visible = ReferenceEquals(tab, tabSupervize);
            phLimityADluznici.Visible = ReferenceEquals(tab, tabLimityADluznici);
            phTrezor.Visible = ReferenceEquals(tab, tabTrezor);

            SetHiddenNoWait();
        }

        private void SelectBottomTab(HtmlGenericControl tab)
        {
            tabZakladniInformace.Attributes["class"] = "kz-tab" + (ReferenceEquals(tab, tabZakladniInformace) ? " kz-tab-selected" : "");
            tabPoskytovatele.Attributes["class"] = "kz-tab" + (ReferenceEquals(tab, tabPoskytovatele) ? " kz-tab-selected" : "");
            tabPojistne.Attributes["class"] = "kz-tab" + (ReferenceEquals(tab, tabPojistne) ? " kz-tab-selected" : "");
            tabHistorie.Attributes["class"] = "kz-tab" + (ReferenceEquals(tab, tabHistorie) ? " kz-tab-selected" : "");

            phZakladniInformace.Visible = ReferenceEquals(tab, tabZakladniInformace);
            phPoskytovatele.Visible = ReferenceEquals(tab, tabPoskytovatele);
            phPojistne.Visible = ReferenceEquals(tab, tabPojistne);
            phHistorie.Visible = ReferenceEquals(tab, tabHistorie);

            SetHiddenNoWait();
        }

        private void SelectSubTab(HtmlGenericControl tab)
        {
            tabSupervize_subtabSupervize.Attributes["class"] = "kz-tab" + (ReferenceEquals(tab, tabSupervize_subtabSupervize) ? " kz-tab-selected" : "");
            tabSupervize_subtabReview.Attributes["class"] = "kz-tab" + (ReferenceEquals(tab, tabSupervize_subtabReview) ? " kz-tab-selected" : "");
            phSupervize_Supervize.Visible = ReferenceEquals(tab, tabSupervize_subtabSupervize);
            phSupervize_Review.Visible = ReferenceEquals(tab, tabSupervize_subtabReview);
            SetHiddenNoWait();
        }

        /// <summary>
        /// Resets the main frame's wait state after every tab switch.
        /// </summary>
        private void SetHiddenNoWait()
        {
            if (!ReferenceEquals(mMainFrame, null))
            {
                mMainFrame.SetHiddenNoWait(false);
            }
        }

        /// <summary>
        /// Only the main tab in Edit mode saves through SaveDetailZajisteni and can fail. The Basel
        /// form's result is not checked, and the other tabs always allow switching.
        /// </summary>
        public bool SaveCurrentTab()
        {
            if (phZajisteni.Visible)
            {
                if (ScreenMode != KZ_ScreenMode.Edit)
                    return true;

                return SaveDetailZajisteni() > 0;
            }
            else if (phBasel2.Visible)
            {
                kz_basel2.SaveForm();
            }
            else if (phLimityADluznici.Visible)
            {
            }
            else if (phSupervize.Visible)
            {
            }
            return true;
        }

        protected long SaveDetailZajisteni()
        {
            // Returns the saved id, or -1 after showing why the save failed. The page validators
            // run first.
            Page.Validate();
            if (!Page.IsValid)
                return -1;

            Zajisteni entity = null;

            if (IdZajisteni != null)
            {
                // For an existing record, the stored timestamp must still match. Conversion to the
                // header's type lets a changed type produce the matching entity class.
                bool actual = ZajisteniBll.IsActual(
                    Db.GetConnectionDB(), IdZajisteni.Value, EntityTimeStamp);
                if (actual)
                {
                    entity = Bll.ObjectFactory.GetZajisteni(
                        Db.GetConnectionDB(),
                        IdZajisteni.Value,
                        CurrentIdUser,
                        Ciselnik_Uloha.GetByKod(KodUloha),
                        CodeLanguage);
                    entity = entity.ConvertTo(GetSelectedType());
                }
                else
                {
                    ShowConcurencyErrorMessage();
                    return -1;
                }

                // A record that failed to load and has no type change either rethrows the stored
                // error or shows its messages. Each message is prefixed with a newline and the
                // first prefix is stripped, so validation "A" and error "B" become "A" and "B" on
                // separate lines.
                if (entity != null && !entity.IsLoaded && !entity.IsTypeChanged)
                {
                    if (!ReferenceEquals(entity.LastError, null))
                        throw entity.LastError;
                    var sb = new StringBuilder();
                    if (entity.IsValid != null &&
                        !entity.IsValid.Value)
                    {
                        //neuspesna validace
                        sb.AppendFormat("{0}{1}", Environment.NewLine,
                            entity.ValidationInfo);
                    }
                    if (!string.IsNullOrEmpty(entity.ErrorInfo))
                    {
                        sb.AppendFormat("{0}{1}", Environment.NewLine,
                            entity.ErrorInfo);
                    }
                    if (sb.Length > 0)
                    {
                        ShowErrorPanel(sb.ToString().Substring(Environment.NewLine.Length));
                    }
                    return -1;
                }
            }
            else
            {
                entity = Bll.ObjectFactory.GetZajisteni(
                    Db.GetConnectionDB(),
                    GetSelectedType(),
                    CodeLanguage);
                // A new entity supplies its own LastModified as the timestamp sent to
                // UpdateOrCreate.
                EntityTimeStamp = entity.LastModified;
            }

            try
            {
                GetData(ref entity);
            }
            catch (Exception ex)
            {
                // Before each failed return, the stored timestamp is set from the entity, so the
                // next attempt checks against the version this attempt loaded.
                EntityTimeStamp = entity.LastModified;
                ShowErrorPanel(ex.Message);
                return -1;
            }
            var valid = Validate(entity);
            if (valid == null || !valid.Value)
            {
                EntityTimeStamp = entity.LastModified;
                ShowErrorPanel(entity.ValidationInfo);
                return -1;
            }

            //prisouzeni KMLA u financnich zapujcek pro ucely delegace
            if (entity.TypZajisteni != null &&
                entity.TypZajisteni.KodTypuZajisteni == "10202")
            {
                // For the type with this code, SyndikovaneFinancovani forces KodLA to "18".
                // Otherwise KodLA is cleared only if it currently holds "18", so other values
                // stay. The cast throws if the entity is not a FinancniZajisteniUcet.
                if (((FinancniZajisteniUcet)(object)entity).SyndikovaneFinancovani == true)
                {
                    entity.KodLA = "18";
                }
                else if (entity.KodLA == "18")
                {
                    entity.KodLA = "";
                }
            }

            // Failures are reported through entity.LastError rather than by exception. A new
            // record's id is kept in IdZajisteniNew.
            ZajisteniBll.UpdateOrCreate(entity, CurrentIdUser, Ciselnik_Uloha.GetByKod(KodUloha), EntityTimeStamp);
            if (!ReferenceEquals(entity.LastError, null))
            {
                ShowErrorPanel(entity.LastError.Message);
                return -1;
            }

            if (IsNew)
            {
                IdZajisteniNew = entity.Id;
            }

            return entity.Id;
        }

        /// <summary>
        /// Recomputes the discount for the newly selected type. The group is not used.
        /// </summary>
        public void PerformActionAfterControlTypeSelection(SkupinyZajisteni_Typy typ, SkupinyZajisteni skupina)
        {
            SetDiskont(typ);
        }
    }
}
