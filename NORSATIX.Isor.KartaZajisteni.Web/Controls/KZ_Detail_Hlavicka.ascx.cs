/*
 * Header of a security card for display, editing and search: name, description, group and type,
 * status, Basel II eligibility, drawing limit, discount, editor details, and links to the paired
 * card and to the cards this one replaced. Bind copies an entity into the controls and GetData
 * copies edited values back, while SetScreenMode stores the mode in ViewState and switches the
 * editable controls. The group list drives the type list: a group change reloads the types and
 * runs the type handler, which rebinds the yes/no and status lists by the type's PotBasel2 flag
 * and raises SkupinaNeboTypZajisteniChanged. The entity id lives in ViewState so the replacement
 * links can be rebuilt on every postback, and both kinds of link redirect to the chosen card.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.DRAVIDOR;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using NORSATIX.Isor.Web.UI;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{

    /// <summary>
    /// User konstrol (control KZ_Detail_Hlavicka).
    ///
    /// Slouží k zobrazení/editaci/vyhledávání informací o Hlavičce karty zajištění.
    /// </summary>
    public partial class KZ_Detail_Hlavicka : KZ_AppUserControl<Zajisteni>, IKZControl
    {
        /// <summary>
        /// Stav zajištění, ve kterém se zobrazuje semafor.
        /// </summary>
        private const int StavZajisteniSemafor = 191;

        /// <summary>
        /// Kontrola, ve které se tento uživatelský control nachází.
        /// </summary>
        public KZ_AppUserControl<Zajisteni> ParentIsorControl;

        /// <summary>
        /// Event se vyvolá po změně skupiny nebo typu zajištění.
        /// </summary>
        public event SkupinaATypZajisteniHandler SkupinaNeboTypZajisteniChanged;

        /// <summary>
        /// Aktuální zaznam v controlu.
        /// </summary>
        public long ActualEntityId
        {
            get
            {
                // -1 means no entity has been bound yet. Page_Load builds the replacement links
                // only for ids above zero, and the value survives postbacks because it is kept in
                // ViewState.
                long result = -1;
                if (ViewState["KZ_Detail_Hlavicka_EntityId"] != null)
                {
                    result = (long)ViewState["KZ_Detail_Hlavicka_EntityId"];
                }

                return result;
            }

            set { ViewState["KZ_Detail_Hlavicka_EntityId"] = value; }
        }

        /// <summary>
        /// Inicializace controlu.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Trigger registration and validator setup run on every request, postbacks included.
            RegisterButtonsAsTriggers();
            InitValidators();

            if (!IsPostBack)
            {
                // On first load the full group list is bound and the group handler is called
                // directly. This makes the type list, the yes/no and status lists and the change
                // event all follow the preselected group.
                LoadDataToSkupinaZajisteni();
                ddlSkupinaZajisteni_SelectedIndexChanged(ddlSkupinaZajisteni, null);
            }

            long vybraneId = ActualEntityId;

            if (vybraneId > 0)
            {
                // Dynamically added controls are not recreated by the framework, so the
                // replacement links are rebuilt on every request; without them their Command event
                // could not be raised on the postback they cause.
                NactiSeznamNahradila(vybraneId);
            }

            if (!IdZajisteni.HasValue)
            {
                lbSparovanaS.Visible = false; // pokud je v nove karte, tak panel sparovana s nebude zobrazovat
            }
        }

        private void RegisterButtonsAsTriggers()
        {
            // Makes the paired-card link cause a full page postback instead of an asynchronous
            // one.
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(lbSparovanaS);
        }

        private void InitValidators()
        {
            // All three required-field validators share the group "valGroup"; the group and type
            // checks compare against KZ_Validators.NORMAL_DDL_NOT_SELECTED as the not-selected
            // value.
            ValidationHelper.Initialize(rfvNazev, "valGroup", "Název");
            ValidationHelper.Initialize(rfvSkupinaZajisteni, "valGroup", "Skupina zajištění", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
            ValidationHelper.Initialize(rfvTypZajisteni, "valGroup", "Typ zajištění", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
        }

        /// <inheritdoc cref="IKZControl.RealScreenMode"/>
        public KZ_ScreenMode RealScreenMode
        {
            // Unboxing throws when ViewState holds no value, so SetScreenMode must have run in
            // this or an earlier request before Bind or BindCiselniky reads this property.
            get { return (KZ_ScreenMode)ViewState["RealScreenMode"]; }
            set { ViewState["RealScreenMode"] = value; }
        }

        #region Implementation of IKZControl
        /// <summary>
        /// Změni mód obrazovky do Detail/Edit/Insert/Operation.
        /// </summary>
        /// <param name="screenMode">Nový mód</param>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            // The mode is stored first so that later calls in the same request, such as
            // BindCiselniky, read the new mode.
            RealScreenMode = screenMode;
            SetScreenMode(txtNazev, screenMode);
            SetScreenMode(ddlTypZajisteni, screenMode);
            SetScreenMode(txtPopis, true, screenMode);
            SetScreenMode(ddlSkupinaZajisteni, screenMode);
            SetScreenMode(ddlStatusZajisteni, screenMode);
        }

        /// <summary>
        /// Ověří zda pnlNahradila obsahuje instanci LinkButton.
        /// </summary>
        private bool ObsahujePanelNahradilaLinkButton()
        {
            //V případě inSparovani = 1 panel obsahuje místo LinkButton jen span s id lbSparovanaS.
            return pnlNahradila.Controls.OfType<LinkButton>().Any() || pnlNahradila.Controls.Cast<Control>().Any(c => c.ID.StartsWith("lbSparovanaS"));
        }
        #endregion

        /// <summary>
        /// Vrací typ entity podle stavu controlu (Skupina zajištění, Typ zajištění)
        /// </summary>
        public Type GetSelectedType()
        {
            // A group must be selected, because int.Parse throws on an empty value. An empty or
            // non-numeric type falls back to 0; for example, a group with no types produces type 0
            // for the entity type lookup.
            SkupinyZajisteni skupinaZajisteni = (SkupinyZajisteni)int.Parse(ddlSkupinaZajisteni.SelectedValue);
            int typZajisteni = 0;
            if (!int.TryParse(ddlTypZajisteni.SelectedValue, out typZajisteni))
            {
                typZajisteni = 0;
            }

            return NORSATIX.Isor.KartaZajisteni.Web.Core.ControlTypeHelper.GetEntityTypeBySkupinaAndTyp(skupinaZajisteni, (SkupinyZajisteni_Typy)typZajisteni);
        }

        /// <summary>
        /// Vrací aktuálně vybraný typ zajištění.
        /// </summary>
        public SkupinyZajisteni_Typy GetSelectedTypZajisteni()
        {
            // Uses the same fallback as GetSelectedType: a selection that does not parse returns
            // the enum value 0.
            long typZajisteni = 0;
            if (!Int64.TryParse(ddlTypZajisteni.SelectedValue, out typZajisteni))
            {
                typZajisteni = 0;
            }

            return (SkupinyZajisteni_Typy)typZajisteni;
        }

        /// <summary>
        /// Načte [ ] Nahradila
        /// </summary>
        private void NactiSeznamNahradila(long idZajisteni)
        {
            // The panel is cleared first so that calls from both Page_Load and Bind in the same
            // request do not duplicate entries.
            List<ZajisteniPure> zajisteni = ZajisteniBll.Get_Nahradila_Podle_ZajisteniId(Db.GetConnectionDB(), idZajisteni, this.CodeLanguage);
            pnlNahradila.Controls.Clear();

            for (int i = 0; i < zajisteni.Count; i++)
            {
                // Outside pairing mode (inSparovani not "1") each record becomes a clickable link.
                // In pairing mode it becomes a plain span showing the same code, which offers no
                // navigation.
                if (Request["inSparovani"] != "1")
                {
                    LinkButton lb = new LinkButton();
                    lb.Text = zajisteni[i].KodZajisteni;
                    // The ID is zero-padded to two digits, so index 3 gives lbSparovanaS03, while
                    // the span branch gives lbSparovanaS3. Both start with lbSparovanaS, which
                    // ObsahujePanelNahradilaLinkButton checks for.
                    lb.ID += String.Format("lbSparovanaS{0:00}", i);
                    lb.CssClass = "mainlink";
                    lb.CommandName = "select";
                    // The record id travels as the command argument; lbNahradila_Command converts
                    // it back and redirects to that card.
                    lb.CommandArgument = zajisteni[i].Id.ToString();
                    lb.Command += new CommandEventHandler(lbNahradila_Command);
                    // Each link is registered for a full postback, in the same way as
                    // lbSparovanaS.
                    ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lb);
                    pnlNahradila.Controls.Add(lb);
                }
                else
                {
                    HtmlGenericControl lbl = new HtmlGenericControl();
                    lbl.ID = "lbSparovanaS" + i;
                    lbl.TagName = "span";
                    lbl.InnerHtml = zajisteni[i].KodZajisteni;
                    pnlNahradila.Controls.Add(lbl);
                }

                // A line break follows every entry, so the panel holds two child controls per
                // record.
                Literal l = new Literal();
                l.Text = "<br/>";
                pnlNahradila.Controls.Add(l);
            }
        }

        private void LoadDataToSkupinaZajisteniMovNemov()
        {
            // Restricts the group list to the movable and immovable groups, so the user can switch
            // only between these two.
            LoadDataToSkupinaZajisteni(new List<int> { (int)SkupinyZajisteni.Movite, (int)SkupinyZajisteni.Nemovite });
        }

        private void LoadDataToSkupinaZajisteni(List<int> szs)
        {
            // Builds a filter of the form column IN (list), with the column name taken from the Id
            // property of Ciselnik_SkupinaZajisteni. For example, ids 4 and 9 give "<column> IN
            // (4,9)".
            string filter = string.Format("{0} IN ({1})",
                DataHelper.GetColumnName_By_PropertyNameInclInherited<Ciselnik_SkupinaZajisteni>("Id"),
                string.Join(",", szs.ConvertAll<string>(new Converter<int, string>((sz) => { return sz.ToString(); })).ToArray())
            );

            var dt = ZajisteniBll.GetCiselnikList<Ciselnik_SkupinaZajisteni>(Db.GetConnectionDB(), filter, null, "", base.CodeLanguage);
            ddlSkupinaZajisteni.DataSource = dt;
            ddlSkupinaZajisteni.DataValueField = "Id";
            ddlSkupinaZajisteni.DataTextField = "DisplayField";
            ddlSkupinaZajisteni.DataBind();
        }

        private void LoadDataToSkupinaZajisteni()
        {
            // Unfiltered variant that binds every group.
            var dt = ZajisteniBll.GetCiselnikList<Ciselnik_SkupinaZajisteni>(Db.GetConnectionDB(), "", this.CodeLanguage);
            ddlSkupinaZajisteni.DataSource = dt;
            ddlSkupinaZajisteni.DataValueField = "Id";
            ddlSkupinaZajisteni.DataTextField = "DisplayField";
            ddlSkupinaZajisteni.DataBind();
        }

        private void LoadDataToTypZajisteni(SkupinyZajisteni skupinaZajisteni)
        {
            // Only types belonging to the given group are loaded, so the type list must be
            // reloaded whenever the group changes.
            var dt = ZajisteniBll.GetList_Ciselnik_TypZajisteni_Podle_IdSkupinyZajisteni(Db.GetConnectionDB(), (int)skupinaZajisteni, "", base.CodeLanguage);
            ddlTypZajisteni.DataSource = dt;
            ddlTypZajisteni.DataValueField = "Id";
            ddlTypZajisteni.DataTextField = "DisplayField";
            ddlTypZajisteni.DataBind();
        }

        protected void ddlSkupinaZajisteni_SelectedIndexChanged(object sender, EventArgs e)
        {
            SkupinyZajisteni skupinaZajisteni = (SkupinyZajisteni)int.Parse(ddlSkupinaZajisteni.SelectedValue);
            LoadDataToTypZajisteni(skupinaZajisteni);
            // The value is read right after rebinding, so it comes from the new list. int.Parse
            // requires the chosen group to have at least one type.
            SkupinyZajisteni_Typy typZajisteni = (SkupinyZajisteni_Typy)int.Parse(ddlTypZajisteni.SelectedValue);

            ddlTypZajisteni.SelectedIndex = 0;
            // Calling the type handler directly rebinds the other lists for the first type and
            // raises SkupinaNeboTypZajisteniChanged. The raise below then notifies subscribers a
            // second time for the same group change.
            ddlTypZajisteni_SelectedIndexChanged(ddlTypZajisteni, null);

            if (SkupinaNeboTypZajisteniChanged != null)
            {
                SkupinaNeboTypZajisteniChanged(skupinaZajisteni, typZajisteni);
            }
        }

        protected void ddlTypZajisteni_SelectedIndexChanged(object sender, EventArgs e)
        {
            SkupinyZajisteni skupinaZajisteni = (SkupinyZajisteni)int.Parse(ddlSkupinaZajisteni.SelectedValue);
            int typZajisteni = int.Parse(ddlTypZajisteni.SelectedValue);
            SkupinyZajisteni_Typy typ = (SkupinyZajisteni_Typy)typZajisteni;
            // The code-list record of the selected type supplies PotBasel2, which decides whether
            // Basel II eligibility is preset to yes and made editable.
            Ciselnik_TypZajisteni cistypzaj = NORSATIX.Isor.KartaZajisteni.Bll.ObjectFactory.Get<Ciselnik_TypZajisteni>(Db.GetConnectionDB(), (long)typZajisteni, base.CodeLanguage);
            BindCiselniky(cistypzaj.PotBasel2);

            if (SkupinaNeboTypZajisteniChanged != null)
            {
                SkupinaNeboTypZajisteniChanged(skupinaZajisteni, typ);
            }
        }

        private void SetBasel2Visibility(bool potencielneBasel2)
        {
            // ukazat jen pokud je PotencielneBasel2
            ddlUznatelnostBaselII.Visible = false;
            lblUznatelnostBaselII.Visible = false;
            if (potencielneBasel2)
            {
                SelectCiselnikAnoNeDdlValue(ddlUznatelnostBaselII, false); // preselect na false 
                ddlUznatelnostBaselII.Visible = true;
                lblUznatelnostBaselII.Visible = true;
            }
        }

        /// <summary>
        /// Vrací true pokud je potřeba nastavit konrol jako editovatelný.
        /// </summary>
        private bool IsEditable(long? editorId, long? ulohaId, int? aktualniStavZajisteniId)
        {
            // Returns true only when the status is StavECA_Uzavrena, the editor is null or the
            // current user, and the locking task is null or this control's KodUloha. For example,
            // a null editor and a matching task give true, while another user's id gives false.
            if (aktualniStavZajisteniId == (int)Ciselnik_StatusZajisteni.StatusZaznamuEnum.StavECA_Uzavrena)
            {
                if (editorId == null || editorId == (int)this.CurrentIdUser)
                {
                    if (ulohaId == null || ulohaId == (long)Ciselnik_Uloha.GetByKod(this.KodUloha))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #region Binding
        /// <summary>
        /// Nabindování objektu do komponent
        /// </summary>
        public override void Bind(Zajisteni entity)
        {
            //udržení id nahrazujícího zajištění při změně módu obrazovky
            ActualEntityId = entity.Id;
            // The id is stored before the list is built because Page_Load rebuilds the replacement
            // links from it on later postbacks.
            NactiSeznamNahradila(ActualEntityId);

            bool editable = IsEditable(entity.AktualizujeId, entity.HistorieUlohaId, entity.StavZajisteniId);

            // All three semaphore parts start hidden and are shown only for the semaphore status:
            // green when the card is editable, red otherwise.
            lblSemafor.Visible = false;
            imgZelena.Visible = false;
            imgCervena.Visible = false;

            if (entity.StavZajisteniId == StavZajisteniSemafor)
            {
                lblSemafor.Visible = true;
                imgZelena.Visible = editable;
                imgCervena.Visible = !editable;
            }

            if (entity.Editoval != null)
            { txtEditor.Text = entity.Editoval.ToString(); }
            else
            { txtEditor.Text = ""; }

            if (entity.SparovanaS.HasValue)
            {
                // The link carries the paired card's id as its command argument, and
                // lbSparovanaS_Command redirects to that card.
                lbSparovanaS.Text = entity.SparovanaSKod;
                lbSparovanaS.CommandName = "SparovanaS";
                lbSparovanaS.CommandArgument = entity.SparovanaS.ToString();
                lbSparovanaS.Visible = true;
                lblSparovanaS.Visible = true;
            }
            else
            {
                lbSparovanaS.Visible = false;
                lblSparovanaS.Visible = false;
            }      

            // Depends on the panel rebuilt above: the panel and its label are shown only when at
            // least one replacement entry exists.
            if (ObsahujePanelNahradilaLinkButton())
            {
                pnlNahradila.Visible = true;
                lblNahradila.Visible = true;
            }
            else
            {
                pnlNahradila.Visible = false;
                lblNahradila.Visible = false;
            }            

            txtEditovano.Text = entity.DatumEditace.HasValue ? entity.DatumEditace.Value.ToString() : "";
            txtKodZajisteni.Text = entity.KodZajisteni;
            txtNazev.Text = entity.Nazev;
            txtPopis.Text = entity.Popis;

            if (entity.StavZajisteni != null)
            {
                // With no status object, the text box keeps whatever it showed before.
                txtStav.Text = entity.StavZajisteni.DisplayField;
            }

            txtVerze.Text = entity.CisloVerze.HasValue ? entity.CisloVerze.Value.ToString() : "";
            txtIDKZ.Text = entity.IDKZString;

            // Načítání skupiny a typu 
            if (entity != null && entity.SkupinaZajisteniId != null)
            {
                // V movitem a nemovitem se pro stárky zobrazuji vsechny zaznamy. Jinak jen jeden - ten vybrany
                if ((entity.SkupinaZajisteniId == (int)SkupinyZajisteni.Movite || entity.SkupinaZajisteniId == (int)SkupinyZajisteni.Nemovite)
                    && ((KZ_Detail)ParentIsorControl).IsNew == false && !ZajisteniBll.OverenaVMinulosti(entity.KodZajisteni))
                {
                    // An existing card in Movite or Nemovite that was never verified in the past
                    // may switch between those two groups; any other card sees only its own group.
                    // ParentIsorControl must be a KZ_Detail here, or the cast throws.
                    LoadDataToSkupinaZajisteniMovNemov();
                }
                else
                {
                    LoadDataToSkupinaZajisteni(new List<int>() { entity.SkupinaZajisteniId.Value });
                }
                // Types are loaded here without calling the change handler, so binding raises no
                // SkupinaNeboTypZajisteniChanged event.
                this.SelectCiselnikDdlValue<Ciselnik_SkupinaZajisteni>(ddlSkupinaZajisteni, entity.SkupinaZajisteniId ?? 0);
                this.LoadDataToTypZajisteni((SkupinyZajisteni)(int)entity.SkupinaZajisteniId);
            }

            if (entity != null && entity.TypZajisteniId != null)
            {
                if (((KZ_Detail)ParentIsorControl).ScreenMode != KZ_ScreenMode.Edit)
                {
                    // Outside Edit mode, a stored type missing from the group's list is fetched by
                    // id and inserted at the top so that the stored value can still be shown.
                    if (ddlTypZajisteni.Items.FindByValue(entity.TypZajisteniId.Value.ToString()) == null)
                    {
                        Ciselnik_TypZajisteni cistypzaj = NORSATIX.Isor.KartaZajisteni.Bll.ObjectFactory.Get<Ciselnik_TypZajisteni>(Db.GetConnectionDB(), NORSATIX.Isor.KartaZajisteni.Bll.ObjectFactory.DbLibWrapper, (long)entity.TypZajisteniId.Value, base.CodeLanguage); // používal se jen pro zobrazení

                        ddlTypZajisteni.Items.Insert(0, new ListItem(cistypzaj.Popis, cistypzaj.Id.ToString()));
                    }
                }

                this.SelectCiselnikDdlValue<Ciselnik_TypZajisteni>(ddlTypZajisteni, entity.TypZajisteniId ?? 0);
            }

            if (entity != null && entity.UznatelnostBasel2 != null)
            {
                // In Edit mode, this stored Basel II value is overridden further below.
                SelectCiselnikAnoNeDdlValue(ddlUznatelnostBaselII, entity.UznatelnostBasel2);
            }

            if (entity.HistorieUlohaId != null)
            {
                tbZamceno.Text = Ciselnik_Uloha.GetNameById(entity.HistorieUlohaId);
            }

            if (entity != null && entity.StatusZajisteniId != null)
            {
                this.SelectCiselnikDdlValue<Ciselnik_StatusZajisteni>(ddlStatusZajisteni, entity.StatusZajisteniId ?? 0);
            }

            tbDiskont.IntegerValue = entity.DiskontKZ;

            if (this.RealScreenMode == KZ_ScreenMode.Edit)
            {
                Ciselnik_TypZajisteni TypZajisteni;
                // In Edit mode the Basel II choice follows the type. A PotBasel2 type presets yes
                // and makes the list editable according to RealScreenMode; any other type presets
                // no and locks it in Detail mode. A null TypZajisteniId is looked up as 0.
                TypZajisteni = NORSATIX.Isor.KartaZajisteni.Bll.ObjectFactory.Get<Ciselnik_TypZajisteni>(Db.GetConnectionDB(), (long)entity.TypZajisteniId.GetValueOrDefault(), this.CodeLanguage);

                if (TypZajisteni != null)
                {
                    if (TypZajisteni.PotBasel2)
                    {
                        SelectCiselnikAnoNeDdlValue(ddlUznatelnostBaselII, true);
                        SetScreenMode(ddlUznatelnostBaselII, RealScreenMode);
                    }
                    else
                    {
                        SelectCiselnikAnoNeDdlValue(ddlUznatelnostBaselII, false);
                        SetScreenMode(ddlUznatelnostBaselII, KZ_ScreenMode.Detail); //když se nebude dát editovat tak se bude muset nechat disabled
                    }
                }
            }

            lblWorkout.Visible = entity.Workout;
            if (entity != null)
            {
                if (entity.DrawingLimit != null)
                {
                    SelectCiselnikAnoNeDdlValue(ddlDrawingLimit, entity.DrawingLimit);
                    // The drawing-limit validator is switched on only when the entity carries a
                    // value.
                    rfvDrawingLimit.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Naplnění entity daty z komponent.
        /// </summary>
        public override void GetData(ref Zajisteni entity)
        {
            // Empty inputs leave the entity's existing values untouched instead of clearing them.
            if (!string.IsNullOrEmpty(txtNazev.Text))
            {
                entity.Nazev = txtNazev.Text;
            }

            if (!string.IsNullOrEmpty(ddlSkupinaZajisteni.SelectedValue))
            {
                entity.SkupinaZajisteniId = Convert.ToInt32(ddlSkupinaZajisteni.SelectedValue);
            }

            if (!string.IsNullOrEmpty(ddlTypZajisteni.SelectedValue))
            {
                entity.TypZajisteniId = Convert.ToInt32(ddlTypZajisteni.SelectedValue);
            }

            if (!string.IsNullOrEmpty(ddlUznatelnostBaselII.SelectedValue))
            {
                entity.UznatelnostBasel2 = Ciselnik_AnoNe.GetById(ddlUznatelnostBaselII.SelectedValue);
            }

            if (!string.IsNullOrEmpty(ddlStatusZajisteni.SelectedValue))
            {
                entity.StatusZajisteniId = Convert.ToInt32(ddlStatusZajisteni.SelectedValue);
            }

            string txtPopisText;
            // Descriptions are capped at 4000 characters, so a 4500-character text keeps only its
            // first 4000.
            if (txtPopis.Text.Length >= 4000)
            {
                txtPopisText = txtPopis.Text.Substring(0, 4000);
            }
            else
            {
                txtPopisText = txtPopis.Text.ToString();
            }

            entity.Popis = txtPopisText;
            // Every save marks the record with the KZ task, whatever HistorieUlohaId held before.
            entity.HistorieUlohaId = (long)Ciselnik_Uloha.Uloha.KZ;
            entity.DiskontKZ = tbDiskont.IntegerValue;
        }
        #endregion

        /// <summary>
        /// Nabindování číselníků do komponent
        /// </summary>
        public void BindCiselniky(bool potencielneBasel2)
        {
            // All three lists are rebound on each type change, which resets their selections, so
            // the Basel II preset below is applied only after binding.
            ddlDrawingLimit.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNe>(cz.belletix.isor.Frame.Db.GetConnectionDB(), "", this.CodeLanguage);
            ddlDrawingLimit.DataValueField = "Id";
            ddlDrawingLimit.DataTextField = "DisplayField";
            ddlDrawingLimit.DataBind();

            ddlUznatelnostBaselII.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNe>(cz.belletix.isor.Frame.Db.GetConnectionDB(), this.CodeLanguage);
            ddlUznatelnostBaselII.DataValueField = "Id";
            ddlUznatelnostBaselII.DataTextField = "DisplayField";
            ddlUznatelnostBaselII.DataBind();

            ddlStatusZajisteni.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_StatusZajisteni>(cz.belletix.isor.Frame.Db.GetConnectionDB(), this.CodeLanguage);
            ddlStatusZajisteni.DataValueField = "Id";
            ddlStatusZajisteni.DataTextField = "DisplayField";
            ddlStatusZajisteni.DataBind();

            // Reads RealScreenMode, so SetScreenMode must already have stored a mode.
            if (potencielneBasel2)
            {
                SelectCiselnikAnoNeDdlValue(ddlUznatelnostBaselII, true);
                SetScreenMode(ddlUznatelnostBaselII, RealScreenMode);
            }
            else
            {
                SelectCiselnikAnoNeDdlValue(ddlUznatelnostBaselII, false);
                SetScreenMode(ddlUznatelnostBaselII, KZ_ScreenMode.Detail);
            }
        }

        private void InitializeValidators()
        {
            ValidationHelper.Initialize(rfvDrawingLimit, "valGroup", " Čerpá limit", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
        }

        protected void lbNahradila_Command(object sender, CommandEventArgs e)
        {
            // Both kinds of link carry a card id as their command argument and share the same
            // redirect.
            this.RedirectToZajisteni(e.CommandArgument);
        }

        protected void lbSparovanaS_Command(object sender, CommandEventArgs e)
        {
            this.RedirectToZajisteni(e.CommandArgument);
        }

        /// <summary>
        /// Metoda provede redirect na formulář karty zajištění.
        /// </summary>
        /// <param name="nepretypovaneIdZajisteni">Nepřetypované id karty zajištění.</param>
        private void RedirectToZajisteni(object nepretypovaneIdZajisteni)
        {
            // The argument arrives as an object holding the command-argument string;
            // Convert.ToInt64 throws if it is not a number.
            long idZajisteni = Convert.ToInt64(nepretypovaneIdZajisteni);

            this.RedirectToZajisteni(idZajisteni);
        }

        /// <summary>
        /// Metoda provede redirect na formulář karty zajištění.
        /// </summary>
        /// <param name="idZajisteni">Id karty zajištění.</param>
        private void RedirectToZajisteni(long idZajisteni)
        {
            // Delegates to the static Redirect of the base control.
            KZ_AppUserControl<string>.Redirect(idZajisteni);
        }

        public void SetDiskont(int? diskont)
        {
            // Lets the parent set the discount without a full Bind.
            tbDiskont.IntegerValue = diskont;
        }

        public void PerformActionAfterControlTypeSelection(SkupinyZajisteni_Typy typ, SkupinyZajisteni skupina)
        {
        }
    }
}
