/*
 * Shows the Basel II part of a Zajisteni history view. Bind(actual, old) first decides whether the
 * section applies, then fills a grid of hard questions and a grid of limits, each built from both
 * versions. Row handlers color the answer cells and give each limit row a Yes/No link. That link's
 * command opens a modal popup, inside an update panel, listing the questions for that limit.
 */
namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using NORSATIX.Isor.Web.UI.Controls;
    using NORSATIX.Isor.Common.Data;
    using NORSATIX.Isor.KartaZajisteni.Data.BaselII;
    using NORSATIX.Isor.KartaZajisteni.Data;
    using NORSATIX.Isor.Common.Utils;
    using AjaxControlToolkit;

    public class KZ_H_BaselII : KZ_H_AppUserControl<Zajisteni>
    {
        protected System.Web.UI.WebControls.PlaceHolder phNoBaselII;
        protected System.Web.UI.WebControls.Label lblNoBaselII;
        protected System.Web.UI.WebControls.PlaceHolder phBaselII;
        protected System.Web.UI.WebControls.Panel panTvrdeOtazky;
        protected System.Web.UI.WebControls.Label lblTvrdeOtazky;
        protected NORSATIX.Isor.Web.UI.Controls.GridViewExtended gvTvrdeOtazky;
        protected System.Web.UI.WebControls.Panel panLimity;
        protected System.Web.UI.WebControls.Label lblLimity;
        protected NORSATIX.Isor.Web.UI.Controls.GridViewExtended gvLimity;
        protected AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        protected System.Web.UI.WebControls.Panel panOtazkyLimit;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.ImageButton ibCancel1;
        protected System.Web.UI.UpdatePanel upInnerOtazky;
        protected KZ_H_OtazkyLimit otazkyLimit;
        protected System.Web.UI.HtmlControls.HtmlInputButton Dummy_Button1;
        protected AjaxControlToolkit.ModalPopupExtender mpeOtazkyLimit;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public override void Bind(Zajisteni actualEntity, Zajisteni oldEntity)
        {
            // The section is shown when either version has UznatelnostBasel2 set to true, with
            // null counting as false. oldEntity may be null, but actualEntity is always
            // dereferenced. Example: actual null and old true shows the section.
            this.phBaselII.Visible = (actualEntity.UznatelnostBasel2 ?? false) || (oldEntity != null && (oldEntity.UznatelnostBasel2 ?? false));
            this.phNoBaselII.Visible = !this.phBaselII.Visible;

            // When neither version qualifies, the grids are not rebound and the panels inside keep
            // their previous state.
            if (this.phNoBaselII.Visible)
                return;

            // Tvrde Otazky
            var tv = TvrdaOtazkaH.GetList(oldEntity, actualEntity);
            if (tv.Count > 0)
            {
                this.panTvrdeOtazky.Visible = true;
                this.gvTvrdeOtazky.DataSource = tv;
                this.gvTvrdeOtazky.DataBind();
            }
            else
            {
                // An empty list hides the panel, so no empty grid is shown.
                this.panTvrdeOtazky.Visible = false;
            }

            // Limity
            if (OtazkaLimit.GetPossibleCountForZajisteni(actualEntity.Id) > 0 || (oldEntity != null && OtazkaLimit.GetPossibleCountForZajisteni(oldEntity.Id) > 0))
            {
                // As with the questions, the old version goes first.
                var li = LimitH.GetList(oldEntity, actualEntity);
                this.panLimity.Visible = true;
                this.gvLimity.DataSource = li;
                this.gvLimity.DataBind();
            }
            else
            {
                this.panLimity.Visible = false;
            }
        }

        /// <summary>
        /// Empty, because this control is filled only through the two-version overload.
        /// </summary>
        public override void Bind(Zajisteni entity)
        {
        }

        public override void GetData(ref Zajisteni entity)
        {
        }
        
        protected void gvTvrdeOtazky_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var o = e.Row.DataItem as TvrdaOtazkaH;
                if (o != null)
                {
                    // Dalsi especiality
                    e.Row.Cells[3].BackColor = System.Drawing.Color.FromArgb(193, 255, 193);
                    if (o.OdpovedNew != o.OdpovedOld)
                    {
                        e.Row.Cells[4].BackColor = System.Drawing.Color.FromArgb(255, 218, 185);
                    }
                    else
                        e.Row.Cells[4].BackColor = System.Drawing.Color.FromArgb(193, 255, 193);
                }
            }
        }

        protected void gvLimity_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The argument is the IdLimit that gvLimity_RowDataBound stores on the lbOtazky
            // button. A non-numeric argument makes Convert.ToInt64 throw.
            if (e.CommandName == "otazky")
            {
                var lim = Limit.GetForId(Convert.ToInt64(e.CommandArgument));
                if (lim != null)
                {
                    this.otazkyLimit.Show(lim);
                }
                // The popup is shown even when no limit is found. The update panel is then
                // refreshed so the partial postback carries the new question content.
                this.mpeOtazkyLimit.Show();
                this.upInnerOtazky.Update();
            }
        }

        protected void gvLimity_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var o = e.Row.DataItem as LimitH;
                if (o != null)
                {
                    var l = e.Row.FindControl("lblSeznam") as Label;
                    if (l != null)
                    {
                        // Label writes its Text out as given, so any HTML in PartnersHtml is
                        // rendered as markup.
                        l.Text = o.PartnersHtml;
                    }

                    var lb = e.Row.FindControl("lbOtazky") as LinkButtonIsor;
                    if (lb != null)
                    {
                        // This argument is what gvLimity_RowCommand reads back. The link text
                        // comes from GetResult for this limit and the row's ZajisteniId.
                        lb.CommandArgument = o.IdLimit.ToString();
                        lb.Text = OtazkaLimit.GetResult(o.IdLimit, o.ZajisteniId) ? "Yes" : "No";
                    }
                }
            }
        }
    }
}
