/*
 * Edits the basic collateral fields. These are a Midas/TS choice that drives the KodLA text, a
 * discount, a collateral number, and three amount-plus-currency pairs (NCV, HRL, ARV). Bind copies
 * an entity into the controls and locks fields according to role, the Workout flag and
 * ZapsanoDoCore. GetData clears the entity's amount and Midas fields, then rebuilds them from the
 * controls, storing each amount in both CZK and EUR through CurrencyRate at the current time. Code
 * lists are bound only on the first request. TypZajisteniId in ViewState lets UpdateKodLA
 * recompute KodLA on later postbacks once SetKodLA has supplied the type.
 */
using System;
using System.Web.UI;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Lists;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne;
using NORSATIX.Isor.Web.UI;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    /// <summary>
    /// Zakladni informace o zajisteni - v editacnim rezimu
    /// </summary>
    public class KZ_Detail_ZakladniInformace_Midas_EditMod : KZ_AppUserControl<NORSATIX.Isor.KartaZajisteni.Data.Zajisteni>
    {
        protected System.Web.UI.WebControls.Label lblMidas;
        protected System.Web.UI.WebControls.Label lblKodLA;
        protected System.Web.UI.WebControls.Label lblCisloZajisteni;
        protected System.Web.UI.WebControls.Label lblDiskont;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlMidas;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtKodLA;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtCisloZajisteni;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtDiskont;
        protected System.Web.UI.WebControls.Label lblNCV;
        protected System.Web.UI.WebControls.Label lblNCVMena;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtNCV;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlNCVMena;
        protected NORSATIX.Isor.Web.UI.Controls.CurrencyCustomValidator rfvNCVMena;
        protected System.Web.UI.WebControls.Label lblHRL;
        protected System.Web.UI.WebControls.Label lblHRLMena;
        protected System.Web.UI.WebControls.Label lblARV;
        protected System.Web.UI.WebControls.Label lblARVMena;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtHRL;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlHRLMena;
        protected NORSATIX.Isor.Web.UI.Controls.CurrencyCustomValidator rfvHRLMena;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtARV;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlARVMena;
        protected NORSATIX.Isor.Web.UI.Controls.CurrencyCustomValidator rfvARVMena;
        protected NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne.MessageBox msgMessageBox;

        private Func<string> idCzkMenyToString = () => 1.ToString();
        /// <summary>
        /// Collateral type kept in ViewState so it survives postbacks. It is null until SetKodLA
        /// runs, and while it is null UpdateKodLA does nothing.
        /// </summary>
        private SkupinyZajisteni_Typy? TypZajisteniId
        {
            get
            {
                return (SkupinyZajisteni_Typy?)ViewState["TypZajisteniId"];
            }
            set
            {
                ViewState["TypZajisteniId"] = value;
            }
        }

        #region Page Event

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request: for a collateral with no IdZajisteni yet, members of the role
            // unlock the discount. Existing records are handled in Bind under an extra condition.
            if (!IdZajisteni.HasValue && CommonUserDirectory.IsInRole(UserIdentity.Current.IdUser, nameof(Groups.MIMEMEX_COL_COL_MAN)))
            {
                txtDiskont.ReadOnly = false;
            }

            // Rebinding the lists on a postback would replace their items and lose the user's
            // selections, so lists and the first KodLA are set only on the initial request.
            if (!IsPostBack)
            {
                BindCiselniky();
                UpdateKodLA();
            }

            // Validators are set up on every request, postbacks included, so the three currency
            // checks exist whenever the form is validated.
            InitValidators();
        }


        private void InitValidators()
        {
            ValidationHelper.Initialize(this.rfvARVMena, "valGroup", "ARV měna", ZakladniEntita.cNotSelectedItemId.ToString());
            ValidationHelper.Initialize(this.rfvHRLMena, "valGroup", "HRL měna", ZakladniEntita.cNotSelectedItemId.ToString());
            ValidationHelper.Initialize(this.rfvNCVMena, "valGroup", "NCV měna", ZakladniEntita.cNotSelectedItemId.ToString());
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Wired here so that any postback reporting a changed ddlMidas selection refreshes
            // KodLA.
            this.ddlMidas.SelectedIndexChanged += new EventHandler(this.ddlMidas_SelectedIndexChanged);
        }

        private void ddlMidas_SelectedIndexChanged(Object sender, EventArgs e)
        {
            UpdateKodLA();
        }
        #endregion

        #region Bindings

        /// <summary>
        /// Fills the controls from the entity and decides which fields are locked. The dropdowns
        /// must already be bound, which Page_Load does on the first request.
        /// </summary>
        public override void Bind(Zajisteni entity)
        {
            txtDiskont.IntegerValue = entity.Diskont;
            // For an existing record the discount is unlocked only for role members while
            // ZajisteniBll.IsInEssInprocess returns false. Otherwise ReadOnly keeps whatever
            // Page_Load or the markup set.
            if (CommonUserDirectory.IsInRole(UserIdentity.Current.IdUser, nameof(Groups.MIMEMEX_COL_COL_MAN)) && !ZajisteniBll.IsInEssInprocess(Db.GetConnectionDB(), entity.Id))
            {
                txtDiskont.ReadOnly = false;
            }
            
            // skipNcv is true for a Workout collateral when the user is not in the group named in
            // the call. NCV is then locked, and its controls get no values from the entity.
            var skipNcv = entity.Workout && !RM.UserDb.IsUserInGroup(UserIdentity.Current, Db.GetConnection(), "MIMEMEX_WORKOUT_SUPPORT");
            if (skipNcv)
            {
                txtNCV.ReadOnly = true;
                txtNCV.CssClass = "readonlyfield";
                ddlNCVMena.Enabled = false;
                ddlNCVMena.CssClass = "readonlyfield";
            }
            //Nastaveni textboxu a zaroven dropdown menu pro NCV
            //ale pouze pokud to na obrazovce neni "zakazano" (readonly)
            if (!skipNcv)
            {
                // With neither NCV amount stored, the currency is reset to the not-selected item
                // and the text box keeps its current text.
                if (entity.NcvCZK == null && entity.NcvEUR == null)
                {
                    this.SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlNCVMena, (long)ZakladniEntita.cNotSelectedItemId);
                }
                else
                {
                    // A missing NcvMenaId becomes 0. The box is filled only for id 1 (from NcvCZK)
                    // or id 11 (from NcvEUR), so any other id shows a currency but no amount.
                    var idMeny = entity.NcvMenaId.GetValueOrDefault();
                    this.SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlNCVMena, idMeny);
                    if (idMeny == 1)
                        txtNCV.Text = entity.NcvCZK.ToString();
                    else if (idMeny == 11)
                        txtNCV.Text = entity.NcvEUR.ToString();
                }
            }

            //Nastaveni textboxu a zaroven dropdown menu pro HRL
            if (entity.HrlCZK == null && entity.HrlEUR == null)
            {
                this.SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlHRLMena, (long)ZakladniEntita.cNotSelectedItemId);
            }
            else
            {
                // Same rule as NCV: id 1 shows HrlCZK, id 11 shows HrlEUR, and any other id leaves
                // the text box as it was.
                var idMeny = entity.HrlMenaId.GetValueOrDefault();
                this.SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlHRLMena, idMeny);
                if (idMeny == 1)
                    txtHRL.Text = entity.HrlCZK.ToString();
                else if (idMeny == 11)
                    txtHRL.Text = entity.HrlEUR.ToString();
            }


            //Nastaveni textboxu a zaroven dropdown menu pro ARV
            if (entity.ArvCZK == null && entity.ArvEUR == null)
            {
                this.SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlARVMena, (long)ZakladniEntita.cNotSelectedItemId);
            }
            else
            {
                // Same rule again for ARV: id 1 shows ArvCZK and id 11 shows ArvEUR.
                var idMeny = entity.ArvMenaId.GetValueOrDefault();
                this.SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlARVMena, idMeny);

                if (idMeny == 1)
                    txtARV.Text = entity.ArvCZK.ToString();
                else if (idMeny == 11)
                    txtARV.Text = entity.ArvEUR.ToString();
            }

            //Načtení a použití Čísla zajištění (pro zajištění, která se přepisují z Core)
            if (entity.ZapsanoDoCore == true)
            {
                // ZapsanoDoCore true locks the collateral number; false or null makes it editable,
                // and the CSS class is switched to match in both cases.
                txtCisloZajisteni.ReadOnly = true;
                txtCisloZajisteni.CssClass = "readonlyfield";
            }
            else
            {
                txtCisloZajisteni.ReadOnly = false;
                txtCisloZajisteni.CssClass = "editablefield";
            }

            // A null CisloZajisteni clears the box, so text from an earlier bind does not linger.
            if (entity.CisloZajisteni != null)
            {
                txtCisloZajisteni.Text = entity.CisloZajisteni.Value.ToString();
            }
            else
            {
                txtCisloZajisteni.Text = "";
            }
            //editace kodLA
            txtKodLA.Text = entity.KodLA;
            // A null MidasTSId selects id 0 through GetValueOrDefault.
            this.SelectCiselnikDdlValue<Ciselnik_MidasTS>(this.ddlMidas, entity.MidasTSId.GetValueOrDefault());
        }
        /// <summary>
        /// Clears the amount and Midas fields first. As a result, an emptied text box or an
        /// unselected currency leaves that pair null instead of keeping the old value.
        /// </summary>
        public override void GetData(ref Zajisteni entity)
        {
            // NCV is saved before clearing, because a user who may not edit NCV on a Workout
            // collateral must not wipe the stored values.
            var puvodniNcvCZK = entity.NcvCZK;
            var puvodniNcvEUR = entity.NcvEUR;
            var puvodniNcvMenaId = entity.NcvMenaId;
            // Vynulovani hodnot
            ClearEntity(ref entity);

            // This is the same condition as skipNcv in Bind. Restoring the values here, and
            // returning early in PriradHodnotyNcv, leaves the stored NCV exactly as it was.
            if (entity.Workout && !RM.UserDb.IsUserInGroup(UserIdentity.Current, Db.GetConnection(), "MIMEMEX_WORKOUT_SUPPORT"))
            {
                entity.NcvCZK = puvodniNcvCZK;
                entity.NcvEUR = puvodniNcvEUR;
                entity.NcvMenaId = puvodniNcvMenaId;
            }

            PriradHodnotyNcv(entity);

            PriradHodnotyHrl(entity);

            PriradHodnotyArv(entity);
            //Midas
            if (ddlMidas.SelectedValue != null && ddlMidas.SelectedValue != "")
            {
                if (ddlMidas.SelectedValue != ZakladniEntita.cNotSelectedItemId.ToString())
                {
                    entity.MidasTSId = Convert.ToInt32(ddlMidas.SelectedValue);
                }
            }
            // The discount is copied back even when its text box is read-only.
            entity.Diskont = txtDiskont.IntegerValue;


        }

        /// <summary>
        /// Vynulování hodnot entity
        /// </summary>
        private static void ClearEntity(ref Zajisteni entity)
        {
            // Diskont, KodLA and CisloZajisteni are not touched here, and GetData never reads the
            // KodLA or collateral-number boxes.
            entity.NcvCZK = null;
            entity.NcvEUR = null;
            entity.NcvMenaId = null;
            entity.HrlCZK = null;
            entity.HrlEUR = null;
            entity.HrlMenaId = null;
            entity.ArvCZK = null;
            entity.ArvEUR = null;
            entity.ArvMenaId = null;
            entity.MidasTSId = null;
        }

        /// <summary>
        /// Parses the text with Convert.ToDecimal, which uses the current culture and throws
        /// FormatException on non-numeric text. Id 1 keeps the amount as CZK and converts it to EUR
        /// at the DateTime.Now rate, id 11 does the reverse, and any other id returns both null.
        /// Example: "100" with id 11 gives eur 100 and czk equal to GetEURInCZK(100).
        /// </summary>
        private void ComputeCurrencies(string hodnota, int vybranaMena, out decimal? czkValue, out decimal? eurValue)
        {
            var tmp = Convert.ToDecimal(hodnota);

            decimal? czk = null;
            decimal? eur = null;

            if (vybranaMena == 1)
            {
                czk = tmp;
                eur = CurrencyRate.GetCZKInEUR(Db.GetConnectionDB(), tmp, DateTime.Now);
            }
            else if (vybranaMena == 11)
            {
                eur = tmp;
                czk = CurrencyRate.GetEURInCZK(Db.GetConnectionDB(), tmp, DateTime.Now);
            }

            czkValue = czk;
            eurValue = eur;
        }

        /// <summary>
        /// Writes NCV only when the text is non-empty and a currency other than the not-selected id
        /// is chosen. Otherwise the cleared or restored values remain.
        /// </summary>
        private void PriradHodnotyNcv(NORSATIX.Isor.KartaZajisteni.Data.Zajisteni entity)
        {
            // Locked NCV is skipped, so the values GetData kept stand for NCV on workout collaterals.
            if (entity.Workout && !RM.UserDb.IsUserInGroup(UserIdentity.Current, Db.GetConnection(), "MIMEMEX_WORKOUT_SUPPORT")) return;
            if (!string.IsNullOrEmpty(txtNCV.Text))
            {
                if (ddlNCVMena.SelectedValue != ZakladniEntita.cNotSelectedItemId.ToString())
                {
                    var val = Convert.ToInt32(ddlNCVMena.SelectedValue);

                    decimal? ncvCZK, ncvEUR;
                    ComputeCurrencies(txtNCV.Text, val, out ncvCZK, out ncvEUR);

                    entity.NcvCZK = ncvCZK;
                    entity.NcvEUR = ncvEUR;
                    entity.NcvMenaId = val;
                }
            }
        }

        /// <summary>
        /// Mirrors NCV without the Workout lock: an amount plus a chosen currency are required, and
        /// without both HRL stays null.
        /// </summary>
        private void PriradHodnotyHrl(NORSATIX.Isor.KartaZajisteni.Data.Zajisteni entity)
        {
            if (!string.IsNullOrEmpty(txtHRL.Text))
            {
                if (ddlHRLMena.SelectedValue != ZakladniEntita.cNotSelectedItemId.ToString())
                {
                    var val = Convert.ToInt32(ddlHRLMena.SelectedValue);

                    decimal? hrlCZK, hrlEUR;
                    ComputeCurrencies(txtHRL.Text, val, out hrlCZK, out hrlEUR);

                    entity.HrlCZK = hrlCZK;
                    entity.HrlEUR = hrlEUR;
                    entity.HrlMenaId = val;
                }
            }
        }

        /// <summary>
        /// Same pattern for ARV: with no text or no currency chosen, all three ARV fields stay null
        /// from ClearEntity.
        /// </summary>
        private void PriradHodnotyArv(NORSATIX.Isor.KartaZajisteni.Data.Zajisteni entity)
        {
            if (!string.IsNullOrEmpty(txtARV.Text))
            {
                if (ddlARVMena.SelectedValue != ZakladniEntita.cNotSelectedItemId.ToString())
                {
                    var val = Convert.ToInt32(ddlARVMena.SelectedValue);

                    decimal? arvCZK, arvEUR;
                    ComputeCurrencies(txtARV.Text, val, out arvCZK, out arvEUR);

                    entity.ArvCZK = arvCZK;
                    entity.ArvEUR = arvEUR;
                    entity.ArvMenaId = val;
                }
            }
        }

        #endregion

        #region Other Methods
        /// <summary>
        /// Nalezne v databazi ciselniky a naplni nimi DropDownList
        /// </summary>
        public override void BindCiselniky()
        {
            // Each currency dropdown gets its own query, filtered to the codes CZK and EUR. Id
            // becomes the item value that is later compared with the not-selected id and parsed to
            // int.
            this.ddlARVMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), "CIS_KOD in ('CZK','EUR')", "", "", this.CodeLanguage);
            this.ddlARVMena.DataValueField = "Id";
            this.ddlARVMena.DataTextField = "DisplayField";
            this.ddlARVMena.DataBind();

            this.ddlHRLMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), "CIS_KOD in ('CZK','EUR')", "", "", this.CodeLanguage);
            this.ddlHRLMena.DataValueField = "Id";
            this.ddlHRLMena.DataTextField = "DisplayField";
            this.ddlHRLMena.DataBind();

            this.ddlNCVMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), "CIS_KOD in ('CZK','EUR')", "", "", this.CodeLanguage);
            this.ddlNCVMena.DataValueField = "Id";
            this.ddlNCVMena.DataTextField = "DisplayField";
            this.ddlNCVMena.DataBind();

            // The Midas list uses a shorter overload with an empty filter.
            ddlMidas.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_MidasTS>(Db.GetConnectionDB(), "", CodeLanguage);
            ddlMidas.DataValueField = "Id";
            ddlMidas.DataTextField = "DisplayField";
            ddlMidas.DataBind();
        }

        /// <summary>
        /// Sets txtKodLA from the collateral type: KodMidas for the Midas option, KodTS for any
        /// other selected value, and empty for the not-selected value. It does nothing when there
        /// is no type or when the dropdown value is not an integer.
        /// </summary>
        public void UpdateKodLA()
        {
            if (TypZajisteniId.HasValue)
            {
                var typZajisteni = ObjectFactory.Get<Ciselnik_TypZajisteni>(Db.GetConnectionDB(), (long)TypZajisteniId.Value, CodeLanguage);
                if (typZajisteni == null)
                {
                    // A type id with no matching record raises an exception instead of leaving
                    // KodLA stale.
                    throw new Exception(String.Format("Chyba při načítání typu zajištění (Id={0}).", TypZajisteniId));
                }
                else
                {
                    int midasOrTs;
                    if (int.TryParse(ddlMidas.SelectedValue, out midasOrTs))
                    {
                        string KodLA = null;
                        int temp = 0;
                        int.TryParse(ddlMidas.SelectedValue, out temp);
                        
                        // This compares against KZ_Validators.NORMAL_DDL_NOT_SELECTED, not the
                        // cNotSelectedItemId used elsewhere in this control.
                        if(temp == KZ_Validators.NORMAL_DDL_NOT_SELECTED)
                        {
                            KodLA = "";
                        }
                        else
                        {
                            bool isMidas = ((int)MIDAS_TS_Volby.Midas == midasOrTs);
                            KodLA = isMidas ? typZajisteni.KodMidas : typZajisteni.KodTS;
                        }
                        txtKodLA.Text = KodLA;
                    }
                }
            }
        }

        /// <summary>
        /// This must be called before KodLA can be derived. It stores the type so that later
        /// ddlMidas changes reuse it, then fills KodLA at once.
        /// </summary>
        public void SetKodLA(SkupinyZajisteni_Typy typZajisteniId)
        {
            TypZajisteniId = typZajisteniId;
            UpdateKodLA();
        }

        /// <summary>
        /// Performs a set of actions that should happen in Detail_ZakladniInformace control
        /// after a type of a security for this card was set by user.
        /// </summary>
        /// <param name="typ">Selected security type.</param>
        /// <param name="skupina">Selected security group.</param>
        public void PerformActionAfterControlTypeSelection(SkupinyZajisteni_Typy typ, SkupinyZajisteni skupina)
        {
            // The NCV text box and its currency always switch together, either to display-only or
            // to edit, as CanEditNCV decides for the group.
            if (!CanEditNCV(skupina))
            {
                base.SetScreenMode(this.txtNCV, KZ_ScreenMode.DisplayOnly);
                base.SetScreenMode(this.ddlNCVMena, KZ_ScreenMode.DisplayOnly);
            }
            else
            {
                base.SetScreenMode(this.txtNCV, KZ_ScreenMode.Edit);
                base.SetScreenMode(this.ddlNCVMena, KZ_ScreenMode.Edit);
            }
        }

        /// <summary>
        /// Sets the value only; the ReadOnly state set by Page_Load or Bind is left as it is.
        /// </summary>
        public void SetDiskont(int? diskont)
        {
            txtDiskont.IntegerValue = diskont;
        }
        #endregion
    }
}
