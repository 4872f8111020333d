/*
 * Edits a bank guarantee (BankovniZaruka) in a web user control. Bind copies entity values into
 * dropdowns, text boxes and date pickers, and GetData clears the entity and writes the inputs
 * back. The bank type selected in ddlTypBanky drives the rest: it picks the list that fills
 * ddlBanka, and it decides whether the bank comes from that dropdown or from a partner search
 * popup whose result lands in txtBankaNazev, txtBankaIC and txtBankaId.
 * PerformActionAfterControlTypeSelection narrows the bank-type list and shows or hides the bank
 * and issuing-country sections for the chosen security type, and SetScreenMode switches inputs
 * between editable and read-only. Code lists are bound on the first request only, while validators
 * are set up on every load.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI;

using cz.belletix.isor;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;

using NORSATIX.Isor.Common.Services;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne;

using cz.belletix.isor.Utils;

using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Zaruka_Banky : KZ_AppUserControl<BankovniZaruka>, IKZControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Code lists are bound only on the first request, because binding again on a postback
            // would replace the items and drop what the user picked.
            if (!IsPostBack)
            {
                BindCiselniky();
              
            }

            // This also runs on postbacks, so the bank-dropdown validator is set from the bank
            // type selected in the posted form.
            InitValidators();
        }

        private void InitValidators()
        {
            // The last argument depends on the current type: it is the ZadnaNeboNeznama id as a
            // string when a real bank type is selected, and empty when ZadnaNeboNeznama itself is
            // selected. The three validators after rfvBankaNazev always get the ZadnaNeboNeznama
            // id, and rfvBankaNazev gets no such value.
            ValidationHelper.Initialize(rfvBankaDdl, "valGroup", "Banka", ddlTypBanky.SelectedValue != ((int)TypBanky.ZadnaNeboNeznama).ToString() ? ((int)TypBanky.ZadnaNeboNeznama).ToString() : "");
            ValidationHelper.Initialize(rfvBankaNazev, "valGroup", "Banka");
            ValidationHelper.Initialize(rfvTypBanky, "valGroup", "Typ banky", ((int)TypBanky.ZadnaNeboNeznama).ToString());
            ValidationHelper.Initialize(rfvLimitZavazkuVystavujiciBanky, "valGroup", "Limit závazku vystavující banky", ((int)TypBanky.ZadnaNeboNeznama).ToString());
            ValidationHelper.Initialize(rfvCastkaLimituBankyZeme, "valGroup", "Limit závazku země vystavující banky", ((int)TypBanky.ZadnaNeboNeznama).ToString());
        }

        /// <summary>
        /// Only RBPartner switches to the partner search field and its label. Every other type,
        /// ZadnaNeboNeznama included, shows the bank dropdown and its label instead, so exactly one
        /// of the two pairs is visible.
        /// </summary>
        private void SelectControlsByTypBanky(TypBanky typBanky)
        {
            bool searchButtonFlag;

            if (typBanky == TypBanky.RBPartner)
                searchButtonFlag = true;
            else
                searchButtonFlag = false;

            phBankSearchField.Visible = searchButtonFlag;
            phBankDropDown.Visible = !searchButtonFlag;
            phBankaDropDownLabel.Visible = !searchButtonFlag;
            phBankaSearchFieldLabel.Visible = searchButtonFlag;
        }

        /// <summary>
        /// Each input goes through the inherited SetScreenMode overload. The date pickers are set
        /// here directly and become read-only in every mode other than Edit.
        /// </summary>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            SetScreenMode(ddlTypBanky, screenMode);
            SetScreenMode(txtCastka, screenMode);
            SetScreenMode(ddlMena, screenMode);
            SetScreenMode(txtCustomerRating, screenMode);
            SetScreenMode(ddlLimitZavazkuVystavujiciBanky, screenMode);
            SetScreenMode(txtCastkaLimituBanky, screenMode);
            SetScreenMode(ddlCastkaLimituBankyZeme, screenMode);
            SetScreenMode(txtCastkaLimituBankyZeme, screenMode);
            SetScreenMode(ddlBanka, screenMode);
            SetScreenMode(tbGuaranteePcnt, screenMode);
            SetScreenMode(tbNumberOfGuaranteeAgreement, screenMode);

            dtDatumUzavreniZarucniSmlouvy.ReadOnly = screenMode != KZ_ScreenMode.Edit;
            dtDatumUkonceniZarucniSmlouvy.ReadOnly = screenMode != KZ_ScreenMode.Edit;
            dtPlatnostZarukyDo.ReadOnly = screenMode != KZ_ScreenMode.Edit;

            // The search popup is offered only in Edit mode, so in other modes the partner text
            // boxes can only show the bank that Bind filled in.
            btnVyhledatBanku.Visible = screenMode == KZ_ScreenMode.Edit;
        }

        /// <summary>
        /// The branch reads ddlTypBanky.SelectedValue, not the argument, so the type dropdown must
        /// already hold the wanted selection, and Bind sets it first. CeskaNarodniBanka loads
        /// Ciselnik_Ceske_Banky, RBG loads Ciselnik_Banky_RBG, and any other type empties the list.
        /// </summary>
        private void BindBankaByTypBanky(TypBanky typBanky)
        {
            // int.Parse throws if the type dropdown has no selected value, so this must run only
            // after the type list is bound and a value is selected.
            if (int.Parse(ddlTypBanky.SelectedValue) == (int)TypBanky.CeskaNarodniBanka)
            {
                ddlBanka.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Ceske_Banky>(Db.GetConnectionDB(), CodeLanguage);
                ddlBanka.DataValueField = "Id";
                ddlBanka.DataTextField = "DisplayField";
                ddlBanka.DataBind();
            }
            else if (int.Parse(ddlTypBanky.SelectedValue) == (int)TypBanky.RBG)
            {
                ddlBanka.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Banky_RBG>(Db.GetConnectionDB(), CodeLanguage);
                ddlBanka.DataValueField = "Id";
                ddlBanka.DataTextField = "DisplayField";
                ddlBanka.DataBind();
            }
            else
            {
                // Clearing the items and binding null leaves ddlBanka empty, so GetData then finds
                // no selected bank and VydavajiciBankaId stays null.
                ddlBanka.Items.Clear();
                ddlBanka.DataSource = null;
                ddlBanka.DataBind();
            }
        }

        /// <summary>
        /// The bank list is rebound before the panels are switched, and both calls parse the same
        /// selected value.
        /// </summary>
        protected void ddlTypBanky_onselectedindexchanged(object sender, EventArgs e)
        {
            BindBankaByTypBanky((TypBanky)int.Parse(ddlTypBanky.SelectedValue));
            SelectControlsByTypBanky((TypBanky)int.Parse(ddlTypBanky.SelectedValue));
        }

        /// <summary>
        /// Closes the partner search popup and refreshes UpdatePanel1, so the partial postback
        /// renders the closed popup and the filled text boxes.
        /// </summary>
        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
            // ukryti dialogu
            btnVyhledatBanku.Hide();
            this.UpdatePanel1.Update();

            // Only the first selected partner is used and any others in e.Partneri are ignored. An
            // empty list leaves the text boxes unchanged.
            if (e.Partneri.Count>0)
            {
                var item = e.Partneri[0];
                if (item != null)
                {
                    txtBankaNazev.Text = item.ToString();
                    txtBankaIC.Text = item.IcoRc.ToString();
                    // GetData reads txtBankaId as VydavajiciBankaId when the bank type is
                    // RBPartner.
                    txtBankaId.Text = item.Id.ToString();                    
                }
            }
        }

        /// <summary>
        /// The popup must contain a KZ_Partner_Vyber child with the id KZ_Partner_Vyber1. Its
        /// selection is cleared so that the next search starts empty.
        /// </summary>
        protected void OnCancel_Click(object sender, EventArgs e)
        {
            KZ_Partner_Vyber ctrl = (KZ_Partner_Vyber)btnVyhledatBanku.FindControl("KZ_Partner_Vyber1");
            ctrl.ClearControl();
        }

        /// <summary>
        /// Bank fields are filled only when the entity has a bank type. The type dropdown is set
        /// before BindBankaByTypBanky because that method reads the dropdown, and the bank list is
        /// bound before ddlBanka.SelectedValue is set so that the stored id can match an item.
        /// </summary>
        public override void Bind(BankovniZaruka entity)
        {
            if (entity.TypBankyId != null)
            {
                ddlTypBanky.SelectedValue = entity.TypBankyId.ToString();
                SelectControlsByTypBanky((TypBanky)entity.TypBankyId);
                BindBankaByTypBanky((TypBanky) entity.TypBankyId);

                if (entity.VydavajiciBankaId != null)
                {
                    // An RBPartner bank comes from the partner record (name and IČ) rather than
                    // from a code list, so it goes into the search text boxes instead of the
                    // dropdown.
                    if (entity.TypBankyId == (int) TypBanky.RBPartner)
                    {
                        txtBankaId.Text     = entity.VydavajiciBankaId.ToString();
                        txtBankaNazev.Text  = entity.VydavajiciBankaPartner.NazevPrijmeni;
                        txtBankaIC.Text     = entity.VydavajiciBankaPartner.IcoRc;    
                    }
                    else
                        ddlBanka.SelectedValue = entity.VydavajiciBankaId.ToString();
                }
            }


            if (entity.MenaId != null)
            {
                ddlMena.SelectedValue = entity.MenaId.ToString();
            }

            if (entity.LimitZavazkuVystavujiciBanky != null)
            {
                // The nullable flag is mapped to an Ano/Ne code-list id with Ciselnik_AnoNe.GetId.
                // A null flag leaves the dropdown's current selection in place.
                ddlLimitZavazkuVystavujiciBanky.SelectedValue = Ciselnik_AnoNe.GetId(entity.LimitZavazkuVystavujiciBanky.Value).ToString();
            }
            if (entity.LimitZavazkuZemeVystavujiciBanky != null)
            {
                ddlCastkaLimituBankyZeme.SelectedValue = Ciselnik_AnoNe.GetId(entity.LimitZavazkuZemeVystavujiciBanky.Value).ToString();
            }
            
            // A nullable value with no value prints as an empty string, so amounts that were never
            // set show as blank boxes.
            txtCastka.Text = entity.Castka.ToString();
            txtCustomerRating.Text = entity.CustomerRatingVystavujiciBanky;
            txtCastkaLimituBanky.Text = entity.CastkaLimituVystavujiciBanky.ToString();
            txtCastkaLimituBankyZeme.Text = entity.CastkaLimituZavazkuZemeVystavujiciBanky.ToString();
            
            dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;
            dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;
            dtPlatnostZarukyDo.DateValue = entity.PlatnostZarukyDo;

            tbGuaranteePcnt.Text = entity.GuaranteePcnt.ToString();
            tbNumberOfGuaranteeAgreement.Text = entity.NumberOfGuaranteeAgreement.ToString();
        }

        /// <summary>
        /// Clearing first means that any field the form leaves empty ends up null, instead of
        /// keeping the value the entity had before.
        /// </summary>
        public override void GetData(ref BankovniZaruka entity)
        {
            ClearEntity(ref entity);

            int vybranyTypBanky = (int)Ciselnik_TypBankyHodnota.NENI_ZADANO;

            if (!String.IsNullOrEmpty(ddlTypBanky.SelectedValue))
            {
                vybranyTypBanky = Convert.ToInt32(ddlTypBanky.SelectedValue);
                entity.TypBankyId = Convert.ToInt32(ddlTypBanky.SelectedValue);
            }
            // This uses the type parsed above, so an empty selection reaches the -666 guard.
            // RBPartner takes the bank id from the search text box and every other type takes it
            // from the dropdown.
            if (vybranyTypBanky != (int)TypBanky.RBPartner)
            {
                // A bank id is stored only when a type was chosen, the dropdown has a value, and
                // that value is not the bank code list's NENI_ZADANO entry. For example, RBG with
                // an empty ddlBanka leaves VydavajiciBankaId null from ClearEntity.
                if (vybranyTypBanky != (int)Ciselnik_TypBankyHodnota.NENI_ZADANO && !String.IsNullOrEmpty(ddlBanka.SelectedValue))
                {
                    long vybranaBankaId = Convert.ToInt64(ddlBanka.SelectedValue);
                    if (vybranaBankaId != (long)Ciselnik_VydavajiciBankaHodnota.NENI_ZADANO)
                    {
                        entity.VydavajiciBankaId = Convert.ToInt64(ddlBanka.SelectedValue);
                    }
                }
            }
            else if (txtBankaId.Text != null && txtBankaId.Text != "")
                entity.VydavajiciBankaId = Convert.ToInt64(txtBankaId.Text);

            
            if (ddlMena.SelectedValue != null && ddlMena.SelectedValue != "")
            {
                entity.MenaId = Convert.ToInt32(ddlMena.SelectedValue);
            }

            // The selected Ano/Ne id is turned back into the flag with Ciselnik_AnoNe.GetById, the
            // reverse of the mapping in Bind.
            if (!String.IsNullOrEmpty(ddlLimitZavazkuVystavujiciBanky.SelectedValue))
            {
                entity.LimitZavazkuVystavujiciBanky = Ciselnik_AnoNe.GetById(ddlLimitZavazkuVystavujiciBanky.SelectedValue);
            }


            entity.CastkaLimituVystavujiciBanky = GetNullableDecimalValue(txtCastkaLimituBanky.Text);
            entity.Castka = GetNullableDecimalValue(txtCastka.Text);
            entity.CustomerRatingVystavujiciBanky = txtCustomerRating.Text;

            // ClearEntity does not reset TypZajisteniUI, so this check sees the entity's incoming
            // security type. For Provedene_bankovni_zaruky, where
            // PerformActionAfterControlTypeSelection hides the issuing-country section, both
            // country-limit fields stay null.
            if (entity.TypZajisteniUI != SkupinyZajisteni_Typy.Provedene_bankovni_zaruky)
            {
                if (!String.IsNullOrEmpty(ddlCastkaLimituBankyZeme.SelectedValue))
                {
                    entity.LimitZavazkuZemeVystavujiciBanky = Ciselnik_AnoNe.GetById(ddlCastkaLimituBankyZeme.SelectedValue);
                }

                entity.CastkaLimituZavazkuZemeVystavujiciBanky = GetNullableDecimalValue(txtCastkaLimituBankyZeme.Text);
            }
            entity.DatumUzavreni        = dtDatumUzavreniZarucniSmlouvy.DateValue;
            entity.DatumUkonceni        = dtDatumUkonceniZarucniSmlouvy.DateValue;
            entity.PlatnostZarukyDo     = dtPlatnostZarukyDo.DateValue;

            // Convert.ToDecimal parses with the current culture and throws FormatException on text
            // that is not a number. Empty text leaves the field null, and the same holds for
            // NumberOfGuaranteeAgreement below.
            if (!String.IsNullOrEmpty(tbGuaranteePcnt.Text))
            {
                entity.GuaranteePcnt = Convert.ToDecimal(tbGuaranteePcnt.Text);
            }
            if (!String.IsNullOrEmpty(tbNumberOfGuaranteeAgreement.Text))
            {
                entity.NumberOfGuaranteeAgreement = Convert.ToDecimal(tbNumberOfGuaranteeAgreement.Text);
            }
        }

        /// <summary>
        /// Every field GetData writes is reset here. DrawingLimit, which this control never sets,
        /// keeps its stored value.
        /// </summary>
        private static void ClearEntity(ref BankovniZaruka entity)
        {
            entity.TypBankyId = null;
            entity.VydavajiciBankaId = null;
            entity.MenaId = null;
            entity.LimitZavazkuVystavujiciBanky = null;
            entity.LimitZavazkuZemeVystavujiciBanky = null;
            entity.Castka = null;
            entity.CustomerRatingVystavujiciBanky = null;
            entity.CastkaLimituVystavujiciBanky = null;
            entity.CastkaLimituZavazkuZemeVystavujiciBanky = null;
            entity.DatumUzavreni = null;
            entity.DatumUkonceni = null;
            entity.PlatnostZarukyDo = null;
            entity.GuaranteePcnt = null;
            entity.NumberOfGuaranteeAgreement = null;
}

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override string Subsystem
        {
            get { throw new NotImplementedException(); }
        }


        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// meni zdroje pro dropdownlisty na listu
        /// </summary>
        public override void BindCiselniky()
        {
            ddlMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), CodeLanguage);
            ddlMena.DataValueField = "Id";
            ddlMena.DataTextField = "DisplayField";
            ddlMena.DataBind();

            ddlLimitZavazkuVystavujiciBanky.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNe>(Db.GetConnectionDB(), CodeLanguage);
            ddlLimitZavazkuVystavujiciBanky.DataValueField = "Id";
            ddlLimitZavazkuVystavujiciBanky.DataTextField = "DisplayField";
            ddlLimitZavazkuVystavujiciBanky.DataBind();

            ddlCastkaLimituBankyZeme.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNe>(Db.GetConnectionDB(), CodeLanguage);
            ddlCastkaLimituBankyZeme.DataValueField = "Id";
            ddlCastkaLimituBankyZeme.DataTextField = "DisplayField";
            ddlCastkaLimituBankyZeme.DataBind();
        }

        /// <summary>
        /// Holds the bank type fixed for the chosen security type. Inside this class the name
        /// TypBanky also resolves to the enum, so TypBanky.RBG names an enum member while TypBanky
        /// = ... assigns this property.
        /// </summary>
        protected TypBanky TypBanky { get; set; }

        /// <summary>
        /// Called when a security type is chosen. For example, Prijate_bankovni_zaruky fixes the
        /// type to RBG and shows both sections. It then leaves ddlTypBanky with only the RBG entry,
        /// selects it, and fills ddlBanka from Ciselnik_Banky_RBG.
        /// </summary>
        public void PerformActionAfterControlTypeSelection(SkupinyZajisteni_Typy typ, SkupinyZajisteni skupina)
        {

            switch (typ)
            {
                case SkupinyZajisteni_Typy.Provedene_bankovni_zaruky:
                    TypBanky = TypBanky.CeskaNarodniBanka;
                    phZemeVystavujiciBanky.Visible = false;
                    phBanka.Visible = true;
                    break;
                case SkupinyZajisteni_Typy.Prijate_bankovni_zaruky:
                    TypBanky = TypBanky.RBG;
                    phZemeVystavujiciBanky.Visible = true;
                    phBanka.Visible = true;
                    break;
                // This case sets only phBanka and leaves phZemeVystavujiciBanky as it was.
                case SkupinyZajisteni_Typy.Recolizace_plateb_prostrednictvim_RBCZ:
                    TypBanky = TypBanky.RBPartner;
                    phBanka.Visible = true;
                    break;
                case SkupinyZajisteni_Typy.Cisla_plateb:
                case SkupinyZajisteni_Typy.Zastavni_smlouva:
                case SkupinyZajisteni_Typy.Rucitel:
                case SkupinyZajisteni_Typy.Zastavni_smlouva_na_pohledavky_z_obchodniho_styku:
                case SkupinyZajisteni_Typy.Garance_dle_zakona_166_2015:
                    phZemeVystavujiciBanky.Visible = false;
                    phBanka.Visible = false;
                    TypBanky = TypBanky.ZadnaNeboNeznama;
                    break;
                // Unlisted security types get no fixed bank type and show both sections.
                default:
                    TypBanky = TypBanky.ZadnaNeboNeznama;
                    phZemeVystavujiciBanky.Visible = true;
                    phBanka.Visible = true;
                    break;
            }

            var ciselnik =  ZajisteniBll.GetCiselnikList<Ciselnik_TypBanky>(Db.GetConnectionDB(), CodeLanguage);

            // pokud neni NaN tak vezmu jen jednu polozku 
            if (TypBanky != TypBanky.ZadnaNeboNeznama)
            {
                ddlTypBanky.DataSource = ciselnik.Where(x => x.Id == (int)TypBanky).ToList();
            }
            else
            {
                ddlTypBanky.DataSource = ciselnik;
            }
            ddlTypBanky.DataTextField = "DisplayField";
            ddlTypBanky.DataValueField = "Id";
            ddlTypBanky.DataBind();

            // If the filter matches nothing, the list is empty and the panel and bank-list updates
            // are skipped. Otherwise the first item is selected, which for a fixed type is its
            // only entry.
            if (ddlTypBanky.Items.Count > 0)
            {
                ddlTypBanky.SelectedIndex = 0;
                SelectControlsByTypBanky((TypBanky)int.Parse(ddlTypBanky.SelectedValue));
                BindBankaByTypBanky((TypBanky)int.Parse(ddlTypBanky.SelectedValue));
            }
        }
    }
}
