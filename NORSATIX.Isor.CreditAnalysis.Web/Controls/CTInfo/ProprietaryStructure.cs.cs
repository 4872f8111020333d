/*
 * Renders a control with two tabs of data for the document identified by IdDocument. The Struktura
 * tab fills four grids from ZadVlastStrukt, ZadOvladanaOsoba and ZadBlizkaOsoba lists and shows
 * summed totals under two of them. The ESSK tab turns ZadVnitroskupPolozky records into three
 * partner-by-partner tables, binds a flat splKal grid and shows yes/no change comments. Page_Load
 * picks a tab only on the first request. After that, the tab click handlers call SelectTab and
 * then the matching loader, and ViewState flags stop each loader from running twice. Partner names
 * come from two per-request caches, which OnUnload releases, and callback panels bind popup user
 * controls from an id sent by the client.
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

using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;
using GridViewDataColumn = DevExpress.Web.ASPxGridView.GridViewDataColumn;
using DevExpress.Web.ASPxEditors;

using NORSATIX.Isor.Common.Services;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public class ProprietaryStructure : CTInfoBase
    {
        /// <summary>
        /// Tab header elements and their link buttons. SelectTab rewrites the tabs' class attribute
        /// and switches which of panStruktura and panESSK is visible.
        /// </summary>
        protected HtmlGenericControl tabStruktura;
        protected LinkButtonIsor lbStruktura;
        protected HtmlGenericControl tabESSK;
        protected LinkButtonIsor lbESSK;

        /// <summary>
        /// Whether this panel is visible decides which loader BindData calls.
        /// </summary>
        protected Panel panStruktura;

        protected Label lblVlastStruktTitle;
        protected Image imgVlastStrukt;
        /// <summary>
        /// Each editable section pairs a popup with a callback panel. The panel's Callback handler
        /// below parses the client parameter and binds the inner user control with it.
        /// </summary>
        protected PopupControlExt pcVlastStrukt;
        protected DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl4;
        protected DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel cbpVlastStrukt;
        protected DevExpress.Web.ASPxPanel.PanelContent PanelContent4;
        protected CreditAnalysis.Web.Controls.CTInfo.PSForms.VlastStrukt ucVlastStrukt;
        protected GridViewExt gvVlastStrukt;
        /// <summary>
        /// Filled by LoadStruktura with the sums of PodilZaklKap and PodilHlasPrava over the
        /// gvVlastStrukt list.
        /// </summary>
        protected Label lblVlastStruktCelkemKapital;
        protected Label lblVlastStruktCelkemPrava;

        protected Label lblOvladajiciOsoba;
        protected Image imgOvladajiciOsoba;
        protected GridViewExt gvOvladajiciOsoba;
        protected Label lblOvladajiciCelkemKapital;
        protected Label lblOvladajiciCelkemPrava;

        protected Label lblOvladanaOsobaTitle;
        protected Image imgOvladanaOsoba;
        protected PopupControlExt pcOvladanaOsoba;
        protected DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
        protected DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel cbpOvladanaOsoba;
        protected DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected CreditAnalysis.Web.Controls.CTInfo.PSForms.OvladanaOsoba ucOvladanaOsoba;
        protected GridViewExt gvOvladanaOsoba;
        /// <summary>
        /// Filled by LoadStruktura with the sums of CenaPorizeni and SoucasnaHodnota over the
        /// gvOvladanaOsoba list.
        /// </summary>
        protected Label lblOvladanaCelkemCena;
        protected Label lblOvladanaCelkemHodnota;

        protected Label lblBlizkaOsobaTitle;
        protected Image imgBlizkaOsoba;
        protected PopupControlExt pcBlizkaOsoba;
        protected DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl2;
        protected DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel cbpBlizkaOsoba;
        protected DevExpress.Web.ASPxPanel.PanelContent PanelContent2;
        protected CreditAnalysis.Web.Controls.CTInfo.PSForms.BlizkaOsoba ucBlizkaOsoba;
        protected GridViewExt gvBlizkaOsoba;

        /// <summary>
        /// This popup has no grid of its own. Its callback expects three '#'-separated values
        /// instead of a single id.
        /// </summary>
        protected PopupControlExt pcVnitroskupPolozky;
        protected DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl3;
        protected DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel cbpVnitroskupPolozky;
        protected DevExpress.Web.ASPxPanel.PanelContent PanelContent3;
        protected CreditAnalysis.Web.Controls.CTInfo.PSForms.VnitroskupPolozky ucVnitroskupPolozky;

        protected Panel panESSK;

        protected Label lblTrzbyNakladyTitle;
        protected Image imgTrzbyNaklady;
        protected Label lblTrzbyNakladySubTitle;
        protected GridViewExt gvTrzbyNaklady;
        /// <summary>
        /// Text, yes/no and comment controls for one section. LoadESSK shows the label and memo
        /// only when the matching ZadKomentareKEssk flag equals "A".
        /// </summary>
        protected Label lblTrzbyNaklZmenyText;
        protected Label lblTrzbyNaklZmenyAnoNe;
        protected Label lblTrzbyNaklZmeny;
        protected MemoBoxExt mbTrzbyNaklZmeny;

        protected Label lblPohlZavObchTitle;
        protected Image imgPohlZavObch;
        protected Label lblPohlZavObchSubTitle;
        protected GridViewExt gvPohlZavObch;
        protected Label lblPohlZavObchZmenyText;
        protected Label lblPohlZavObchZmenyAnoNe;
        protected Label lblPohlZavObchZmeny;
        protected MemoBoxExt mbPohlZavObchZmeny;

        protected Label lblPohlZavNeobchTitle;
        protected Image imgPohlZavNeobchod;
        protected Label lblPohlZavNeobchSubTitle;
        protected GridViewExt gvPohlZavNeobch;
        protected Label lblPohlZavNeobchZmenyText;
        protected Label lblPohlZavNeobchZmenyAnoNe;
        protected Label lblPohlZavNeobchZmeny;
        protected MemoBoxExt mbPohlZavNeobchZmeny;

        protected Label lblSplKalTitle;
        protected Image imgSplKal;
        protected PopupControlExt pcSplKal;
        protected DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl5;
        protected DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel cbpSplKal;
        protected DevExpress.Web.ASPxPanel.PanelContent PanelContent5;
        protected CreditAnalysis.Web.Controls.CTInfo.PSForms.SplKal ucSplKal;
        protected GridViewExt gvSplKal;

        /// <summary>
        /// Stored in ViewState so the value survives postbacks. A missing entry reads as false.
        /// LoadESSK sets it on its first run so that later calls return at once.
        /// </summary>
        protected bool ESSKLoaded
        {
            get
            {
                if (ViewState["ESSKLoaded"] != null)
                {
                    return Convert.ToBoolean(ViewState["ESSKLoaded"]);
                }
                else
                    return false;
            }
            set
            {
                ViewState["ESSKLoaded"] = value;
            }
        }

        /// <summary>
        /// Same pattern as ESSKLoaded, used by LoadStruktura.
        /// </summary>
        protected bool StrukturaLoaded
        {
            get
            {
                if (ViewState["StrukturaLoaded"] != null)
                {
                    return Convert.ToBoolean(ViewState["StrukturaLoaded"]);
                }
                else
                    return false;
            }
            set
            {
                ViewState["StrukturaLoaded"] = value;
            }
        }

        /// <summary>
        /// Assigns localized texts to labels, tab links and grid captions. Columns are addressed by
        /// position, so the column order in the markup must match the indexes used here.
        /// </summary>
        public override void LoadResources()
        {
            //na tyto gridview se nastavuje text pres inicializaci (ostatni se nastavuji pres settings v designeru, kde tyto gridviewka maji :-S)
            gvTrzbyNaklady.SettingsText.EmptyDataRow = gvSplKal.SettingsText.EmptyDataRow =
            gvPohlZavObch.SettingsText.EmptyDataRow = gvPohlZavNeobch.SettingsText.EmptyDataRow =
            gvVlastStrukt.SettingsText.EmptyDataRow = gvOvladanaOsoba.SettingsText.EmptyDataRow =
            gvOvladajiciOsoba.SettingsText.EmptyDataRow =gvBlizkaOsoba.SettingsText.EmptyDataRow =
            GetLocalizedString("GridView_EmtpyDataRow");
            SetTitle(GetLocalizedString("ProprietaryStructure_Title"));
            lbESSK.Text = GetLocalizedString("ProprietaryStructure_lbESSK");
            lbStruktura.Text = GetLocalizedString("ProprietaryStructure_lbStruktura");

            lblBlizkaOsobaTitle.Text = GetLocalizedString("ProprietaryStructure_lblBlizkaOsobaTitle");
            lblOvladajiciOsoba.Text = GetLocalizedString("ProprietaryStructure_lblOvladajiciOsoba");
            lblOvladanaOsobaTitle.Text = GetLocalizedString("ProprietaryStructure_lblOvladanaOsobaTitle");
            lblVlastStruktTitle.Text = GetLocalizedString("ProprietaryStructure_lblVlastStruktTitle");

            gvBlizkaOsoba.Columns[0].Caption = GetLocalizedString("ProprietaryStructure_gvBlizkaOsoba_Nazev");
            gvBlizkaOsoba.Columns[1].Caption = GetLocalizedString("ProprietaryStructure_gvBlizkaOsoba_IcRc");
            gvBlizkaOsoba.Columns[2].Caption = GetLocalizedString("ProprietaryStructure_gvBlizkaOsoba_Zastupce");
            gvBlizkaOsoba.Columns[3].Caption = GetLocalizedString("ProprietaryStructure_gvBlizkaOsoba_FunkceVeSpol");
            gvBlizkaOsoba.Columns[4].Caption = GetLocalizedString("ProprietaryStructure_gvBlizkaOsoba_Komentar");

            // gvOvladajiciOsoba reuses the gvVlastStrukt caption keys because both grids are bound
            // to ZadVlastStrukt lists.
            gvOvladajiciOsoba.Columns[0].Caption = GetLocalizedString("ProprietaryStructure_gvVlastStrukt_Nazev");
            gvOvladajiciOsoba.Columns[1].Caption = GetLocalizedString("ProprietaryStructure_gvVlastStrukt_IcRc");
            gvOvladajiciOsoba.Columns[2].Caption = GetLocalizedString("ProprietaryStructure_gvVlastStrukt_PodilZaklKap");
            gvOvladajiciOsoba.Columns[3].Caption = GetLocalizedString("ProprietaryStructure_gvVlastStrukt_PodilHlasPrava");
            gvOvladajiciOsoba.Columns[4].Caption = GetLocalizedString("ProprietaryStructure_gvVlastStrukt_Komentar");
            gvVlastStrukt.Columns[0].Caption = GetLocalizedString("ProprietaryStructure_gvVlastStrukt_Nazev");
            gvVlastStrukt.Columns[1].Caption = GetLocalizedString("ProprietaryStructure_gvVlastStrukt_IcRc");
            gvVlastStrukt.Columns[2].Caption = GetLocalizedString("ProprietaryStructure_gvVlastStrukt_PodilZaklKap");
            gvVlastStrukt.Columns[3].Caption = GetLocalizedString("ProprietaryStructure_gvVlastStrukt_PodilHlasPrava");
            gvVlastStrukt.Columns[4].Caption = GetLocalizedString("ProprietaryStructure_gvVlastStrukt_Komentar");

            gvOvladanaOsoba.Columns[0].Caption = GetLocalizedString("ProprietaryStructure_gvOvladanaOsoba_Nazev");
            gvOvladanaOsoba.Columns[1].Caption = GetLocalizedString("ProprietaryStructure_gvOvladanaOsoba_IcRc");
            gvOvladanaOsoba.Columns[2].Caption = GetLocalizedString("ProprietaryStructure_gvOvladanaOsoba_PodilZakKap");
            gvOvladanaOsoba.Columns[3].Caption = GetLocalizedString("ProprietaryStructure_gvOvladanaOsoba_PodilHlasPrava");
            gvOvladanaOsoba.Columns[4].Caption = GetLocalizedString("ProprietaryStructure_gvOvladanaOsoba_CenaPorizeni");
            gvOvladanaOsoba.Columns[5].Caption = GetLocalizedString("ProprietaryStructure_gvOvladanaOsoba_SoucasnaHodnota");
            gvOvladanaOsoba.Columns[6].Caption = GetLocalizedString("ProprietaryStructure_gvOvladanaOsoba_Komentar");

            lblPohlZavNeobchTitle.Text = GetLocalizedString("ProprietaryStructure_lblPohlZavNeobchTitle");
            lblPohlZavNeobchZmenyText.Text = GetLocalizedString("ProprietaryStructure_lblPohlZavNeobchZmenyText");
            lblPohlZavObchTitle.Text = GetLocalizedString("ProprietaryStructure_lblPohlZavObchTitle");
            lblPohlZavObchZmenyText.Text = GetLocalizedString("ProprietaryStructure_lblPohlZavObchZmenyText");
            lblTrzbyNakladyTitle.Text = GetLocalizedString("ProprietaryStructure_lblTrzbyNakladyTitle");
            lblTrzbyNaklZmenyText.Text = GetLocalizedString("ProprietaryStructure_lblTrzbyNaklZmenyText");
            // The three change-comment labels share a single caption key.
            lblPohlZavNeobchZmeny.Text = lblPohlZavObchZmeny.Text = lblTrzbyNaklZmeny.Text = GetLocalizedString("ProprietaryStructure_lblVnitroskupPolozkyZmeny");

            lblTrzbyNakladySubTitle.Text = GetLocalizedString("ProprietaryStructure_lblTrzbyNakladySubTitle");
            lblPohlZavObchSubTitle.Text = GetLocalizedString("ProprietaryStructure_lblPohlZavObchSubTitle");
            lblPohlZavNeobchSubTitle.Text = GetLocalizedString("ProprietaryStructure_lblPohlZavNeobchSubTitle");
            // The first column of each of the three grids must be a GridViewBandColumn. Otherwise
            // the as-cast yields null and setting Caption below throws NullReferenceException.
            GridViewBandColumn vpBandTrzbyNakl = (gvTrzbyNaklady.Columns[0] as GridViewBandColumn);
            GridViewBandColumn vpBandPohlZavObch = (gvPohlZavObch.Columns[0] as GridViewBandColumn);
            GridViewBandColumn vpBandPohlZavNeobch = (gvPohlZavNeobch.Columns[0] as GridViewBandColumn);
            vpBandTrzbyNakl.Caption = vpBandPohlZavObch.Caption = vpBandPohlZavNeobch.Caption =
                GetLocalizedString("ProprietaryStructure_gvVnitroskupPolozky_Spolecnost");
            // Columns 0 and 1 inside each band get the same name and IC captions in all three
            // grids.
            vpBandTrzbyNakl.Columns[0].Caption = vpBandPohlZavObch.Columns[0].Caption = vpBandPohlZavNeobch.Columns[0].Caption =
                GetLocalizedString("ProprietaryStructure_gvVnitroskupPolozky_Nazev");
            vpBandTrzbyNakl.Columns[1].Caption = vpBandPohlZavObch.Columns[1].Caption = vpBandPohlZavNeobch.Columns[1].Caption =
                GetLocalizedString("ProprietaryStructure_gvVnitroskupPolozky_IcRc");

            lblSplKalTitle.Text = GetLocalizedString("ProprietaryStructure_lblSplKalTitle");
            // gvSplKal needs at least eleven columns, indexed 0 to 10.
            gvSplKal.Columns[0].Caption = GetLocalizedString("ProprietaryStructure_gvSplKal_RNazev");
            gvSplKal.Columns[1].Caption = GetLocalizedString("ProprietaryStructure_gvSplKal_RIcRc");
            gvSplKal.Columns[2].Caption = GetLocalizedString("ProprietaryStructure_gvSplKal_SNazev");
            gvSplKal.Columns[3].Caption = GetLocalizedString("ProprietaryStructure_gvSplKal_SIcRc");
            gvSplKal.Columns[4].Caption = GetLocalizedString("ProprietaryStructure_gvSplKal_SplKalZustatek");
            gvSplKal.Columns[5].Caption = GetLocalizedString("ProprietaryStructure_gvSplKal_SplKalSplatka");
            gvSplKal.Columns[6].Caption = GetLocalizedString("ProprietaryStructure_gvSplKal_FrekvenceSpl");
            gvSplKal.Columns[7].Caption = GetLocalizedString("ProprietaryStructure_gvSplKal_Splatnost");
            gvSplKal.Columns[8].Caption = GetLocalizedString("ProprietaryStructure_gvSplKal_UrokSazba");
            gvSplKal.Columns[9].Caption = GetLocalizedString("ProprietaryStructure_gvSplKal_PlatMoralka");
            gvSplKal.Columns[10].Caption = GetLocalizedString("ProprietaryStructure_gvSplKal_Zajisteni");
            // The base implementation runs only after this control's own texts are set.
            base.LoadResources();
        }

        #region Events

        /// <summary>
        /// Runs its body only on the first request. Postbacks keep the tab chosen by SelectTab and
        /// rely on the ViewState flags instead of reloading.
        /// </summary>
        public void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // pokud je ESSK, nacist pouze ESSK
                tabESSK.Visible = false;

                BasicInfo basicInfo = BasicInfoBll.GetByDocumentId(IdDocument);
                if (basicInfo != null && basicInfo.Isgcc.GetValueOrDefault())
                {
                    if (!this.IsOnlyFXLimit)
                        tabESSK.Visible = true;
                }

                // The query value tab=essk takes effect only when the ESSK tab is visible. For
                // example, ?tab=essk with Isgcc false still opens Struktura.
                if (tabESSK.Visible && Request.QueryString["tab"] == "essk")
                {
                    SelectTab(tabESSK);
                    LoadESSK();
                }
                else
                {
                    SelectTab(tabStruktura);
                    LoadStruktura();
                }
            }
        }

        /// <summary>
        /// Reloads whichever panel is currently visible. Because each loader checks its ViewState
        /// flag, a second call for the same tab changes nothing.
        /// </summary>
        public void BindData()
        {
            if (panStruktura.Visible)
                LoadStruktura();
            else
                LoadESSK();
        }

        #endregion

        #region Help methods

        /// <summary>
        /// Fills the whole ESSK panel at most once per view-state lifetime, guarded by ESSKLoaded.
        /// </summary>
        protected void LoadESSK()
        {
            if (ESSKLoaded)
            {
                return;
            }
            ESSKLoaded = true;

            //
            // Trzby a naklady
            //
            List<ZadVnitroskupPolozky> trzbyNakl = ZadVnitroskupPolozkyBll.GetByIdDocument(IdDocument, "trzbyNakl");
            // Each of the three sections fetches one category string, pivots it with GetVPTable,
            // and then lets ExtendGridView add one column per partner row before binding.
            DataTable dtTrzbyNakl = GetVPTable(trzbyNakl);
            ExtendGridView(dtTrzbyNakl, gvTrzbyNaklady);
            // The image becomes visible only when the pivoted table has no rows.
            imgTrzbyNaklady.Visible = dtTrzbyNakl.Rows.Count == 0;

            //
            // Pohledavky za obchodnimi partnery
            //
            List<ZadVnitroskupPolozky> pohlZavObch = ZadVnitroskupPolozkyBll.GetByIdDocument(IdDocument, "pohlZavObch");
            DataTable dtPohlZavObch = GetVPTable(pohlZavObch);
            ExtendGridView(dtPohlZavObch, gvPohlZavObch);
            imgPohlZavObch.Visible = dtPohlZavObch.Rows.Count == 0;

            //
            // Pohledavky za neobchodnimi partnery
            //
            List<ZadVnitroskupPolozky> pohlZavNeobch = ZadVnitroskupPolozkyBll.GetByIdDocument(IdDocument, "pohlZavNeobch");
            DataTable dtPohlZavNeobch = GetVPTable(pohlZavNeobch);
            ExtendGridView(dtPohlZavNeobch, gvPohlZavNeobch);
            imgPohlZavNeobchod.Visible = dtPohlZavNeobch.Rows.Count == 0;

            //
            // Splatkovy kalendar
            //
            List<ZadVnitroskupPolozky> splKal = ZadVnitroskupPolozkyBll.GetByIdDocument(IdDocument, "splKal");
            // splKal is bound as a plain list. Partner names and IC values for its cells are
            // filled in per row by gvSplKal_HtmlRowPrepared and GetSplKalValue.
            gvSplKal.DataSource = splKal;
            gvSplKal.DataBind();
            imgSplKal.Visible = splKal.Count == 0;

            //
            // Komentare k ESSK
            //
            ZadKomentareKEssk komentare = ZadKomentareKEsskBll.GetByIdDocument(IdDocument);
            // With no comment record, the yes/no labels and memos keep their markup defaults.
            if (komentare!=null)
            {
                // Only the exact string "A" counts as true. Any other value, including null, reads
                // as false.
                Boolean trzbyZmeny = komentare.TrzbyNaklZmeny == "A";
                Boolean pohlZavObchZmeny = komentare.PohlZavObchZmeny == "A";
                Boolean pohlZavNeobchZmeny = komentare.PohlZavNeobchZmeny == "A";

                lblTrzbyNaklZmenyAnoNe.Text = trzbyZmeny ? GetLocalizedString("YES") : GetLocalizedString("NO");
                lblPohlZavNeobchZmenyAnoNe.Text = pohlZavNeobchZmeny ? GetLocalizedString("YES") : GetLocalizedString("NO");
                lblPohlZavObchZmenyAnoNe.Text = pohlZavObchZmeny ? GetLocalizedString("YES") : GetLocalizedString("NO");

                // Each label and memo pair is shown or hidden together, following its flag.
                lblPohlZavNeobchZmeny.Visible = mbPohlZavNeobchZmeny.Visible = pohlZavNeobchZmeny;
                lblPohlZavObchZmeny.Visible = mbPohlZavObchZmeny.Visible = pohlZavObchZmeny;
                lblTrzbyNaklZmeny.Visible = mbTrzbyNaklZmeny.Visible = trzbyZmeny;

                mbPohlZavNeobchZmeny.Text = komentare.PohlZavNeobchKoment;
                mbPohlZavObchZmeny.Text = komentare.PohlZavObchKoment;
                mbTrzbyNaklZmeny.Text = komentare.TrzbyNaklKoment;
            }
        }

        /// <summary>
        /// Fills the whole Struktura panel at most once per view-state lifetime, guarded by
        /// StrukturaLoaded.
        /// </summary>
        protected void LoadStruktura()
        {
            if (StrukturaLoaded)
            {
                return;
            }
            StrukturaLoaded = true;

            //
            // Vlastni struktura
            //
            List<ZadVlastStrukt> vlastStrukt = ZadVlastStruktBll.GetByIdDocument(IdDocument, "V");
            gvVlastStrukt.DataSource = vlastStrukt;
            gvVlastStrukt.DataBind();
            imgVlastStrukt.Visible = vlastStrukt.Count == 0;

            //
            // Ovladajici Osoba
            //
            List<ZadVlastStrukt> ovladajiciOsoba = ZadVlastStruktBll.GetByIdDocument(IdDocument, "O");
            gvOvladajiciOsoba.DataSource = ovladajiciOsoba;
            gvOvladajiciOsoba.DataBind();
            imgOvladajiciOsoba.Visible = ovladajiciOsoba.Count == 0;

            //
            // Ovladana Osoba
            //
            List<ZadOvladanaOsoba> ovladanaOsoba = ZadOvladanaOsobaBll.GetByIdDocument(IdDocument);
            gvOvladanaOsoba.DataSource = ovladanaOsoba;
            gvOvladanaOsoba.DataBind();
            imgOvladanaOsoba.Visible = ovladanaOsoba.Count == 0;

            //
            // Blizka Osoba
            //
            List<ZadBlizkaOsoba> blizkaOsoba = ZadBlizkaOsobaBll.GetByIdDocument(IdDocument);
            gvBlizkaOsoba.DataSource = blizkaOsoba;
            gvBlizkaOsoba.DataBind();
            imgBlizkaOsoba.Visible = blizkaOsoba.Count == 0;

            //
            // Celkem
            //
            int kap = 0;
            int prava = 0;
            foreach (ZadVlastStrukt vs in vlastStrukt)
            {
                kap += vs.PodilZaklKap.GetValueOrDefault();
                prava += vs.PodilHlasPrava.GetValueOrDefault();
            }
            lblVlastStruktCelkemKapital.Text = kap.ToString();
            lblVlastStruktCelkemPrava.Text = prava.ToString();

            // The counters are reset and reused for the gvOvladajiciOsoba list.
            kap = 0;
            prava = 0;
            foreach (ZadVlastStrukt vs in ovladajiciOsoba)
            {
                kap += vs.PodilZaklKap.GetValueOrDefault();
                prava += vs.PodilHlasPrava.GetValueOrDefault();
            }
            lblOvladajiciCelkemKapital.Text = kap.ToString();
            lblOvladajiciCelkemPrava.Text = prava.ToString();

            // These sums are long because CenaPorizeni and SoucasnaHodnota are summed as long
            // values, not int like the shares.
            long cena = 0;
            long soucasnaHodnota = 0;
            foreach (ZadOvladanaOsoba oo in ovladanaOsoba)
            {
                cena += oo.CenaPorizeni.GetValueOrDefault();
                soucasnaHodnota += oo.SoucasnaHodnota.GetValueOrDefault();
            }
            lblOvladanaCelkemCena.Text = cena.ToString();
            lblOvladanaCelkemHodnota.Text = soucasnaHodnota.ToString();
        }

        /// <summary>
        /// Switches panels first and then loads. The load does nothing if that tab was already
        /// loaded in an earlier request.
        /// </summary>
        protected void lbStruktura_Click(Object sender, EventArgs e)
        {
            SelectTab(tabStruktura);
            LoadStruktura();
        }

        protected void lbESSK_Click(Object sender, EventArgs e)
        {
            SelectTab(tabESSK);
            LoadESSK();
        }

        /// <summary>
        /// Each tab keeps the class "ca-tab" and gets " ca-tab-selected" appended when it matches
        /// the argument. Passing any control other than the two tabs hides both panels.
        /// </summary>
        public void SelectTab(HtmlGenericControl tab)
        {
            tabStruktura.Attributes["class"] = "ca-tab" + (tab == tabStruktura ? " ca-tab-selected" : "");
            tabESSK.Attributes["class"] = "ca-tab" + (tab == tabESSK ? " ca-tab-selected" : "");
            panStruktura.Visible = tab == tabStruktura;
            panESSK.Visible = tab == tabESSK;
        }

        #region ESSK

        /// <summary>
        /// Adds one grid column per table row. The column's field name is the row's PARTNERID as a
        /// string and its caption is PARTNERNAME, so row partners also appear as columns. Columns
        /// are appended after the design-time ones on every call.
        /// </summary>
        protected void ExtendGridView(DataTable dt, GridViewExt gv)
        {
            foreach (DataRow row in dt.Rows)
            {
                string name = row["PARTNERNAME"].ToString();
                long id = Convert.ToInt64(row["PARTNERID"]);
                GridViewDataColumn col = new GridViewDataColumn(id.ToString(), name);
                gv.Columns.Add(col);
            }

            gv.DataSource = dt;
            gv.DataBind();
        }

        /// <summary>
        /// Pivots a flat list into a table with one row per IdPartnerRadek and one long column per
        /// distinct IdPartnerRadek. For items (1,2,5) and (2,1,7), given as (row, column, Hodnota),
        /// the result has rows 1 and 2. Row 1 has column "2" = 5, row 2 has column "1" = 7, and the
        /// other cells stay DBNull. A null list yields a table with no columns.
        /// </summary>
        protected DataTable GetVPTable(List<ZadVnitroskupPolozky> list)
        {
            DataTable dt = new DataTable();

            if (list == null)
            {
                return dt;
            }

            // ocislovani id hlavicky
            List<long> hlavicka = new List<long>();
            foreach (ZadVnitroskupPolozky vp in list)
            {
                if (!hlavicka.Contains(vp.IdPartnerRadek))
                {
                    hlavicka.Add(vp.IdPartnerRadek);
                }
            }

            // naplneni hodnot slovniku
            Dictionary<Key, long> items = new Dictionary<Key, long>();
            foreach (ZadVnitroskupPolozky vp in list)
            {
                items[new Key(vp.IdPartnerRadek, vp.IdPartnerSloupec)] = vp.Hodnota.GetValueOrDefault();
            }

            // definice datove struktury
            DataColumn c = new DataColumn("PARTNERID", typeof(long));
            dt.Columns.Add(c);
            c = new DataColumn("PARTNERNAME", typeof(string));
            dt.Columns.Add(c);
            c = new DataColumn("ICRC", typeof(string));
            dt.Columns.Add(c);
            c = new DataColumn("ESSK", typeof(bool));
            dt.Columns.Add(c);
            foreach (long l in hlavicka)
            {
                DataColumn col = new DataColumn(l.ToString(), typeof(long));
                dt.Columns.Add(col);
            }

            // naplneni radku
            foreach (ZadVnitroskupPolozky vp in list)
            {
                // DataTable.Select finds an existing row for this partner. The ESSK flag is taken
                // from the first item seen for that row partner.
                DataRow dr = dt.Select(string.Format("PARTNERID = {0}", vp.IdPartnerRadek)).FirstOrDefault();
                if (dr == null)
                {
                    dr = dt.NewRow();
                    dt.Rows.Add(dr);
                    dr["PARTNERID"] = vp.IdPartnerRadek;
                    dr["ESSK"] = vp.PartnerRadekZEssk;
                }
                // Every IdPartnerSloupec must also occur as some IdPartnerRadek, or the column
                // name is unknown and the indexer throws. A repeated row and column pair
                // overwrites the earlier value. A null Hodnota is stored as 0.
                dr[vp.IdPartnerSloupec.ToString()] = vp.Hodnota.GetValueOrDefault();
            }
            // Second pass: fills name and IC once per distinct row partner. A true ESSK flag looks
            // the partner up through GetPartnerSD, false through GetPartnerCT, and an unresolved
            // partner leaves both fields empty.
            foreach (long l in hlavicka)
            {
                DataRow dr = dt.Select(string.Format("PARTNERID = {0}", l)).FirstOrDefault();
                if (dr != null)
                {
                    bool essk = Convert.ToBoolean(dr["ESSK"]);
                    string name = string.Empty;
                    string ic = string.Empty;
                    if (!essk)
                    {
                        ZadPartnerCt partner = GetPartnerCT(Convert.ToInt64(dr["PARTNERID"]));
                        if (partner != null)
                        {
                            name = partner.Nazev;
                            ic = partner.IcRc;
                        }
                    }
                    else
                    {
                        Partner partner = GetPartnerSD(Convert.ToInt64(dr["PARTNERID"]));
                        if (partner != null)
                        {
                            name = partner.DisplayName;
                            ic = partner.DisplayIdent;
                        }
                    }
                    dr["PARTNERNAME"] = name;
                    dr["ICRC"] = ic;
                }
            }
            return dt;
        }

        /// <summary>
        /// Looks the partner up in SDPartners first, then through SubjectDirectory using the
        /// current user's ShortName. Only non-null results are cached, so a partner that is not
        /// found is queried again on every call.
        /// </summary>
        protected Partner GetPartnerSD(long idPartner)
        {
            if (SDPartners.ContainsKey(idPartner))
            {
                return SDPartners[idPartner];
            }
            Partner par = SubjectDirectory.GetPartnerByIdPartner(DBLibUtils.GetConnectionDB(), idPartner, UserIdentity.Current.ShortName);
            if (par != null)
            {
                SDPartners.Add(idPartner, par);
                return par;
            }
            return null;
        }

        /// <summary>
        /// Per-instance cache for GetPartnerCT. OnUnload sets it to null.
        /// </summary>
        protected Dictionary<long, ZadPartnerCt> CTPartners = new Dictionary<long, ZadPartnerCt>();

        /// <summary>
        /// Same caching pattern as GetPartnerSD, but loads through ZadPartnerCtBll.
        /// </summary>
        public ZadPartnerCt GetPartnerCT(long idPartner)
        {
            if (CTPartners.ContainsKey(idPartner))
            {
                return CTPartners[idPartner];
            }
            ZadPartnerCt par = ZadPartnerCtBll.GetPartnerCt(idPartner);
            if (par != null)
            {
                CTPartners.Add(idPartner, par);
                return par;
            }
            return null;
        }

        /// <summary>
        /// Value pair used as a dictionary key, with equality on both fields. The XOR hash gives
        /// (a,b) and (b,a) the same hash code, and Equals then tells them apart.
        /// </summary>
        private struct Key
        {
            public readonly long P1;
            public readonly long P2;
            public Key(long p1, long p2)
            {
                this.P1 = p1;
                this.P2 = p2;
            }
            public override int GetHashCode()
            {
                return P1.GetHashCode() ^ P2.GetHashCode();
            }

            /// <summary>
            /// Returns true only for a Key with both fields equal. Null or any other type gives
            /// false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj==null)
                {
                    return false;
                }

                if (obj is Key)
                {
                    Key k = (Key)obj;
                    if (k.P1 == this.P1 && k.P2 == this.P2)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// A parameter that does not parse as long leaves the user control unbound, and the
        /// callback returns without output from this handler.
        /// </summary>
        protected void cbpVlastStrukt_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
                ucVlastStrukt.Bind(id);
        }

        protected void cbpOvladanaOsoba_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
                ucOvladanaOsoba.Bind(id);
        }

        protected void cbpBlizkaOsoba_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
                ucBlizkaOsoba.Bind(id);
        }

        /// <summary>
        /// Expects "id#text#bool", for example "15#abc#False", which binds with 15, "abc" and
        /// false. Fewer than three parts throw IndexOutOfRangeException. A third part other than
        /// True or False (in any letter case) makes Convert.ToBoolean throw FormatException.
        /// </summary>
        protected void cbpVnitroskupPolozky_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            string[] paramList = e.Parameter.Split(new char[] { '#' });
            long id;
            if (long.TryParse(paramList[0], out id))
                ucVnitroskupPolozky.Bind(id, paramList[1], Convert.ToBoolean(paramList[2]));
        }

        protected void cbpSplKal_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            long id;
            if (long.TryParse(e.Parameter, out id))
                ucSplKal.Bind(id);
        }

        /// <summary>
        /// Runs for each rendered gvSplKal row. It finds the template controls hlRNazev, lblRIcRc,
        /// lblSNazev, lblSIcRc and lblFrekvenceSpl by id, so those ids must exist in the row
        /// template.
        /// </summary>
        protected void gvSplKal_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            long id = Convert.ToInt64(e.GetValue("IdPartnerRadek"));
            bool essk = Convert.ToBoolean(e.GetValue("PartnerRadekZEssk"));

            HyperLink hlNazev = e.Row.FindControl("hlRNazev") as HyperLink;
            Label lblIC = e.Row.FindControl("lblRIcRc") as Label;
            // The row partner's ESSK flag chooses the directory lookup or the CT lookup, and it
            // reads different name and IC properties for each.
            if (essk)
            {
                Partner partner = GetPartnerSD(id);
                if (partner != null)
                {
                    hlNazev.Text = partner.DisplayName;
                    lblIC.Text = partner.DisplayIdent;
                }
            }
            else
            {
                ZadPartnerCt partner = GetPartnerCT(id);
                if (partner != null)
                {
                    hlNazev.Text = partner.Nazev;
                    lblIC.Text = partner.IcRc;
                }
            }

            Label lblSlNazev = e.Row.FindControl("lblSNazev") as Label;
            Label lblSlIC = e.Row.FindControl("lblSIcRc") as Label;

            // The id variable is reused for the column partner, which has its own ESSK flag.
            id = Convert.ToInt64(e.GetValue("IdPartnerSloupec"));
            essk = Convert.ToBoolean(e.GetValue("PartnerSloupecZEssk"));
            if (essk)
            {
                Partner partner = GetPartnerSD(id);
                if (partner != null)
                {
                    lblSlNazev.Text = partner.DisplayName;
                    lblSlIC.Text = partner.DisplayIdent;
                }
            }
            else
            {
                ZadPartnerCt partner = GetPartnerCT(id);
                if (partner != null)
                {
                    lblSlNazev.Text = partner.Nazev;
                    lblSlIC.Text = partner.IcRc;
                }
            }

            Label lblFrekvenceSpl = e.Row.FindControl("lblFrekvenceSpl") as Label;
            // The codebook lookup runs once per row and is not cached here. A missing entry leaves
            // the label unchanged.
            Codebook frekvenceSpl = CodeBookBll.GetById(Convert.ToInt64(e.GetValue("IdFrekvenceSpl")));
            if (frekvenceSpl != null)
            {
                lblFrekvenceSpl.Text = frekvenceSpl.Name;
            }
        }

        /// <summary>
        /// Per-instance cache for GetPartnerSD, shared by GetVPTable, gvSplKal_HtmlRowPrepared and
        /// GetPartnerString.
        /// </summary>
        protected Dictionary<long, Partner> SDPartners = new Dictionary<long, Partner>();

        /// <summary>
        /// Drops both caches at the end of the page lifecycle. Any GetPartnerSD or GetPartnerCT
        /// call after this would fail on the null dictionary.
        /// </summary>
        protected override void OnUnload(EventArgs e)
        {
            CTPartners = null;
            SDPartners = null;
            base.OnUnload(e);
        }

        /// <summary>
        /// Reads values of the container's row by its key. "FrekvenceSpl" returns a codebook name,
        /// the R types resolve the row partner and the S types the column partner. Any other type
        /// returns an empty string.
        /// </summary>
        protected string GetSplKalValue(GridViewDataItemTemplateContainer container, string type)
        {
            string retVal = string.Empty;

            if (type == "FrekvenceSpl")
            {
                object frekvence = container.Grid.GetRowValuesByKeyValue(container.KeyValue, "IdFrekvenceSpl");
                Codebook cb = CodeBookBll.GetById(Convert.ToInt64(frekvence));
                if (cb != null)
                {
                    retVal = cb.Name;
                }
            }
            else
            {
                object[] items;
                switch (type)
                {
                    case "RNazev":
                        // When several field names are passed, GetRowValuesByKeyValue returns an
                        // object array in the requested order, so items[0] is the id and items[1]
                        // the ESSK flag.
                        items = container.Grid.GetRowValuesByKeyValue(container.KeyValue, "IdPartnerRadek", "PartnerRadekZEssk") as object[];
                        retVal = GetPartnerString(items[0], items[1], true);
                        break;

                    case "RIcRc":
                        items = container.Grid.GetRowValuesByKeyValue(container.KeyValue, "IdPartnerRadek", "PartnerRadekZEssk") as object[];
                        retVal = GetPartnerString(items[0], items[1], false);
                        break;

                    case "SNazev":
                        items = container.Grid.GetRowValuesByKeyValue(container.KeyValue, "IdPartnerSloupec", "PartnerSloupecZEssk") as object[];
                        retVal = GetPartnerString(items[0], items[1], true);
                        break;

                    case "SIcRc":
                        items = container.Grid.GetRowValuesByKeyValue(container.KeyValue, "IdPartnerSloupec", "PartnerSloupecZEssk") as object[];
                        retVal = GetPartnerString(items[0], items[1], false);
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Converts raw grid values. A null id becomes 0 and a null flag becomes false, following
        /// the Convert rules for null objects.
        /// </summary>
        public string GetPartnerString(object id, object essk, bool nameOrIc)
        {
            return GetPartnerString(Convert.ToInt64(id), Convert.ToBoolean(essk), nameOrIc);            
        }

        /// <summary>
        /// nameOrIc true returns the partner name and false its identifier. An unresolved partner
        /// gives an empty string.
        /// </summary>
        public string GetPartnerString(long id, bool essk, bool nameOrIc)
        {
            if (essk)
            {
                Partner p = GetPartnerSD(id);
                if (p != null)
                {
                    return nameOrIc ? p.DisplayName : p.DisplayIdent;
                }
            }
            else
            {
                ZadPartnerCt p = GetPartnerCT(id);
                if (p != null)
                {
                    return nameOrIc ? p.Nazev : p.IcRc;
                }
            }
            return string.Empty;
        }

        #endregion
    }
}
