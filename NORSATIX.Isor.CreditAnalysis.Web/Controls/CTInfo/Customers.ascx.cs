/*
 * Renders the customer-related sections of a credit document for the document given by IdDocument:
 * main customers, main debtors, a customer repayment schedule, custom production and a
 * receivables-structure table. LoadResources fills the labels and grid column captions from
 * localized strings. On the first request, Page_Load hides four of the sections when IsOnlyFXLimit
 * is set and then calls BindData. BindData loads each section through its Bll class and switches
 * an image on whenever a section has nothing to show. Four callback handlers turn a numeric
 * callback parameter into a Bind call on a detail user control, and GetFrekvenceSpl turns a code
 * book id into that entry's name.
 */
using DevExpress.Web.ASPxCallbackPanel;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.CreditAnalysis.Web.Export;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public partial class Customers : CTInfoBase
    {
        #region Methods

        /// <summary>
        /// Captions are set by column position, not by field name, so the column order in the
        /// markup has to match these indexes.
        /// </summary>
        public override void LoadResources()
        {
            // page title
            this.SetTitle(GetLocalizedString("Customers_Title"));

            // grids set default row
            gvHlavniOdberatele.SettingsText.EmptyDataRow =
            gvZakazkovaVyroba.SettingsText.EmptyDataRow =
            gvHlavniDluznici.SettingsText.EmptyDataRow =
            gvSplKalOdb.SettingsText.EmptyDataRow =
            GetLocalizedString("GridView_EmtpyDataRow");

            // grid hlavni odberatele
            lblHlavniOdberateleTitle.Text = GetLocalizedString("Customers_lblHlavniOdberateleTitle");
            // Moving, inserting or removing a column in gvHlavniOdberatele shifts every caption
            // after it onto the wrong column.
            gvHlavniOdberatele.Columns[0].Caption = GetLocalizedString("Customers_gvHlavniOdberatele_Nazev");
            gvHlavniOdberatele.Columns[1].Caption = GetLocalizedString("Customers_gvHlavniOdberatele_IcRc");
            gvHlavniOdberatele.Columns[2].Caption = GetLocalizedString("Customers_gvHlavniOdberatele_Trzby");
            gvHlavniOdberatele.Columns[3].Caption = GetLocalizedString("Customers_gvHlavniOdberatele_Podil");
            gvHlavniOdberatele.Columns[4].Caption = GetLocalizedString("Customers_gvHlavniOdberatele_Splatnost");
            gvHlavniOdberatele.Columns[5].Caption = GetLocalizedString("Customers_gvHlavniOdberatele_Mena");
            gvHlavniOdberatele.Columns[6].Caption = GetLocalizedString("Customers_gvHlavniOdberatele_Komodita");
            gvHlavniOdberatele.Columns[7].Caption = GetLocalizedString("Customers_gvHlavniOdberatele_Komentar");

            // zakazkova vyroba
            lblZakazkovaVyroba.Text = GetLocalizedString("Customers_lblZakazkovaVyroba");
            lblJednaSeOZakazkovouVyrobu.Text = GetLocalizedString("Customers_lblJednaSeOZakazkovouVyrobu");

            // grid zakazkova vyroba
            gvZakazkovaVyroba.Columns[0].Caption = GetLocalizedString("Customers_gvZakazkovaVyroba_Objednatel");
            gvZakazkovaVyroba.Columns[1].Caption = GetLocalizedString("Customers_gvZakazkovaVyroba_IcRc");
            gvZakazkovaVyroba.Columns[2].Caption = GetLocalizedString("Customers_gvZakazkovaVyroba_NazevZakazky");
            gvZakazkovaVyroba.Columns[3].Caption = GetLocalizedString("Customers_gvZakazkovaVyroba_Cena");
            gvZakazkovaVyroba.Columns[4].Caption = GetLocalizedString("Customers_gvZakazkovaVyroba_DatumPodpisu");
            gvZakazkovaVyroba.Columns[5].Caption = GetLocalizedString("Customers_gvZakazkovaVyroba_DatumRealizace");
            // Column 6 must be a GridViewBandColumn with at least three child columns. The `as`
            // cast gives null for any other column type, and the next line would then throw a
            // NullReferenceException.
            var gbc = gvZakazkovaVyroba.Columns[6] as GridViewBandColumn;
            gbc.Columns[0].Caption = GetLocalizedString("Customers_gvZakazkovaVyroba_FakturaceAkt");
            gbc.Columns[1].Caption = GetLocalizedString("Customers_gvZakazkovaVyroba_FakturacePristiRok");
            gbc.Columns[2].Caption = GetLocalizedString("Customers_gvZakazkovaVyroba_FakturaceVDalsichLetech");

            // grid hlavni dluznici
            lblHlavniDluzniciTitle.Text = GetLocalizedString("Customers_lblHlavniDluzniciTitle");
            gvHlavniDluznici.Columns[0].Caption = GetLocalizedString("Customers_gvHlavniDluznici_Nazev");
            gvHlavniDluznici.Columns[1].Caption = GetLocalizedString("Customers_gvHlavniDluznici_IcRc");
            gvHlavniDluznici.Columns[2].Caption = GetLocalizedString("Customers_gvHlavniDluznici_DnyPoSpl");
            gvHlavniDluznici.Columns[3].Caption = GetLocalizedString("Customers_gvHlavniDluznici_Castka");
            gvHlavniDluznici.Columns[4].Caption = GetLocalizedString("Customers_gvHlavniDluznici_Komentar");

            // grid splatkovy
            lblSplKalOdbTitle.Text = GetLocalizedString("Customers_lblSplKalOdbTitle");
            gvSplKalOdb.Columns[0].Caption = GetLocalizedString("Customers_gvSplKalOdb_Komu");
            gvSplKalOdb.Columns[1].Caption = GetLocalizedString("Customers_gvSplKalOdb_IcRc");
            gvSplKalOdb.Columns[2].Caption = GetLocalizedString("Customers_gvSplKalOdb_Zustatek");
            gvSplKalOdb.Columns[3].Caption = GetLocalizedString("Customers_gvSplKalOdb_Splatka");
            gvSplKalOdb.Columns[4].Caption = GetLocalizedString("Customers_gvSplKalOdb_FrekvenceSpl");
            gvSplKalOdb.Columns[5].Caption = GetLocalizedString("Customers_gvSplKalOdb_Splatnost");
            gvSplKalOdb.Columns[6].Caption = GetLocalizedString("Customers_gvSplKalOdb_Sazba");
            gvSplKalOdb.Columns[7].Caption = GetLocalizedString("Customers_gvSplKalOdb_Komentar");
            gvSplKalOdb.Columns[8].Caption = GetLocalizedString("Customers_gvSplKalOdb_Zajisteni");

            // grid struktura pohledavek
            lblStrukturaPohledavekTitle.Text = GetLocalizedString("Customers_lblStrukturaPohledavekTitle");
            lblAktualniObdobi.Text = GetLocalizedString("Customers_lblAktualniObdobi");
            lblDo180Dni.Text = GetLocalizedString("Customers_lblDo180Dni");
            lblDo30Dni.Text = GetLocalizedString("Customers_lblDo30Dni");
            lblDo360Dni.Text = GetLocalizedString("Customers_lblDo360Dni");
            lblDo90Dni.Text = GetLocalizedString("Customers_lblDo90Dni");
            lblNad360Dni.Text = GetLocalizedString("Customers_lblNad360Dni");
            lblOpravenePolozky.Text = GetLocalizedString("Customers_lblOpravenePolozky");
            lblPodil1.Text = GetLocalizedString("Customers_lblPodil1");
            lblPodil2.Text = GetLocalizedString("Customers_lblPodil2");
            lblPohledavkyDoSplatnosti.Text = GetLocalizedString("Customers_lblPohledavkyDoSplatnosti");
            lblPohledavkyNad90Dni.Text = GetLocalizedString("Customers_lblPohledavkyNad90Dni");
            lblPohledavkyPoSplatnosti.Text = GetLocalizedString("Customers_lblPohledavkyPoSplatnosti");
            lblPohledavkyZObchStyku.Text = GetLocalizedString("Customers_lblPohledavkyZObchStyku");
            lblPoskytnuteZalohy.Text = GetLocalizedString("Customers_lblPoskytnuteZalohy");
            lblPosledniUkonceneObdobi.Text = GetLocalizedString("Customers_lblPosledniUkonceneObdobi");

            // The base implementation runs only after this control's own labels and captions are
            // set.
            base.LoadResources();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Hiding and binding happen only on the initial GET. Postbacks and the callback
            // handlers below do not run either step again.
            if (!IsPostBack)
            {
                // BindData checks the same flag and skips loading these four sections. With the
                // flag set, only the receivables structure is loaded and shown.
                if (IsOnlyFXLimit)
                {
                    panHlavniOdberatele.Visible = false;    // grid hlavni odberatele
                    panSplKalOdb.Visible = false;           // grid splatkovy kalendar
                    panZakazkovaVyroba.Visible = false;     // panel zakazkova vyroba
                    panHlavniDluznici.Visible = false;      // panel hlavni dluznici
                }

                BindData();
            }
        }

        protected void BindData()
        {
            // Everything up to the receivables structure belongs to the sections that Page_Load
            // hides when IsOnlyFXLimit is true.
            if (!IsOnlyFXLimit)
            {
                // grid hlavni odberatele
                var zol = ZadOdberatelBll.GetByIdDocument(IdDocument);  // load data
                // KeyFieldName names the property that identifies a row, and it is set before
                // DataBind.
                gvHlavniOdberatele.KeyFieldName = "IdZadOdberatel";
                gvHlavniOdberatele.DataSource = zol;
                gvHlavniOdberatele.DataBind();

                // The image marks an empty section: it is shown exactly when the document has no
                // rows for this grid.
                imgHlavniOdberatele.Visible = zol.Count == 0;

                // Missing values count as zero. For example, Trzby values 100, null and 250 give a
                // total of 350, and Podil values 40 and 35 give 75. Both totals are written out as
                // plain integers without formatting.
                long sumTrzby = 0; int sumPodil = 0;
                foreach (var item in zol)
                {
                    sumTrzby += (item.Trzby.HasValue) ? item.Trzby.Value : 0;
                    sumPodil += (item.Podil.HasValue) ? item.Podil.Value : 0;
                }

                lblHlavniOdberateleCelkemTrzby.Text = sumTrzby.ToString();
                lblHlavniOdberateleCelkemPodil.Text = sumPodil.ToString();

                // grid hlavni dluznici
                var zdl = ZadDluznikBll.GetByIdDocument(IdDocument);
                gvHlavniDluznici.KeyFieldName = "IdZadDluznik";
                gvHlavniDluznici.DataSource = zdl;
                gvHlavniDluznici.DataBind();

                // Same empty-state rule as for the main customers grid.
                imgHlavniDluznici.Visible = zdl.Count == 0;

                // grid splatkovy kalenar odberatele
                var zdk = ZadSplKalOdbBll.GetByIdDocument(IdDocument);
                gvSplKalOdb.KeyFieldName = "IdZadSplKalOdb";
                gvSplKalOdb.DataSource = zdk;
                gvSplKalOdb.DataBind();

                // Same empty-state rule for the repayment schedule grid.
                imgSplKalOdb.Visible = zdk.Count == 0;

                // panel zakazkove vyroby
                bool? zlv = null;
                // zlv ends up in one of three states. It is true for "Y" and false for "N". It
                // stays null when there is no record, the field is null, or the field holds any
                // other string.
                var zzv = ZadZakVyrBll.GetByIdDocument(IdDocument);

                if (zzv != null)
                {
                    if (zzv.ZakazovaVyroba != null)
                    {
                        if (zzv.ZakazovaVyroba == "Y")
                            zlv = true;
                        else if (zzv.ZakazovaVyroba == "N")
                            zlv = false;
                    }
                }

                // Detail rows are read only when the flag is true, so a false or unknown flag
                // costs no extra load.
                if (zlv == true)
                {
                    var zzvd = ZadZakVyrDetailBll.GetByIdDocument(IdDocument);
                    gvZakazkovaVyroba.KeyFieldName = "IdZadZakVyrDetail";
                    gvZakazkovaVyroba.DataSource = zzvd;
                    gvZakazkovaVyroba.DataBind();

                    // Here the image means the flag is true but there are no detail rows.
                    imgZakazkovaVyroba.Visible = zzvd.Count == 0;
                }
                else
                    imgZakazkovaVyroba.Visible = false;

                // The detail grid shows only for true. For false or null it is hidden while still
                // holding no data.
                gvZakazkovaVyroba.Visible = (zlv == true);
                // A known flag replaces the label text with the localized YES or NO. An unknown
                // flag leaves the label untouched and shows the image, overriding the false set a
                // few lines above. In effect, false gives "NO" with no image, and null gives the
                // image.
                if (zlv != null)
                    lblZakazkovaVyroba.Text = (((bool)zlv) ? GetLocalizedString("YES") : GetLocalizedString("NO"));
                else
                    imgZakazkovaVyroba.Visible = true;
            }

            // struktura pohledavek
            var zp = ZavazkyPohledavkyBll.GetByIdDocument(IdDocument);
            // This section loads even when IsOnlyFXLimit is set, so it is the one part of the page
            // that is always bound. Each value is turned into label text by its GetString call.
            if (zp != null)
            {
                lblPohlObchStykPosObd.Text = zp.PohlObchStykPosObd.GetString();
                lblPohlObchStykAktObd.Text = zp.PohlObchStykAktObd.GetString();
                lblPohlDoSplPosObd.Text = zp.PohlDoSplPosObd.GetString();
                lblPohlDoSplPosObdP.Text = zp.PohlDoSplPosObdP.GetString();
                lblPohlDoSplAktObd.Text = zp.PohlDoSplAktObd.GetString();
                lblPohlDoSplAktObdP.Text = zp.PohlDoSplAktObdP.GetString();
                lblPohlPoSplPosObd.Text = zp.PohlPoSplPosObd.GetString();
                lblPohlPoSplPosObdP.Text = zp.PohlPoSplPosObdP.GetString();
                lblPohlPoSplAktObd.Text = zp.PohlPoSplAktObd.GetString();
                lblPohlPoSplAktObdP.Text = zp.PohlPoSplAktObdP.GetString();
                lblPohlPoSplDo30PosObd.Text = zp.PohlPoSplDo30PosObd.GetString();
                lblPohlPoSplDo30PosObdP.Text = zp.PohlPoSplDo30PosObdP.GetString();
                lblPohlPoSplDo30AktObd.Text = zp.PohlPoSplDo30AktObd.GetString();
                lblPohlPoSplDo30AktObdP.Text = zp.PohlPoSplDo30AktObdP.GetString();
                lblPohlPoSplDo90PosObd.Text = zp.PohlPoSplDo90PosObd.GetString();
                lblPohlPoSplDo90PosObdP.Text = zp.PohlPoSplDo90PosObdP.GetString();
                lblPohlPoSplDo90AktObd.Text = zp.PohlPoSplDo90AktObd.GetString();
                lblPohlPoSplDo90AktObdP.Text = zp.PohlPoSplDo90AktObdP.GetString();
                lblPohlPoSplDo180PosObd.Text = zp.PohlPoSplDo180PosObd.GetString();
                lblPohlPoSplDo180PosObdP.Text = zp.PohlPoSplDo180PosObdP.GetString();
                lblPohlPoSplDo180AktObd.Text = zp.PohlPoSplDo180AktObd.GetString();
                lblPohlPoSplDo180AktObdP.Text = zp.PohlPoSplDo180AktObdP.GetString();
                lblPohlPoSplDo360PosObd.Text = zp.PohlPoSplDo360PosObd.GetString();
                lblPohlPoSplDo360PosObdP.Text = zp.PohlPoSplDo360PosObdP.GetString();
                lblPohlPoSplDo360AktObd.Text = zp.PohlPoSplDo360AktObd.GetString();
                lblPohlPoSplDo360AktObdP.Text = zp.PohlPoSplDo360AktObdP.GetString();
                lblPohlPoSplNad360PosObd.Text = zp.PohlPoSplNad360PosObd.GetString();
                lblPohlPoSplNad360PosObdP.Text = zp.PohlPoSplNad360PosObdP.GetString();
                lblPohlPoSplNad360AktObd.Text = zp.PohlPoSplNad360AktObd.GetString();
                lblPohlPoSplNad360AktObdP.Text = zp.PohlPoSplNad360AktObdP.GetString();
                lblPodilPohNad90PosObd.Text = zp.PodilPohNad90PosObd.GetString();
                lblPodilPohNad90PosObdP.Text = zp.PodilPohNad90PosObdP.GetString();
                lblPodilPohNad90AktObd.Text = zp.PodilPohNad90AktObd.GetString();
                lblPodilPohNad90AktObdP.Text = zp.PodilPohNad90AktObdP.GetString();
                lblOpravnePolozkyPosObd.Text = zp.OpravnePolozkyPosObd.GetString();
                lblOpravnePolozkyAktObd.Text = zp.OpravnePolozkyAktObd.GetString();
                lblPoskytnuteZalohyPosObd.Text = zp.PoskytnuteZalohyPosObd.GetString();
                lblPoskytnuteZalohyAktObd.Text = zp.PoskytnuteZalohyAktObd.GetString();

                // The image appears only when the document has no record for this table at all,
                // not when individual values are empty.
                imgStrukturaPohledavek.Visible = false;
            }
            else
            {
                // With no record, every value label keeps whatever text the markup gave it.
                imgStrukturaPohledavek.Visible = true;
            }
        }

        /// <summary>
        /// The client passes a row key as the callback parameter. Text that does not parse as a
        /// long is ignored, and the callback panel then renders without binding the detail control.
        /// </summary>
        protected void cbpTopCustomer_Callback(object source, CallbackEventArgsBase e)
        {
            long l;
            if (long.TryParse(e.Parameter, out l))
            {
                // The parsed id goes straight to the detail control's Bind, which does its own
                // loading.
                ucHlavniOdberatel.Bind(l);
            }
        }

        /// <summary>
        /// Same pattern as the main-customer callback, feeding the custom-production detail
        /// control.
        /// </summary>
        protected void cbpZakazkovaVyroba_Callback(object source, CallbackEventArgsBase e)
        {
            long l;
            if (long.TryParse(e.Parameter, out l))
            {
                ucZakazkovaVyroba.Bind(l);
            }
        }

        /// <summary>
        /// Same pattern, feeding the main-debtor detail control.
        /// </summary>
        protected void cbpHlavniDluznik_Callback(object source, CallbackEventArgsBase e)
        {
            long l;
            if (long.TryParse(e.Parameter, out l))
            {
                ucHlavniDluznik.Bind(l);
            }
        }

        /// <summary>
        /// Same pattern, feeding the repayment-schedule detail control.
        /// </summary>
        protected void cbpSplKalOdb_Callback(object source, CallbackEventArgsBase e)
        {
            long l;
            if (long.TryParse(e.Parameter, out l))
            {
                ucSplKalOdb.Bind(l);
            }
        }

        /// <summary>
        /// Returns the code book entry's name for a repayment-frequency id, or an empty string when
        /// the id is null or no entry is found.
        /// </summary>
        protected string GetFrekvenceSpl(object id)
        {
            string s = string.Empty;
            if (id != null)
            {
                // Unboxing with (long) succeeds only if id holds a boxed long. A boxed int or a
                // string throws InvalidCastException instead of returning the empty string.
                var cb = CodeBookBll.GetById((long)id);
                if (cb != null)
                {
                    return cb.Name;
                }
            }

            // s is never changed, so this path always returns string.Empty.
            return s;
        }
        #endregion
    }
}
