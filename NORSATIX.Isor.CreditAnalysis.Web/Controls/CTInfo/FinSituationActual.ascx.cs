/*
 * Shows a document's current financial situation as two tabs, a financial data panel and an
 * other-liabilities panel, and fills only the panel that is open. On the first request, Page_Load
 * decides whether the financial data tab exists from the business info's Czkonly flag and FXOnly.
 * It then picks the open tab from the "tab" query-string value, and BindData loads that panel's
 * grids and labels from the BLL classes for IdDocument. The tab links redirect to the same page
 * with a new tab value, so a tab switch arrives as a fresh non-postback request and goes through
 * that path again. The callback handlers bind a detail control for a numeric id that the client
 * sends.
 */
using System;
using System.Collections.Generic;
using DevExpress.Web.ASPxClasses;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;
using log4net;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.CreditAnalysis.Web.Export;
using System.Text;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{

    public partial class FinSituationActual : CTInfoBase
    {
        /// <summary>
        /// Cache for BusinessInfo within one request; if the lookup returns null, the next access
        /// queries again.
        /// </summary>
        private NORSATIX.Isor.CreditTool.DAL.Businessinfo bi;
        public NORSATIX.Isor.CreditTool.DAL.Businessinfo BusinessInfo
        {
            get
            {
                if (bi == null)
                    bi = BusinessInfoBll.GetByDocumentId(this.IdDocument);
                return bi;
            }
        }

        /// <summary>
        /// Nullable so that a cached false can be told apart from "not queried yet"; once set,
        /// FXOnly does not query again during the request.
        /// </summary>
        private bool? fxo;
        public bool FXOnly
        {
            get
            {
                if (fxo == null)
                    fxo = LimitsCalculationBll.IsOnlyFXlimit(this.IdDocument);
                return fxo.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Captions are set by column index, so reordering or inserting grid columns in the markup
        /// means changing these indexes too.
        /// </summary>
        public override void LoadResources()
        {
            //Resources
            SetTitle(GetLocalizedString("FinSituationActual_Title"));

            //tousky
            lbFinancniUdaje.Text = GetLocalizedString("FinSituationActual_lbFinancniUdaje");
            lbJineZavazky.Text = GetLocalizedString("FinSituationActual_lbJineZavazky");

            lblLeasTitle.Text = GetLocalizedString("FinSituationActual_lblLeasTitle");
            gvLeas.Columns[0].Caption = GetLocalizedString("FinSituationActual_gvLeas_LeasingovaSpol");
            gvLeas.Columns[1].Caption = GetLocalizedString("FinSituationActual_gvLeas_IcRc");
            gvLeas.Columns[2].Caption = GetLocalizedString("FinSituationActual_gvLeas_Predmet");
            gvLeas.Columns[3].Caption = GetLocalizedString("FinSituationActual_gvLeas_DatumPorizeni");
            gvLeas.Columns[4].Caption = GetLocalizedString("FinSituationActual_gvLeas_Mena");
            gvLeas.Columns[5].Caption = GetLocalizedString("FinSituationActual_gvLeas_PuvodniVyse");
            gvLeas.Columns[6].Caption = GetLocalizedString("FinSituationActual_gvLeas_KonecnaSpl");
            gvLeas.Columns[7].Caption = GetLocalizedString("FinSituationActual_gvLeas_SplatnostAktRok");
            gvLeas.Columns[8].Caption = GetLocalizedString("FinSituationActual_gvLeas_SplatnostNaslRok");
            gvLeas.Columns[9].Caption = GetLocalizedString("FinSituationActual_gvLeas_SplatnostDalsiRoky");
            gvLeas.Columns[10].Caption = GetLocalizedString("FinSituationActual_gvLeas_Zajisteni");

            lblPoskytnuteZarukyTitle.Text = GetLocalizedString("FinSituationActual_lblPoskytnuteZarukyTitle");
            lblPrijateZarukyTitle.Text = GetLocalizedString("FinSituationActual_lblPrijateZarukyTitle");
            // The received and provided guarantee grids share the captions for columns 1 and 3–7,
            // while columns 0 and 2 get grid-specific texts below.
            gvPrijateZaruky.Columns[1].Caption = gvPoskytnuteZaruky.Columns[1].Caption = GetLocalizedString("FinSituationActual_gvZaruky_IcRcRucitelRuceny");
            gvPrijateZaruky.Columns[3].Caption = gvPoskytnuteZaruky.Columns[3].Caption = GetLocalizedString("FinSituationActual_gvZaruky_IcoRcVeritelBeneficient");
            gvPrijateZaruky.Columns[4].Caption = gvPoskytnuteZaruky.Columns[4].Caption = GetLocalizedString("FinSituationActual_gvZaruky_Mena");
            gvPrijateZaruky.Columns[5].Caption = gvPoskytnuteZaruky.Columns[5].Caption = GetLocalizedString("FinSituationActual_gvZaruky_Castka");
            gvPrijateZaruky.Columns[6].Caption = gvPoskytnuteZaruky.Columns[6].Caption = GetLocalizedString("FinSituationActual_gvZaruky_PlatnostDo");
            gvPrijateZaruky.Columns[7].Caption = gvPoskytnuteZaruky.Columns[7].Caption = GetLocalizedString("FinSituationActual_gvZaruky_Komentar");

            gvPrijateZaruky.Columns[0].Caption = GetLocalizedString("FinSituationActual_gvPrijateZaruky_NazevRucitelRuceny");
            gvPrijateZaruky.Columns[2].Caption = GetLocalizedString("FinSituationActual_gvPrijateZaruky_NazevVeritelBeneficient");
            gvPoskytnuteZaruky.Columns[0].Caption = GetLocalizedString("FinSituationActual_gvPoskytnuteZaruky_NazevRucitelRuceny");
            gvPoskytnuteZaruky.Columns[2].Caption = GetLocalizedString("FinSituationActual_gvPoskytnuteZaruky_NazevVeritelBeneficient");

            lblZavPoSplKeStTitle.Text = GetLocalizedString("FinSituationActual_lblZavPoSplKeStTitle");
            gvZavPoSplKeSt.Columns[0].Caption = GetLocalizedString("FinSituationActual_gvZavPoSplKeSt_Instituce");
            gvZavPoSplKeSt.Columns[1].Caption = GetLocalizedString("FinSituationActual_gvZavPoSplKeSt_Komentar");

            lblZavNeuvedVRozvTitle.Text = GetLocalizedString("FinSituationActual_lblZavNeuvedVRozvTitle");
            gvZavNeuvedVRozv.Columns[0].Caption = GetLocalizedString("FinSituationActual_gvZavNeuvedVRozv_Protistrana");
            gvZavNeuvedVRozv.Columns[1].Caption = GetLocalizedString("FinSituationActual_gvZavNeuvedVRozv_IcRc");
            gvZavNeuvedVRozv.Columns[2].Caption = GetLocalizedString("FinSituationActual_gvZavNeuvedVRozv_Mena");
            gvZavNeuvedVRozv.Columns[3].Caption = GetLocalizedString("FinSituationActual_gvZavNeuvedVRozv_Castka");
            gvZavNeuvedVRozv.Columns[4].Caption = GetLocalizedString("FinSituationActual_gvZavNeuvedVRozv_Komentar");

            lblStrukturaPrijmuTitle.Text = GetLocalizedString("FinSituationActual_lblStrukturaPrijmuTitle");
            gvFxEntry.Columns[0].Caption = GetLocalizedString("FinSituationActual_gvFxEntry_Currencycode");
            gvFxEntry.Columns[1].Caption = GetLocalizedString("FinSituationActual_gvFxEntry_Price");
            gvFxEntry.Columns[2].Caption = GetLocalizedString("FinSituationActual_gvFxEntry_Commentary");

            lblStrukturaVydajuTitle.Text = GetLocalizedString("FinSituationActual_lblStrukturaVydajuTitle");
            gvFxExpense.Columns[0].Caption = GetLocalizedString("FinSituationActual_gvFxExpense_Currencycode");
            gvFxExpense.Columns[1].Caption = GetLocalizedString("FinSituationActual_gvFxExpense_Price");
            gvFxExpense.Columns[2].Caption = GetLocalizedString("FinSituationActual_gvFxExpense_Commentary");

            lblHedgingTitle.Text = GetLocalizedString("FinSituationActual_lblHedgingTitle");
            gvHedging.Columns[0].Caption = GetLocalizedString("FinSituationActual_gvHedging_Currencycode");
            gvHedging.Columns[1].Caption = GetLocalizedString("FinSituationActual_gvHedging_Price");
            gvHedging.Columns[2].Caption = GetLocalizedString("FinSituationActual_gvHedging_Ending");
            gvHedging.Columns[3].Caption = GetLocalizedString("FinSituationActual_gvHedging_Commentary");

            lblOtevrenaPoziceTitle.Text = GetLocalizedString("FinSituationActual_lblOtevrenaPoziceTitle");

            lblKurzoveZiskyTitle.Text = GetLocalizedString("FinSituationActual_lblKurzoveZiskyTitle");
            lblKurzoveZtratyTitle.Text = GetLocalizedString("FinSituationActual_lblKurzoveZtratyTitle");
            lblZiskyObdobi.Text = lblZtratyObdobi.Text = GetLocalizedString("FinSituationActual_lblObdobi");
            lblZiskyRealizovane.Text = lblZtratyRealizovane.Text = GetLocalizedString("FinSituationActual_lblRealizovane");
            lblZiskyNerealizovane.Text = lblZtratyNerealizovane.Text = GetLocalizedString("FinSituationActual_lblNerealizovane");
            lblZiskyAktualniObdobi.Text = lblZtratyAktualniObdobi.Text = GetLocalizedString("FinSituationActual_lblAktualniObdobi");
            lblZiskyMinuleObdobi.Text = lblZtratyMinuleObdobi.Text = GetLocalizedString("FinSituationActual_lblMinuleObdobi");


            lblRozclVysledovkyIVTitle.Text = GetLocalizedString("FinSituationActual_lblRozclVysledovkyIVTitle");
            lblRozclVysledovkyGTitle.Text = GetLocalizedString("FinSituationActual_lblRozclVysledovkyGTitle");
            lblRozclVysledovkyHTitle.Text = GetLocalizedString("FinSituationActual_lblRozclVysledovkyHTitle");
            lblRozclVysledovkyB2Title.Text = GetLocalizedString("FinSituationActual_lblRozclVysledovkyB2Title");
            // One chained assignment gives the same caption to column N of the B2, IV and H grids
            // and to the matching header label of the G table.
            gvRozclVysledovkyB2.Columns[0].Caption = gvRozclVysledovkyIV.Columns[0].Caption = gvRozclVysledovkyH.Columns[0].Caption = lblVysledovkaGPolozka.Text = GetLocalizedString("FinSituationActual_gvRozclVysledovky_NazevPolozky");
            gvRozclVysledovkyB2.Columns[1].Caption = gvRozclVysledovkyIV.Columns[1].Caption = gvRozclVysledovkyH.Columns[1].Caption = lblVysledovkaGKeKonciRoku.Text = GetLocalizedString("FinSituationActual_gvRozclVysledovky_KeKonciRoku");
            gvRozclVysledovkyB2.Columns[2].Caption = gvRozclVysledovkyIV.Columns[2].Caption = gvRozclVysledovkyH.Columns[2].Caption = lblVysledovkaGKDatuVykazu.Text = GetLocalizedString("FinSituationActual_gvRozclVysledovky_KDatu");

            lblVysledovkaGTvorbaRezerv.Text = GetLocalizedString("FinSituationActual_lblVysledovkaGTvorbaRezerv");
            lblVysledovkaGRozpousteniRezerv.Text = GetLocalizedString("FinSituationActual_lblVysledovkaGRozpousteniRezerv");
            lblVysledovkaGTvorbaOpravnych.Text = GetLocalizedString("FinSituationActual_lblVysledovkaGTvorbaOpravnych");
            lblVysledovkaGRozpousteniOpravnych.Text = GetLocalizedString("FinSituationActual_lblVysledovkaGRozpousteniOpravnych");

            // Every grid on both panels shows the same localized text when it has no rows.
            gvLeas.SettingsText.EmptyDataRow = gvPoskytnuteZaruky.SettingsText.EmptyDataRow = gvPrijateZaruky.SettingsText.EmptyDataRow = gvRozclVysledovkyH.SettingsText.EmptyDataRow
            = gvRozclVysledovkyIV.SettingsText.EmptyDataRow = gvRozclVysledovkyB2.SettingsText.EmptyDataRow = gvZavNeuvedVRozv.SettingsText.EmptyDataRow = gvZavPoSplKeSt.SettingsText.EmptyDataRow
            = gvFxEntry.SettingsText.EmptyDataRow = gvFxExpense.SettingsText.EmptyDataRow = gvHedging.SettingsText.EmptyDataRow = GetLocalizedString("GridView_EmtpyDataRow");

            // The base implementation runs after this control's own texts are set.
            base.LoadResources();
        }

        /// <summary>
        /// All setup runs only on the first request; a postback does not reselect a tab or rebind
        /// data.
        /// </summary>
        public void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The tab starts hidden and stays hidden when no business info exists for the
                // document.
                tabFinancniUdaje.Visible = false;
                //Nezobrazujem Financni udaje ak je check CZK only zaskrtnuty
                if (this.BusinessInfo != null)
                {
                    // The tab is hidden only when Czkonly is true and FXOnly is also true; for
                    // example, Czkonly = true with FXOnly = false still shows it.
                    if (!BusinessInfo.Czkonly.GetValueOrDefault() || !FXOnly)
                    {
                        tabFinancniUdaje.Visible = true;
                    }

                }

                // "dfu" opens the financial data tab only when that tab is visible; any other
                // value, a missing value, or "dfu" with the tab hidden opens the other-liabilities
                // tab.
                string tab = Request.QueryString["tab"];
                if ((tabFinancniUdaje.Visible) && (tab == "dfu"))
                {
                    this.SelectTab(tabFinancniUdaje);
                }
                else
                {
                    this.SelectTab(tabJineZavazky);
                }

                // Must follow SelectTab, because BindData reads the panel visibility that
                // SelectTab sets.
                BindData();
            }
        }

        /// <summary>
        /// Exactly one loader runs, chosen by which panel SelectTab made visible.
        /// </summary>
        public void BindData()
        {
            if (panFinancniUdaje.Visible)
                LoadFinancniUdaje();
            else
                LoadJineZavazky();
        }

        /// <summary>
        /// Each grid section shows its image only when its list is empty. The sale-and-leaseback
        /// block follows the rules commented below.
        /// </summary>
        protected void LoadJineZavazky()
        {
            phZpetnyLeasing.Visible = false;
            // Stays null unless the stored flag is exactly "Y" or "N"; with null, the Yes/No label
            // is left untouched.
            bool? zpetnyLeasing = null;

            NORSATIX.Isor.CreditTool.DAL.ZadZpetnyLeasing rslt = ZadZpetnyLeasingBll.GetZpetnyLeasing(this.IdDocument);
            if (rslt != null)
            {
                if (rslt.ZpetnyLeas == "Y")
                {
                    zpetnyLeasing = true;
                }
                else if (rslt.ZpetnyLeas == "N")
                {
                    zpetnyLeasing = false;
                }

                mbZpetnyLeasingKomentar.Text = rslt.Komentar;
                imgZpetnyLeasing.Visible = false;
                // The placeholder and the comment-missing image can appear only when the flag is
                // "Y". With "N" or another value, the image stays hidden even if the comment is
                // empty.
                if (zpetnyLeasing.GetValueOrDefault())
                {
                    phZpetnyLeasing.Visible = true;
                    if (string.IsNullOrEmpty(rslt.Komentar))
                    {
                        imgZpetnyLeasing.Visible = true;
                    }
                }

                if (zpetnyLeasing.HasValue)
                {
                    lblZpetnyLeasingValue.Text = zpetnyLeasing.GetValueOrDefault() ? GetLocalizedString("YES") : GetLocalizedString("NO");
                }
            }
            else
            {
                // No record at all for the document shows the image, and the placeholder stays
                // hidden.
                imgZpetnyLeasing.Visible = true;
            }

            List<ZadLea> rsltLea = ZadLeaBll.GetByIdDocument(this.IdDocument);
            // Rows of the leasing grid are keyed by IdZadLeas.
            gvLeas.KeyFieldName = "IdZadLeas";
            gvLeas.DataSource = rsltLea;
            gvLeas.DataBind();
            imgLeas.Visible = rsltLea.Count == 0;

            // The "In" list fills gvPrijateZaruky and the "Out" list fills gvPoskytnuteZaruky.
            List<ZadZaruky> rsltIn = ZadZarukyBll.GetZaruky(this.IdDocument, "In");
            gvPrijateZaruky.DataSource = rsltIn;
            gvPrijateZaruky.DataBind();
            imgPrijateZaruky.Visible = rsltIn.Count == 0;

            List<ZadZaruky> rsltOut = ZadZarukyBll.GetZaruky(this.IdDocument, "Out");
            gvPoskytnuteZaruky.DataSource = rsltOut;
            gvPoskytnuteZaruky.DataBind();
            imgPoskytnuteZaruky.Visible = rsltOut.Count == 0;

            List<ZadZavPoSplKeSt> rsltZadZavPoSplKeSt = ZadZavPoSplKeStBll.GetByIdDocument(this.IdDocument);
            gvZavPoSplKeSt.DataSource = rsltZadZavPoSplKeSt;
            gvZavPoSplKeSt.DataBind();
            imgZavPoSplKeSt.Visible = rsltZadZavPoSplKeSt.Count == 0;

            List<ZadZavNeuvedVRozv> rsltZadZavNeuvedVRozv = ZadZavNeuvedVRozvBll.GetByIdDocument(this.IdDocument);
            gvZavNeuvedVRozv.DataSource = rsltZadZavNeuvedVRozv;
            gvZavNeuvedVRozv.DataBind();
            imgZavNeuvedVRozv.Visible = rsltZadZavNeuvedVRozv.Count == 0;
        }

        /// <summary>
        /// Three independent sections are switched by two flags. The FX panel depends on cz, the
        /// Rozcl panel on FXOnly, and the Kurz panel needs both to be false. For example, cz = true
        /// with FXOnly = false shows only panRozcl.
        /// </summary>
        protected void LoadFinancniUdaje()
        {
            // A missing business info counts as Czkonly = false, so the FX panel is shown.
            bool cz = false;
            if (this.BusinessInfo != null)
            {
                cz = BusinessInfo.Czkonly.GetValueOrDefault();
            }

            if (!cz)
            {
                panFX.Visible = true;
                List<Fxoperation> fxEntry = FXOperationBll.GetEntryOperationByDocumentId(this.IdDocument);
                gvFxEntry.DataSource = fxEntry;
                gvFxEntry.DataBind();
                imgStrukturaPrijmu.Visible = fxEntry.Count == 0;
                List<Fxoperation> fxExpense = FXOperationBll.GetExpenseOperationByDocumentId(this.IdDocument);
                gvFxExpense.DataSource = fxExpense;
                gvFxExpense.DataBind();
                imgStrukturaVydaju.Visible = fxExpense.Count == 0;
                List<Hedging> hedging = HedgingBll.GetByDocumentId(this.IdDocument);
                gvHedging.DataSource = hedging;
                gvHedging.DataBind();
                imgHedging.Visible = hedging.Count == 0;
                // The image is shown when there is no comment record or when its KomentarFxRiziko
                // is null or empty.
                var komFxRz = ZadFxKomentarBll.GetFxKomentar(this.IdDocument);
                if (komFxRz != null)
                {
                    this.tbOtevrenaPozice.Text = komFxRz.KomentarFxRiziko;
                    if (string.IsNullOrEmpty(komFxRz.KomentarFxRiziko))
                        imgOtevrenaPozice.Visible = true;
                    else
                        imgOtevrenaPozice.Visible = false;
                }
                else
                    imgOtevrenaPozice.Visible = true;
            }
            else
            {
                panFX.Visible = false;
            }

            if (!FXOnly)
            {
                panRozcl.Visible = true;
                // The same BLL call is filtered by a section code per grid: "IV", "H" and "B2".
                List<ZadRozclVysledovky> rsltIV = ZadRozclVysledovkyBll.GetRozclVysledovky(this.IdDocument, "IV");
                gvRozclVysledovkyIV.DataSource = rsltIV;
                gvRozclVysledovkyIV.DataBind();
                imgRozclVysledovkyIV.Visible = rsltIV.Count == 0;

                List<ZadRozclVysledovky> rsltH = ZadRozclVysledovkyBll.GetRozclVysledovky(this.IdDocument, "H");
                gvRozclVysledovkyH.DataSource = rsltH;
                gvRozclVysledovkyH.DataBind();
                imgRozclVysledovkyH.Visible = rsltH.Count == 0;

                List<ZadRozclVysledovky> rsltB2 = ZadRozclVysledovkyBll.GetRozclVysledovky(this.IdDocument, "B2");
                gvRozclVysledovkyB2.DataSource = rsltB2;
                gvRozclVysledovkyB2.DataBind();
                imgRozclVysledovkyB2.Visible = rsltB2.Count == 0;

                // The G table is a single record rendered into fixed labels through GetString;
                // when it is absent, only the image is shown and the labels keep their markup
                // values.
                ZadVyslPolozkyG rsltPolG = ZadVyslPolozkyGBll.GetVyslPolozkyG(this.IdDocument);
                if (rsltPolG != null)
                {
                    lblVysledovkaGRozpousteniOp.Text = rsltPolG.RozpousteniOp.GetString();
                    lblVysledovkaGRozpousteniOpKDatu.Text = rsltPolG.RozpousteniOpKDatu.GetString();
                    lblVysledovkaGRozpousteniRezervKDatu.Text = rsltPolG.RozpousteniRezervKDatu.GetString();
                    lblVysledovkaGRozpusteniRezervValue.Text = rsltPolG.RozpusteniRezerv.GetString();
                    lblVysledovkaGTvorbaOp.Text = rsltPolG.TvorbaOp.GetString();
                    lblVysledovkaGTvorbaOpKDatu.Text = rsltPolG.TvorbaOpKDatu.GetString();
                    lblVysledovkaGTvorbaRezervKDatu.Text = rsltPolG.TvorbaRezervKDatu.GetString();
                    lblVysledovkaGTvorbaRezervValue.Text = rsltPolG.TvorbaRezerv.GetString();
                    imgRozclVysledovkyG.Visible = false;
                }
                else
                {
                    imgRozclVysledovkyG.Visible = true;
                }
            }
            else
            {
                panRozcl.Visible = false;
            }
            if (!FXOnly && !cz)
            {
                panKurz.Visible = true;
                // Code "G" fills the Zisky labels and code "L" fills the Ztraty labels. Each has
                // its own image for a missing record.
                ZadFxKurzRozdily rsltKurzG = ZadFxKurzRozdilyBll.GetFxKurzRozdily(this.IdDocument, "G");
                if (rsltKurzG != null)
                {
                    lblZiskyAktObdNerealizovane.Text = rsltKurzG.AktObdNerealizovane.GetString();
                    lblZiskyAktObdRealizovane.Text = rsltKurzG.AktObdRealizovane.GetString();
                    lblZiskyMinObdNerealizovane.Text = rsltKurzG.MinObdNerealizovane.GetString();
                    lblZiskyMinObdRealizovane.Text = rsltKurzG.MinObdRealizovane.GetString();
                    imgKurzoveZisky.Visible = false;
                }
                else
                {
                    imgKurzoveZisky.Visible = true;
                }

                ZadFxKurzRozdily rsltKurzL = ZadFxKurzRozdilyBll.GetFxKurzRozdily(this.IdDocument, "L");
                if (rsltKurzL != null)
                {
                    lblZtratyAktObdNerealizovane.Text = rsltKurzL.AktObdNerealizovane.GetString();
                    lblZtratyAktObdRealizovane.Text = rsltKurzL.AktObdRealizovane.GetString();
                    lblZtratyMinObdNerealizovane.Text = rsltKurzL.MinObdNerealizovane.GetString();
                    lblZtratyMinObdRealizovane.Text = rsltKurzL.MinObdRealizovane.GetString();
                    imgKurzoveZtraty.Visible = false;
                }
                else
                {
                    imgKurzoveZtraty.Visible = true;
                }
            }
            else
            {
                panKurz.Visible = false;
            }
        }

        /// <summary>
        /// Switching tabs is done by a redirect rather than by toggling panels in place, so
        /// Page_Load's first-request path binds the new tab.
        /// </summary>
        protected void lbFinancniUdaje_Click(object sender, EventArgs e)
        {
            // Passing false does not end the response immediately, so the rest of the page
            // lifecycle still runs before the redirect reaches the client.
            Response.Redirect(GetUrl("dfu"), false);
        }

        protected void lbJineZavazky_Click(object sender, EventArgs e)
        {
            Response.Redirect(GetUrl("jz"), false);
        }

        /// <summary>
        /// Builds the page URL from the application path, the current IdDocument and the tab code.
        /// For example, a tab value of "jz" yields
        /// "...FinSituationActual.aspx?IdDocument=&lt;id&gt;&amp;tab=jz".
        /// </summary>
        private string GetUrl(string tab)
        {
            return
              string.Format("{0}app/CreditAnalysis/CTInfo/FinSituationActual.aspx?IdDocument={1}&tab={2}", cz.belletix.isor.Utils.Util.AppPathWithSlash(), IdDocument, tab);
        }

        /// <summary>
        /// Sets the selected CSS class and visibility together for both tabs. Passing a control
        /// that is neither tab leaves both panels hidden.
        /// </summary>
        public void SelectTab(System.Web.UI.HtmlControls.HtmlGenericControl tab)
        {
            tabFinancniUdaje.Attributes["class"] = "ca-tab" + (tab == tabFinancniUdaje ? " ca-tab-selected" : "");
            tabJineZavazky.Attributes["class"] = "ca-tab" + (tab == tabJineZavazky ? " ca-tab-selected" : "");
            panFinancniUdaje.Visible = (tab == tabFinancniUdaje);
            panJineZavazky.Visible = (tab == tabJineZavazky);
        }

        /// <summary>
        /// A parameter that is empty or not a valid long is ignored, and the detail control is not
        /// bound.
        /// </summary>
        protected void cbpFxoperation_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
            {
                ucFxoperation.Bind(id);
            }
        }

        /// <summary>
        /// Same parsing rule as the other callbacks; a valid id binds ucHedging.
        /// </summary>
        protected void cbpHedging_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
            {
                ucHedging.Bind(id);
            }
        }

        /// <summary>
        /// Binds the leasing detail control for the id sent by the client; invalid parameters are
        /// ignored.
        /// </summary>
        protected void cbpLeas_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
            {
                ucLeas.Bind(id);
            }
        }

        /// <summary>
        /// Binds ucZaruky for a parsed id; non-numeric parameters leave it unbound.
        /// </summary>
        protected void cbpZaruky_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
            {
                ucZaruky.Bind(id);
            }
        }

        /// <summary>
        /// Binds ucZavPoSplKeSt for a parsed id; non-numeric parameters leave it unbound.
        /// </summary>
        protected void cbpZavPoSplKeSt_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
            {
                ucZavPoSplKeSt.Bind(id);
            }
        }

        /// <summary>
        /// Binds ucZavNeuvedVRozv for a parsed id; non-numeric parameters leave it unbound.
        /// </summary>
        protected void cbpZavNeuvedVRozv_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
            {
                ucZavNeuvedVRozv.Bind(id);
            }
        }

        /// <summary>
        /// Binds ucRozclVysledovky for a parsed id; non-numeric parameters leave it unbound.
        /// </summary>
        protected void cbpRozclVysledovky_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
            {
                ucRozclVysledovky.Bind(id);
            }
        }
    }
}
