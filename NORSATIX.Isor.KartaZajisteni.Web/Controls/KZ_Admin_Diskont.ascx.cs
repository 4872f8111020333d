/*
 * Lists the valid discount rates per collateral type in a repeater and lets a user in the
 * RCB_COL_ADMIN role switch to edit mode, change the four rates of each row and save them. The
 * edit flag lives in ViewState so it survives postbacks. Every button sets it and then calls Load,
 * which rebinds the repeater from the database so the item handler applies read-only or editable
 * styling that matches the flag. Saving reads the rows back from the repeater's controls, sends
 * them as one list with the user's short name, and returns to view mode.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using cz.belletix.isor.Utils;
using cz.belletix.isor.Frame;


namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
  public partial class KZ_Admin_Diskont : NORSATIX.Isor.Web.UI.Controls.IsorAppUserControl
  {
    protected override AppUrlParameters GetCurrentReturnUrl()
    {
      return null;
    }

    public override string Subsystem
    {
      get { return "KartaZajisteni"; }
    }

    /// <summary>
    /// Reading before any value is stored writes false into ViewState, so the first render is
    /// always view mode.
    /// </summary>
    private bool IsEditable
    {
      get
      {
        if (this.ViewState["IsEditable"] == null)
        {
          this.ViewState["IsEditable"] = false;
        }
        return (bool)this.ViewState["IsEditable"];
      }
      set
      {
        this.ViewState["IsEditable"] = value;
      }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
      // Only the first request binds here; on postbacks, rebinding happens only through the button
      // handlers calling Load.
      if (!this.IsPostBack)
      {

        Load();

      }
    }

    protected void Load()
    {
      this.lblTitle.Text = IsEditable ? "Změna diskontních sazeb" : "Diskontní sazby";

      Repeater_Diskont.DataSource = Ciselnik_DiskontniSazby.GetPlatne(KZ_ZakladniEntita.DbLibWrapperKZ);
      Repeater_Diskont.DataBind();

      // Change shows only outside edit mode and only for users in the role; Save and Back show
      // only in edit mode.
      btnChange.Visible = !IsEditable && CommonUserDirectory.IsInRole(UserIdentity.Current.IdUser, "RCB_COL_ADMIN");
      btnSave.Visible = btnBack.Visible = IsEditable;
    }

    protected void Repeater_Diskont_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
      // Only data rows are configured; other item types are skipped.
      if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
      {
        Label LabelName, LabelId;
        TextBox tbAA, tbAN, tbNA, tbNN;
        LabelName = e.Item.FindControl("Label_Name") as Label;
        LabelId = e.Item.FindControl("Label_Id") as Label;
        tbAA = e.Item.FindControl("TextBox_AA") as TextBox;
        tbAN = e.Item.FindControl("TextBox_AN") as TextBox;
        tbNA = e.Item.FindControl("TextBox_NA") as TextBox;
        tbNN = e.Item.FindControl("TextBox_NN") as TextBox;

        // Read-only state and CSS class follow IsEditable, which is why the repeater must be
        // rebound after the flag changes.
        tbAA.ReadOnly = tbAN.ReadOnly = tbNA.ReadOnly = tbNN.ReadOnly = !IsEditable;
        tbAA.CssClass = tbAN.CssClass = tbNA.CssClass = tbNN.CssClass = IsEditable ? "editablefield": "readonlyfield";
        tbAA.Style[HtmlTextWriterStyle.TextAlign] = "right";
        tbAN.Style[HtmlTextWriterStyle.TextAlign] = "right";
        tbNA.Style[HtmlTextWriterStyle.TextAlign] = "right";
        tbNN.Style[HtmlTextWriterStyle.TextAlign] = "right";
        tbAA.Attributes["onfocusout"] = "return onlyNumbersTextBox2(this, 3);";
        tbAN.Attributes["onfocusout"] = "return onlyNumbersTextBox2(this, 3);";
        tbNA.Attributes["onfocusout"] = "return onlyNumbersTextBox2(this, 3);";
        tbNN.Attributes["onfocusout"] = "return onlyNumbersTextBox2(this, 3);";

        LabelName.Text = DataBinder.Eval(e.Item.DataItem, "CIS_POPIS").ToString();
        // Label_Id carries ID_TYPZAJISTENI so btnSave_Click can map each row back to its
        // collateral type.
        LabelId.Text = DataBinder.Eval(e.Item.DataItem, "ID_TYPZAJISTENI").ToString();

        tbAA.Text = Format.NumberToString(DataBinder.Eval(e.Item.DataItem, "ANO_ANO"), 0);
        tbAN.Text = Format.NumberToString(DataBinder.Eval(e.Item.DataItem, "ANO_NE"), 0);
        tbNA.Text = Format.NumberToString(DataBinder.Eval(e.Item.DataItem, "NE_ANO"), 0);
        tbNN.Text = Format.NumberToString(DataBinder.Eval(e.Item.DataItem, "NE_NE"), 0);

      }
    }

    protected void btnChange_Click(object sender, EventArgs e)
    {
      IsEditable = true;
      Load();
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
      System.Collections.Generic.List<DiskontniSazba> list = new System.Collections.Generic.List<DiskontniSazba>();
      DiskontniSazba item;
      TextBox tbAA, tbAN, tbNA, tbNN;
      Label LabelId;
      foreach (RepeaterItem rItem in Repeater_Diskont.Items)
      {
        LabelId = rItem.FindControl("Label_Id") as Label;
        tbAA = rItem.FindControl("TextBox_AA") as TextBox;
        tbAN = rItem.FindControl("TextBox_AN") as TextBox;
        tbNA = rItem.FindControl("TextBox_NA") as TextBox;
        tbNN = rItem.FindControl("TextBox_NN") as TextBox;
        // Rows with a missing or blank id are skipped rather than saved.
        if (LabelId != null && LabelId.Text.Trim() != "")
        {
          item = new DiskontniSazba();
          item.IdTypZajisteni = Convert.ToInt64(LabelId.Text);
          // Blank or whitespace-only text saves as 0; otherwise Convert.ToInt32 parses it, so "7"
          // gives 7, while "7,5" or "abc" throws FormatException before the Save call and nothing
          // is stored.
          item.RateAa = tbAA.Text.Trim() == "" ? 0 : Convert.ToInt32(tbAA.Text);
          item.RateAn = tbAN.Text.Trim() == "" ? 0 : Convert.ToInt32(tbAN.Text);
          item.RateNa = tbNA.Text.Trim() == "" ? 0 : Convert.ToInt32(tbNA.Text);
          item.RateNn = tbNN.Text.Trim() == "" ? 0 : Convert.ToInt32(tbNN.Text);
          list.Add(item);
        }
      }

      // All rows go to Save in one call after the loop, so parsing must succeed for every row
      // first.
      Ciselnik_DiskontniSazby.Save(KZ_ZakladniEntita.DbLibWrapperKZ, list, UserIdentity.Current.ShortName);

      // After the save the page returns to view mode and rebinds, showing the rates as read back
      // from the database.
      IsEditable = false;
      Load();
    }

    protected void btnBack_Click(object sender, EventArgs e)
    {
      // Leaving edit mode rebinds from the database, so unsaved edits in the text boxes are
      // dropped.
      IsEditable = false;
      Load();
    }
  }
}
