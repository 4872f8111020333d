/*
 * Adds mouse-over popups with the full text of long values, but only when the parent mode control
 * is not editable. With no mode parent, or an editable one, it returns at once. Otherwise it takes
 * the ExtendedTextBox and ExtendedDropDownList controls that FindControls returns from the Page,
 * not just this container's children. Each one whose text or selected item text has ten or more
 * characters gets a tooltip.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxPopupControl;

namespace NORSATIX.Isor.Web.UI.Controls
{
	public class TooltipContainer : CompositeControl, IExtendedControl
	{
		protected override void OnPreRender(EventArgs e)
		{
			IChangeableModeControl parent = this.FindParentModeControl(this);
			if (parent == null || parent.Mode == ControlMode.Editable)
			{
				return;
			}
			var textBoxes = Page.FindControls<ExtendedTextBox>();

			foreach (var tb in textBoxes)
			{
				// A 9-character text gets no tooltip; a 10-character one does.
				if (tb.Text.Length >= 10)
					this.AddTooltip(tb.ClientID, tb.Text);
			}

			var dropDowns = Page.FindControls<ExtendedDropDownList>();

			foreach (var ddl in dropDowns)
			{
				if (ddl.SelectedItem != null && ddl.SelectedItem.Text.Length >= 10)
					this.AddTooltip(ddl.ClientID, ddl.SelectedItem.Text);
			}

			base.OnPreRender(e);
		}

		protected void AddTooltip(string id, string text)
		{
			var tooltip = new ASPxPopupControl();
			tooltip.PopupElementID = id;
			tooltip.PopupHorizontalAlign = DevExpress.Web.ASPxClasses.PopupHorizontalAlign.Center;
			tooltip.PopupVerticalAlign = DevExpress.Web.ASPxClasses.PopupVerticalAlign.Above;
			tooltip.ShowHeader = false;
			tooltip.Width = new Unit(300, UnitType.Pixel);
			tooltip.PopupAction = DevExpress.Web.ASPxClasses.PopupAction.MouseOver;
			tooltip.CloseAction = DevExpress.Web.ASPxClasses.CloseAction.MouseOut;
			tooltip.ControlStyle.BackColor = System.Drawing.Color.Yellow;
			var content = new PopupControlContentControl();
			// The text is HTML-encoded, so markup in the value shows as plain text inside the
			// popup.
			content.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(text)));
			tooltip.Controls.Add(content);
			this.Controls.Add(tooltip);
		}
	}
}
