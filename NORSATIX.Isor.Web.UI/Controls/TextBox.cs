/*
 * Text box that defaults to 98.5% width and the editablefield class, and copies OnKeyPressed into
 * the onkeypress attribute just before rendering.
 */
using System;

namespace NORSATIX.Isor.Web.UI.Controls {
  public class TextBox : System.Web.UI.WebControls.TextBox {
    public string OnKeyPressed { get; set; }
    public TextBox() {
      this.Width = new System.Web.UI.WebControls.Unit(98.5, System.Web.UI.WebControls.UnitType.Percentage);

      this.CssClass = "editablefield";
      this.ReadOnly = false;
    }
    protected override void OnPreRender(EventArgs e) {
      this.Attributes["onkeypress"] = this.OnKeyPressed;
      base.OnPreRender(e);
    }
  }
}
