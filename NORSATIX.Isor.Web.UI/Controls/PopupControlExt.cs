/*
 * Modal popup preset: draggable, fixed at 800 by 600 pixels, no animation, and closed only by its
 * close button. Content scrolls when it overflows, and the header, content and backdrop use fixed
 * RGB colours.
 */
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxPopupControl;

namespace NORSATIX.Isor.Web.UI.Controls
{
	public class PopupControlExt : ASPxPopupControl
	{
		public PopupControlExt() : base()
		{
			//http://www.devexpress.com/Support/Center/Question/Details/Q331550/How-to-customize-the-ASPxPopupControl-type-control-e.g.-buttons-headers-content-etc-
			this.AutoUpdatePosition = true;
			this.AllowDragging = true;
			this.AllowResize = false;
			this.CloseAction = DevExpress.Web.ASPxClasses.CloseAction.CloseButton;
			this.Modal = true;
			this.EnableAnimation = false;
			this.Width = 800;
			this.Height = 600;
			this.ScrollBars = System.Web.UI.WebControls.ScrollBars.Auto;
			this.HeaderStyle.BackColor = Color.FromArgb(47, 53, 107);
			this.ContentStyle.BackColor = Color.FromArgb(217, 215, 219);
			this.ModalBackgroundStyle.BackColor = Color.FromArgb(217, 215, 219);
			this.HeaderStyle.ForeColor = Color.White;
			this.HeaderStyle.Font.Bold = true;
			// App-relative path resolved against the application root, so the image must exist
			// there in each site that uses the control.
			this.CloseButtonImage.Url = "~/images/close.gif";
			this.CloseButtonStyle.Paddings.Padding = new Unit(3, UnitType.Pixel);
		}



	}
}
