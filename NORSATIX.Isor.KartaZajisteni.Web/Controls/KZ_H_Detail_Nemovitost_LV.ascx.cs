/*
 * Lists the ListyVlastnictvi of a Nemovitost. A repeater renders one item per entry, and each item
 * fills its labels and binds a nested details grid with that entry's Polozky. The grid's row
 * handler then fills the labels of one row per Polozka. Content comes only from the single-entity
 * Bind, because the two-version Bind, SetScreenMode and GetData are empty.
 */
namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    using cz.belletix.isor.Frame;
    using NORSATIX.Isor.Common.Utils;
    using NORSATIX.Isor.KartaZajisteni.Bll;
    using NORSATIX.Isor.KartaZajisteni.Common;
    using NORSATIX.Isor.KartaZajisteni.Data;
    using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
    using System;
    using System.Data.Common;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class KZ_H_Detail_Nemovitost_LV : KZ_H_AppUserControl<Nemovitost>
    {
        protected System.Web.UI.WebControls.Repeater repNemList;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load, but SetScreenMode has an empty body.
            SetScreenMode();
        }

        private void SetScreenMode()
        {
        }

        public override void Bind(Nemovitost actualEntity, Nemovitost oldEntity)
        {
        }

        /// <summary>
        /// The entity must be non-null. The repeater raises ItemDataBound once for each entry of
        /// ListyVlastnictvi.
        /// </summary>
        public override void Bind(Nemovitost entity)
        {
            repNemList.DataSource = entity.ListyVlastnictvi;
            repNemList.DataBind();
        }

        protected void repNemList_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {

            // Only Item and AlternatingItem rows carry a DataItem, so header, footer and separator
            // items are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                var n = e.Item.DataItem as NemovitostDetail;
                var obec = e.Item.FindControl("lblObec") as Label;
                var katastr = e.Item.FindControl("lblKatastr") as Label;
                var lv = e.Item.FindControl("lblLv") as Label;
                var details = e.Item.FindControl("gvDetails") as GridView;

                // Neither n nor the four controls are null-checked. Each item therefore needs a
                // NemovitostDetail with Obec and KatastralniUzemi set, and all four controls
                // present.
                obec.Text = n.Obec.Popis;
                obec.ToolTip = n.ObecTooltip;
                katastr.Text = n.KatastralniUzemi.DisplayField;
                lv.Text = n.ListVlastnictviDisplay;

                // Binding the nested grid here raises its RowDataBound once for each Polozka of
                // this entry.
                details.DataSource = n.Polozky;
                details.DataBind();
            }
        }

        protected void gvDetails_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Each label is filled only when it is found, but p itself is not null-checked.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var p = e.Row.DataItem as NemovitostDetailPolozka;
                var typ = e.Row.FindControl("lblTyp") as Label;
                if (typ != null)
                {
                    typ.Text = p.TypNemovitosti_Kod;
                }
                var evidence = e.Row.FindControl("lblEvidence") as Label;
                if (evidence != null)
                {
                    evidence.Text = p.EvidenceParcely;
                }
                var parcela = e.Row.FindControl("lblParcela") as Label;
                if (parcela != null)
                {
                    parcela.Text = p.CisloParcely;
                }
                var pravo = e.Row.FindControl("lblPravo") as Label;
                if (pravo != null)
                {
                    // The date is formatted through DateTimeHelper.DateToShortStringOrNull.
                    pravo.Text = DateTimeHelper.DateToShortStringOrNull(p.PravoStavbyDo);
                }
                var obec = e.Row.FindControl("lblCast") as Label;
                // When CastObce is null, the label keeps its existing text.
                if (obec != null && p.CastObce != null)
                {
                    obec.Text = p.CastObce.Popis;
                }
                var popisna = e.Row.FindControl("lblPopisne") as Label;
                if (popisna != null)
                {
                    popisna.Text = p.CisloPopisneEvidencni;
                }
                var jednotka = e.Row.FindControl("lblJednotka") as Label;
                if (jednotka != null)
                {
                    jednotka.Text = p.CisloJednotky;
                }
            }
        }

        public override void GetData(ref Nemovitost entity)
        {
        }

    }
}
