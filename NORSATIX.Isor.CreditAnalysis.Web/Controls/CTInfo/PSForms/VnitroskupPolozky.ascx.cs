/*
 * Shows one partner and a grid of its ZadVnitroskupPolozky items in the current document. Bind(id,
 * type, essk) fills the partner's name and IcRc from the subject directory when essk is true
 * (GetPartnerSD), or from ZadPartnerCtBll otherwise (GetPartnerCT). It then picks the title and
 * grid caption from type and loads the items for ParentFrame.IdDocument, id and type. Each item
 * becomes a row of a three-column DataTable, with its column partner resolved the same two ways,
 * chosen per item by PartnerSloupecZEssk. The table is then bound to gvVlastStrukt.
 */
using NORSATIX.Isor.Web.UI;
using cz.belletix.isor.Frame;
using System.Collections.Generic;
using System.Data;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.Common.Services;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.PSForms
{
    public class VnitroskupPolozky : CTInfoDetailBase
    {
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lblSpolecnost;
        protected System.Web.UI.WebControls.Label lblNazev;
        protected System.Web.UI.WebControls.Label lblIcRc;
        protected TextBoxExt tbNazev;
        protected TextBoxExt tbIcRc;
        protected System.Web.UI.WebControls.Label lblGridTitle;
        protected GridViewExt gvVlastStrukt;

        public override void LoadResources()
        {
            lblIcRc.Text = GetLocalizedString("PSForms_VnitroskupPolozky_lblIcRc");
            lblNazev.Text = GetLocalizedString("PSForms_VnitroskupPolozky_lblNazev");
            lblSpolecnost.Text = GetLocalizedString("PSForms_VnitroskupPolozky_lblSpolecnost");
            // The captions are set by index, so they assume the grid columns come in the same
            // Hodnota, Nazev, IcRc order that Bind uses for the DataTable.
            gvVlastStrukt.Columns[0].Caption = GetLocalizedString("PSForms_VnitroskupPolozky_gvVlastStrukt_Hodnota");
            gvVlastStrukt.Columns[1].Caption = GetLocalizedString("PSForms_VnitroskupPolozky_gvVlastStrukt_Nazev");
            gvVlastStrukt.Columns[2].Caption = GetLocalizedString("PSForms_VnitroskupPolozky_gvVlastStrukt_IcRc");
            base.LoadResources();
        }


        public void Bind(long id, string type, bool essk)
        {
            // The caller's essk flag picks the header partner source. If that lookup returns null,
            // the two header boxes keep their previous text.
            if (essk)
            {                
                var partner = GetPartnerSD(id);
                if (partner != null)
                {
                    tbIcRc.Text = partner.DisplayIdent;
                    tbNazev.Text = partner.DisplayName;
                }
            }
            else
            {
                NORSATIX.Isor.CreditTool.DAL.ZadPartnerCt partnerCt = GetPartnerCT(id);
              
                if (partnerCt != null)
                {
                    tbNazev.Text = partnerCt.Nazev;
                    tbIcRc.Text = partnerCt.IcRc;
                }              
            }

            // Only these three type values are recognized, and the match is case-sensitive. Any
            // other value leaves both labels as they were, while the item query below still runs
            // with that type.
            switch (type)
            {
                case "trzbyNakl":
                    {
                        lblTitle.Text = GetLocalizedString("PSForms_VnitroskupPolozky_lblVnitroskupPolozkyTitle1");
                        lblGridTitle.Text = GetLocalizedString("PSForms_VnitroskupPolozky_lblGridTitle1");
                        break;
                    }
                case "pohlZavObch":
                    {
                        lblTitle.Text = GetLocalizedString("PSForms_VnitroskupPolozky_lblVnitroskupPolozkyTitle2");
                        lblGridTitle.Text = GetLocalizedString("PSForms_VnitroskupPolozky_lblGridTitle2");
                        break;
                    }
                case "pohlZavNeobch":
                    {
                        lblTitle.Text = GetLocalizedString("PSForms_VnitroskupPolozky_lblVnitroskupPolozkyTitle3");
                        lblGridTitle.Text = GetLocalizedString("PSForms_VnitroskupPolozky_lblGridTitle3");
                        break;
                    }
            }
            SetTitle();
            // The items are limited to the enclosing frame's document as well as to this partner
            // and type.
            List<ZadVnitroskupPolozky> data = NORSATIX.Isor.CreditTool.Bll.ZadVnitroskupPolozkyBll.GetByIdDocumentAndPartner( ParentFrame.IdDocument, id, type);

            DataTable dt = new DataTable();

            DataColumn dc;
            dc = new DataColumn("Hodnota", typeof(System.Int64));
            dt.Columns.Add(dc);
            dc = new DataColumn("Nazev", typeof(System.String));
            dt.Columns.Add(dc);
            dc = new DataColumn("IcRc", typeof(System.String));
            dt.Columns.Add(dc);

            foreach (ZadVnitroskupPolozky polozka in data)
            {
                var r = dt.NewRow();
                // A null Hodnota is stored as 0, so the item shows 0 rather than a blank cell.
                r["Hodnota"] = polozka.Hodnota.GetValueOrDefault();

                // An item with PartnerSloupecZEssk true is resolved through the subject directory,
                // and one with false through ZadPartnerCtBll. If either lookup returns null, the
                // row is still added with Nazev and IcRc left as DBNull.
                if (polozka.PartnerSloupecZEssk)
                {
                    // Each item triggers its own partner lookup, so a grid of n items makes n
                    // lookup calls.
                    var partner = GetPartnerSD(polozka.IdPartnerSloupec);
                    if (partner != null)
                    {
                        r["Nazev"] = partner.DisplayName;
                        r["IcRc"] = partner.DisplayIdent;
                    }
                }
                else
                {
                    NORSATIX.Isor.CreditTool.DAL.ZadPartnerCt partnerCt = GetPartnerCT(polozka.IdPartnerSloupec);

                    if (partnerCt != null)
                    {
                        r["Nazev"] = partnerCt.Nazev;
                        r["IcRc"] = partnerCt.IcRc;
                    }
                }
                dt.Rows.Add(r);
            }

            gvVlastStrukt.DataSource = dt;
            gvVlastStrukt.DataBind();
        }


        /// <summary>
        /// A thin public wrapper over ZadPartnerCtBll.GetPartnerCt that returns whatever that call
        /// yields, null included.
        /// </summary>
        public NORSATIX.Isor.CreditTool.DAL.ZadPartnerCt GetPartnerCT(long idPartner)
        {
            return NORSATIX.Isor.CreditTool.Bll.ZadPartnerCtBll.GetPartnerCt(idPartner);
        }



        /// <summary>
        /// Looks the partner up by id in the subject directory, using the connection from
        /// DBLibUtils and the current user's ShortName.
        /// </summary>
        protected Partner GetPartnerSD(long idPartner)
        {
            return NORSATIX.Isor.Common.Services.SubjectDirectory.GetPartnerByIdPartner(
               NORSATIX.Isor.CreditAnalysis.Web.Controls.Common.DBLibUtils.GetConnectionDB(), idPartner,
               cz.belletix.isor.Frame.UserIdentity.Current.ShortName);
        }




    }
}
