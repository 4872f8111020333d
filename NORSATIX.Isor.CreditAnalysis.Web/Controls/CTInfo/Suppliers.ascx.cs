/*
 * Shows the supplier sections of one credit document, selected by IdDocument. It holds three grids
 * (ZadDodavatel, ZadVeritelPoSpl, ZadSplKalPrijat) and a fixed table of liability labels filled
 * from one ZavazkyPohledavky record. On the first request Page_Load hides the grid panels in
 * FX-limit-only mode and then calls BindData, which skips the grids in that mode but still fills
 * the liability table. Each callback handler parses a record id sent from the client and passes it
 * to the matching detail form's Bind. GetFrekvenceSpl turns a codebook id into its display name.
 */
using System;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.CreditAnalysis.Web.Export;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;
using DevExpress.Web.ASPxClasses;
using System.Collections.Generic;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public partial class Suppliers : CTInfoBase
    {
        #region Resources
        /// <summary>
        /// Localize content.
        /// </summary>
        public override void LoadResources()
        {
            // The title is set first, and base.LoadResources runs only after all of this control's
            // own strings are assigned.
            this.SetTitle(GetLocalizedString("Suppliers_Title"));

            // The chained assignment gives all three grids the same empty-row text.
            gvHlavniDodavatel.SettingsText.EmptyDataRow = gvVeritelPoSpl.SettingsText.EmptyDataRow = gvSplKalPrijat.SettingsText.EmptyDataRow = GetLocalizedString("GridView_EmtpyDataRow");

            lblHlavniDodavatelTitle.Text = GetLocalizedString("Suppliers_lblHlavniDodavatelTitle");
            // Captions are set by column position, so they depend on the column order in the
            // markup: inserting or reordering a column there shifts every caption after it, and an
            // index past the last column throws.
            gvHlavniDodavatel.Columns[0].Caption = GetLocalizedString("Suppliers_gvHlavniDodavatel_Nazev");
            gvHlavniDodavatel.Columns[1].Caption = GetLocalizedString("Suppliers_gvHlavniDodavatel_IcRc");
            gvHlavniDodavatel.Columns[2].Caption = GetLocalizedString("Suppliers_gvHlavniDodavatel_Nakupy");
            gvHlavniDodavatel.Columns[3].Caption = GetLocalizedString("Suppliers_gvHlavniDodavatel_Podil");
            gvHlavniDodavatel.Columns[4].Caption = GetLocalizedString("Suppliers_gvHlavniDodavatel_PlatPodm");
            gvHlavniDodavatel.Columns[5].Caption = GetLocalizedString("Suppliers_gvHlavniDodavatel_Mena");
            gvHlavniDodavatel.Columns[6].Caption = GetLocalizedString("Suppliers_gvHlavniDodavatel_Komodita");
            gvHlavniDodavatel.Columns[7].Caption = GetLocalizedString("Suppliers_gvHlavniDodavatel_Komentar");

            lblVeritelPoSplTitle.Text = GetLocalizedString("Suppliers_lblVeritelPoSplTitle");
            gvVeritelPoSpl.Columns[0].Caption = GetLocalizedString("Suppliers_gvVeritelPoSpl_Dodavatel");
            gvVeritelPoSpl.Columns[1].Caption = GetLocalizedString("Suppliers_gvVeritelPoSpl_IcRc");
            gvVeritelPoSpl.Columns[2].Caption = GetLocalizedString("Suppliers_gvVeritelPoSpl_DnyPoSpl");
            gvVeritelPoSpl.Columns[3].Caption = GetLocalizedString("Suppliers_gvVeritelPoSpl_Castka");
            gvVeritelPoSpl.Columns[4].Caption = GetLocalizedString("Suppliers_gvVeritelPoSpl_Komentar");

            lblSplKalPrijatTitle.Text = GetLocalizedString("Suppliers_lblSplKalPrijatTitle");
            gvSplKalPrijat.Columns[0].Caption = GetLocalizedString("Suppliers_gvSplKalPrijat_Nazev");
            gvSplKalPrijat.Columns[1].Caption = GetLocalizedString("Suppliers_gvSplKalPrijat_IcRc");
            gvSplKalPrijat.Columns[2].Caption = GetLocalizedString("Suppliers_gvSplKalPrijat_Zustatek");
            gvSplKalPrijat.Columns[3].Caption = GetLocalizedString("Suppliers_gvSplKalPrijat_Splatka");
            gvSplKalPrijat.Columns[4].Caption = GetLocalizedString("Suppliers_gvSplKalPrijat_FrekvenceSpl");
            gvSplKalPrijat.Columns[5].Caption = GetLocalizedString("Suppliers_gvSplKalPrijat_KonSplatnost");
            gvSplKalPrijat.Columns[6].Caption = GetLocalizedString("Suppliers_gvSplKalPrijat_UrokSazba");
            gvSplKalPrijat.Columns[7].Caption = GetLocalizedString("Suppliers_gvSplKalPrijat_Komentar");
            gvSplKalPrijat.Columns[8].Caption = GetLocalizedString("Suppliers_gvSplKalPrijat_Zajisteni");

            // These are fixed headings; the values beside them are filled by BindData.
            lblStrukturaZavazkuTitle.Text = GetLocalizedString("Suppliers_lblStrukturaZavazkuTitle");
            lblPosledniUkonceneObdobi.Text = GetLocalizedString("Suppliers_lblPosledniUkonceneObdobi");
            lblAktualniObdobi.Text = GetLocalizedString("Suppliers_lblAktualniObdobi");
            lblZavazkyZObchStyku.Text = GetLocalizedString("Suppliers_lblZavazkyZObchStyku");
            lblPodil1.Text = GetLocalizedString("Suppliers_lblPodil1");
            lblPodil2.Text = GetLocalizedString("Suppliers_lblPodil2");
            lblZavazkyDoSplatnosti.Text = GetLocalizedString("Suppliers_lblZavazkyDoSplatnosti");
            lblZavazkynPoSplatnosti.Text = GetLocalizedString("Suppliers_lblZavazkynPoSplatnosti");
            lblDo30Dni.Text = GetLocalizedString("Suppliers_lblDo30Dni");
            lblDo90Dni.Text = GetLocalizedString("Suppliers_lblDo90Dni");
            lblDo180Dni.Text = GetLocalizedString("Suppliers_lblDo180Dni");
            lblDo360Dni.Text = GetLocalizedString("Suppliers_lblDo360Dni");
            lblNad360Dni.Text = GetLocalizedString("Suppliers_lblNad360Dni");
            lblPrijateZalohy.Text = GetLocalizedString("Suppliers_lblPrijateZalohy");

            // Base localization runs after the control's own captions.
            base.LoadResources();
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Panel hiding and data binding happen only on the first request; postbacks and
            // callbacks do not rebind from here.
            if (!IsPostBack)
            {
                // In FX-limit-only mode the three grid panels are hidden. BindData also skips
                // their data, so only the liability table is shown.
                if (this.IsOnlyFXLimit)
                {
                    this.panHlavniDodavatel.Visible = false;
                    this.panVeritelPoSpl.Visible = false;
                    this.panSplKalPrijat.Visible = false;
                }
                BindData();
            }
        }

        protected void BindData()
        {
            // The grid section is skipped when only the FX limit applies, which also avoids three
            // data loads for hidden panels.
            if (!IsOnlyFXLimit)
            {
                // Suppliers
                List<ZadDodavatel> lst = ZadDodavatelBll.GetByIdDocument(IdDocument);
                // KeyFieldName is set before DataBind so that each row is keyed by its record id
                // field.
                gvHlavniDodavatel.KeyFieldName = "IdZadDodavatel";
                gvHlavniDodavatel.DataSource = lst;
                gvHlavniDodavatel.DataBind();
                // The empty-state image appears only when the document has no ZadDodavatel rows.
                imgHlavniDodavatel.Visible = lst.Count == 0;

                // Table sums
                long nakupy = 0;
                // Totals cover every row, and a missing value counts as 0. For example, Nakupy
                // values of 100, null and 250 give 350, and Podil values of 40 and 35 give 75.
                // Purchases add up in a long and shares in an int.
                int podil = 0;
                foreach (ZadDodavatel zad in lst)
                {
                    nakupy += zad.Nakupy.GetValueOrDefault();
                    podil += zad.Podil.GetValueOrDefault();
                }
                // Both totals are written with plain ToString and no format string.
                lblHlavniDodavatelCelkemNakupy.Text = nakupy.ToString();
                lblHlavniDodavatelCelkemPodil.Text = podil.ToString();

                // Overdue creditors
                List<ZadVeritelPoSpl> lstPayment = ZadVeritelPoSplBll.GetByIdDocument(IdDocument);
                // This grid and the next follow the same key, bind and empty-image steps, with no
                // totals row.
                gvVeritelPoSpl.KeyFieldName = "IdZadVeritelPoSpl";
                gvVeritelPoSpl.DataSource = lstPayment;
                gvVeritelPoSpl.DataBind();
                imgVeritelPoSpl.Visible = lstPayment.Count == 0;

                // Payment calendar
                List<ZadSplKalPrijat> lstReceived = ZadSplKalPrijatBll.GetByIdDocument(IdDocument);
                gvSplKalPrijat.KeyFieldName = "IdZadSplKalPrijat";
                gvSplKalPrijat.DataSource = lstReceived;
                gvSplKalPrijat.DataBind();
                imgSplKalPrijat.Visible = lstReceived.Count == 0;
            }

            // Liabilities structure
            ZavazkyPohledavky zp = ZavazkyPohledavkyBll.GetByIdDocument(IdDocument);
            // A null result means the document has no liability record. The value labels then keep
            // their markup text, and the placeholder image is shown instead.
            if (zp != null)
            {
                // Each liability line fills four labels: the PosObd and AktObd values, each paired
                // with its P field. PrijateZalohy fills only the two plain values.
                lblZavObchStykPosObd.Text = zp.ZavObchStykPosObd.GetString();
                lblZavObchStykAktObd.Text = zp.ZavObchStykAktObd.GetString();
                lblZavDoSplPosObd.Text = zp.ZavDoSplPosObd.GetString();
                lblZavDoSplPosObdP.Text = zp.ZavDoSplPosObdP.GetString();
                lblZavDoSplAktObd.Text = zp.ZavDoSplAktObd.GetString();
                lblZavDoSplAktObdP.Text = zp.ZavDoSplAktObdP.GetString();
                lblZavPoSplPosObd.Text = zp.ZavPoSplPosObd.GetString();
                lblZavPoSplPosObdP.Text = zp.ZavPoSplPosObdP.GetString();
                lblZavPoSplAktObd.Text = zp.ZavPoSplAktObd.GetString();
                lblZavPoSplAktObdP.Text = zp.ZavPoSplAktObdP.GetString();
                lblZavPoSplDo30PosObd.Text = zp.ZavPoSplDo30PosObd.GetString();
                lblZavPoSplDo30PosObdP.Text = zp.ZavPoSplDo30PosObdP.GetString();
                lblZavPoSplDo30AktObd.Text = zp.ZavPoSplDo30AktObd.GetString();
                lblZavPoSplDo30AktObdP.Text = zp.ZavPoSplDo30AktObdP.GetString();
                lblZavPoSplDo90PosObd.Text = zp.ZavPoSplDo90PosObd.GetString();
                lblZavPoSplDo90PosObdP.Text = zp.ZavPoSplDo90PosObdP.GetString();
                lblZavPoSplDo90AktObd.Text = zp.ZavPoSplDo90AktObd.GetString();
                lblZavPoSplDo90AktObdP.Text = zp.ZavPoSplDo90AktObdP.GetString();
                lblZavPoSplDo180PosObd.Text = zp.ZavPoSplDo180PosObd.GetString();
                lblZavPoSplDo180PosObdP.Text = zp.ZavPoSplDo180PosObdP.GetString();
                lblZavPoSplDo180AktObd.Text = zp.ZavPoSplDo180AktObd.GetString();
                lblZavPoSplDo180AktObdP.Text = zp.ZavPoSplDo180AktObdP.GetString();
                lblZavPoSplDo360PosObd.Text = zp.ZavPoSplDo360PosObd.GetString();
                lblZavPoSplDo360PosObdP.Text = zp.ZavPoSplDo360PosObdP.GetString();
                lblZavPoSplDo360AktObd.Text = zp.ZavPoSplDo360AktObd.GetString();
                lblZavPoSplDo360AktObdP.Text = zp.ZavPoSplDo360AktObdP.GetString();
                lblZavPoSplNad360PosObd.Text = zp.ZavPoSplNad360PosObd.GetString();
                lblZavPoSplNad360PosObdP.Text = zp.ZavPoSplNad360PosObdP.GetString();
                lblZavPoSplNad360AktObd.Text = zp.ZavPoSplNad360AktObd.GetString();
                lblZavPoSplNad360AktObdP.Text = zp.ZavPoSplNad360AktObdP.GetString();
                lblPrijateZalohyPosObd.Text = zp.PrijateZalohyPosObd.GetString();
                lblPrijateZalohyAktObd.Text = zp.PrijateZalohyAktObd.GetString();

                // The placeholder image is hidden once the record's values are shown.
                imgStrukturaZavazku.Visible = false;
            }
            else
            {
                imgStrukturaZavazku.Visible = true;
            }
        }

        protected void cbpHlavniDodavatel_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            // If the callback parameter is not a valid long, Bind is not called and the detail
            // form gets no new data.
            if (long.TryParse(e.Parameter, out id))
            {
                ucHlavniDodavatel.Bind(id);
            }
        }

        /// <summary>
        /// Same parsing rule as above, applied to the ucVeritelPoSpl form.
        /// </summary>
        protected void cbpVeritelPoSpl_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
            {
                ucVeritelPoSpl.Bind(id);
            }
        }

        /// <summary>
        /// Same parsing rule, applied to the ucSplKalPrijat form.
        /// </summary>
        protected void cbpSplKalPrijat_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
            {
                ucSplKalPrijat.Bind(id);
            }
        }

        protected string GetFrekvenceSpl(object id)
        {
            string retValue = string.Empty;
            if (id != null)
            {
                // The (long) cast unboxes, so id must hold a boxed long. A boxed int or another
                // numeric type throws InvalidCastException instead of returning an empty string.
                Codebook payment = CodeBookBll.GetById((long)id);
                if (payment != null)
                {
                    return payment.Name;
                }
            }

            // A null id, or an id with no codebook entry, gives an empty string.
            return retValue;
        }
    }
}
