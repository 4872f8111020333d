/*
 * Lists the bank custody envelope records of one security card in a grid, each row linking to the
 * detail control. The host calls Bind with the card entity. GetData and BindCiselniky are empty
 * because the list edits and looks up nothing.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Trezor_List : KZ_AppUserControl<Zajisteni>
    {
        public override void GetData(ref Zajisteni entity)
        {
        }

        #region Constants

        private readonly int PanelHeight = 1000;  //výška je definovaná v pixelech
        private readonly int PanelItemsCount = 20;  //zobrazuje se maximální výška tolika položek, než je nutné zobrazit posuvník

        #endregion

        #region Events Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region Override Methods

        public override void Bind(Zajisteni entity)
        {
            List<TrezorItem> list = new List<TrezorItem>(TrezorItem.GetList(Db.GetConnectionDB(), KZ_ZakladniEntita.DbLibWrapperKZ, entity.Id));
            // With more than 20 records the scroll panel is fixed at 1000 pixels so the grid
            // scrolls inside it. At 20 or fewer the panel keeps the height from its markup.
            if (list.Count > PanelItemsCount)
                pnlScroll.Height = PanelHeight;
            gvTrezorList.DataSource = list;
            gvTrezorList.DataBind();
        }

        public override void BindCiselniky()
        {
        }

        #endregion

        protected void gvTrezorList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HyperLink hlItem = e.Row.FindControl("hlItem") as HyperLink;
                TrezorItem item = (TrezorItem)e.Row.DataItem;
                hlItem.Text = Format.DateToString(item.CreatedAt);
                // The link shows the creation date and opens KZ_Trezor_Item.ascx on tab RCB with
                // the record's id, so the detail control loads it as an existing record.
                hlItem.NavigateUrl = String.Format("{0}?IdTab=RCB&Id={1}&PgUrl=KartaZajisteni/KZ_Trezor_Item.ascx", MainFrame.PgUrl, item.IdTrezorItem);
            }
        }
    }
}
