/*
 * Edits the list of NemovitostDetail entries of one Nemovitost, where each entry holds a nested
 * list of items. Bind puts the entity's list into Session and renders it through a Repeater, and
 * each repeater item binds its own GridView of items. The grid's row events edit, insert and
 * delete items in that Session list, and the popup's save handler adds or updates whole entries;
 * GetData then hands the same list back to the entity. New entries and items get negative ids from
 * one shared counter. ScreenMode, IsRcb and CanEdit decide which controls show, and deletes,
 * updates, inserts and popup saves go through CheckPerformSave, which raises OnPerformSave after a
 * set number of such changes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls.Nemo
{
  public partial class KZ_Detail_Nemovitost_List: KZ_AppUserControl<Nemovitost>
  {
    #region Private ViewState
    /// <summary>
    /// Unboxes ViewState with no default, so reading it before a value is set throws. It must be
    /// set before a non-empty list is bound, because every repeater item reads it.
    /// </summary>
    public KZ_ScreenMode ScreenMode
    {
      get { return (KZ_ScreenMode)ViewState["ScreenMode"]; }
      set { ViewState["ScreenMode"] = value; }
    }
    /// <summary>
    /// Like ScreenMode it has no default and throws if read unset. BindList reads it only when the
    /// invalid-parcel warning is visible, because the &amp;&amp; short-circuits.
    /// </summary>
    public bool IsRcb
    {
      get { return (bool)ViewState["IsRcb"]; }
      set { ViewState["IsRcb"] = value; }
    }
    /// <summary>
    /// Unlike the two properties above, this falls back to false when unset, so the cadastre button
    /// stays hidden until CanEdit is set to true.
    /// </summary>
    public bool CanEdit
    {
      get { return (bool)(ViewState["CanEdit"] ?? false); }
      set { ViewState["CanEdit"] = value; }
    }
    private List<NemovitostDetail> SeznamLv
    {
      // The list is kept in Session, not ViewState, under a key unique to this page instance, so
      // each open page has its own list. All edits change it in place until GetData hands it back
      // to the entity.
      get { return (List<NemovitostDetail>)Session[SeznamLvKey]; }
      set { Session[SeznamLvKey] = value; }
    }
    /// <summary>
    /// Created once per control instance and kept in ViewState, so every postback of the same page
    /// reaches the same Session entry. The "N" format gives 32 hex digits with no hyphens.
    /// </summary>
    private string SeznamLvKey
    {
      get
      {
        if (ViewState["SeznamLvKey"] == null)
          ViewState["SeznamLvKey"] = "SeznamLv_" + Guid.NewGuid().ToString("N");
        return (string)ViewState["SeznamLvKey"];
      }
    }
    /// <summary>
    /// Set only by Bind with a non-null entity and read by btnCheckCadastre_Click; reading it unset
    /// throws.
    /// </summary>
    private Int64 IdZajisteni
    {
      get { return (Int64)ViewState["IdZajisteni"]; }
      set { ViewState["IdZajisteni"] = value; }
    }
    /// <summary>
    /// Source of temporary negative ids for both new entries and new items. It starts at 0 on the
    /// first load, so the first new object gets -1 and the next gets -2, whatever its kind.
    /// </summary>
    private Int64 LastIdLv
    {
      get { return (Int64)ViewState["LastIdLv"]; }
      set { ViewState["LastIdLv"] = value; }
    }
    #endregion

    #region CheckPerformSave
    /// <summary>
    /// Counts the changes since OnPerformSave was last raised. It starts at 0 when nothing is
    /// stored.
    /// </summary>
    public int PerformSaveCounter
    {
      get
      {
        var value = ViewState["PerformSaveCounter"];
        return value != null ? (int) value : 0;
      }
      set
      {
        ViewState["PerformSaveCounter"] = value;
      }
    }
    /// <summary>
    /// Read from the app settings once and then cached in ViewState for later postbacks.
    /// </summary>
    public int PerformSaveLimit
    {
      get
      {
        var value = ViewState["PerformSaveLimit"];
        if (value == null)
        {
          try
          {
            // Convert.ToInt32 of a missing key (null) returns 0, so only a value that cannot be
            // parsed falls back to 15. With a limit of 0, every CheckPerformSave call raises the
            // event.
            value = Convert.ToInt32(ConfigurationManager.AppSettings["KZ_Nemovitost_PerformSaveLimit"]);
          }
          catch (Exception)
          {
            value = 15;
          }
          ViewState["PerformSaveLimit"] = value;
        }
        return (int) value;
      }
    }
    #endregion

    /// <summary>
    /// A null entity starts an empty list and leaves any earlier IdZajisteni in place. Otherwise
    /// the entity's own list object becomes the Session list, so later edits change that same
    /// object.
    /// </summary>
    public override void Bind(Nemovitost entity)
    {
      if (entity != null)
      {
        IdZajisteni = entity.Id;
        SeznamLv = entity.ListyVlastnictvi;
      }
      else
      {
        SeznamLv = new List<NemovitostDetail>();
      }
      BindList();
    }

    /// <summary>
    /// Rebinding the Repeater re-runs repNemList_ItemDataBound, which builds every nested grid, and
    /// the warning and cadastre button are then recomputed from the current list.
    /// </summary>
    private void BindList()
    {
      repNemList.DataSource = SeznamLv;
      repNemList.DataBind();
      if (SeznamLv != null)
      {
        // The warning shows when any item of any entry counts as a parcel (type code "P" or a
        // filled parcel number) and its check state is anything other than "V".
        lInvaalidParcels.Visible = SeznamLv.Exists(lv => lv.Polozky.Exists(p => (p.TypNemovitosti_Kod=="P" || !String.IsNullOrEmpty(p.CisloParcely)) && p.StavOvereniParcely!="V") );
      }
      else
      {
        lInvaalidParcels.Visible = false;
      }
      // The check button needs the warning plus IsRcb, View mode and CanEdit. In Edit mode it
      // stays hidden even when some parcels are unchecked.
      btnCheckCadastre.Visible = lInvaalidParcels.Visible && IsRcb && ScreenMode == KZ_ScreenMode.View && CanEdit;
    }

    /// <summary>
    /// Hands over the Session list itself, not a copy, so the entity sees every in-place edit made
    /// through this control.
    /// </summary>
    public override void GetData(ref Nemovitost entity)
    {
      entity.ListyVlastnictvi = SeznamLv;
    }

    /// <summary>
    /// The int is cast to KZ_ScreenMode without any range check.
    /// </summary>
    public void SetMode(int screenMode)
    {
      SetScreenMode((KZ_ScreenMode) screenMode);
    }

    /// <summary>
    /// The list is rebound because each repeater item and grid row reads ScreenMode while it is
    /// bound, so only a rebind shows or hides their edit controls.
    /// </summary>
    public void SetScreenMode(KZ_ScreenMode screenMode)
    {
      btnAddLv.Visible = screenMode == KZ_ScreenMode.Edit;
      ScreenMode = screenMode;
      BindList();
    }
    public event EventHandler OnPerformSave;
    /// <summary>
    /// With the default limit of 15 the counter goes from 0 up to 15 over the first 15 calls. The
    /// 16th call finds 15 not below 15, resets the counter to 1 and raises the event; after that
    /// the event fires on every 15th call.
    /// </summary>
    protected void CheckPerformSave()
    {
      int counter = PerformSaveCounter;
      if (counter < PerformSaveLimit)
      {
        PerformSaveCounter = counter + 1;
      }
      else
      {
        PerformSaveCounter = 1;
        if (OnPerformSave != null)
          OnPerformSave(this, new EventArgs());
      }
    }

    #region BASE

    /// <summary>
    /// The popup gets the frame reference on every request. LastIdLv is reset only on the first
    /// load, so the negative ids keep counting down across postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      KZ_LV_popup.mMainFrame = mMainFrame;
      if (!IsPostBack)
      {
        LastIdLv = 0;
      }
    }

    #endregion

    #region LV
    /// <summary>
    /// Replaces the Session list with a new empty one, so a list that was handed out earlier by
    /// GetData is no longer changed by this control.
    /// </summary>
    public void Clear()
    {
      SeznamLv = new List<NemovitostDetail>();
      BindList();
    }

    protected void btnAddLv_Click(object sender, EventArgs e)
    {
      KZ_LV_popup.Show();
    }

    /// <summary>
    /// Binds one entry. The entry's id is stored as a control attribute so that click and grid
    /// handlers can find the same entry in the Session list again later.
    /// </summary>
    protected void repNemList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
      if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
      {
        NemovitostDetail nd = e.Item.DataItem as NemovitostDetail;
        Label lblObec = e.Item.FindControl("lblObec") as Label;
        Label lblKatastr = e.Item.FindControl("lblKatastr") as Label;
        Label lblLv = e.Item.FindControl("lblLv") as Label;
        LinkButton btnLv = e.Item.FindControl("btnLv") as LinkButton;
        ImageButton btnDelete = e.Item.FindControl("btnDelete") as ImageButton;
        GridView gvDetails = e.Item.FindControl("gvDetails") as GridView;

        #region Tooltips and Labels
        lblObec.Text = nd.Obec.Popis;
        lblObec.ToolTip = nd.ObecTooltip;
        lblKatastr.Text = nd.KatastralniUzemi.DisplayField;
        lblLv.Text = nd.ListVlastnictviDisplay;
        // The plain label and the link button show the same text. Only in Edit mode is the link
        // button shown, and clicking it opens the popup.
        lblLv.Visible = ScreenMode != KZ_ScreenMode.Edit;
        btnLv.Text = nd.ListVlastnictviDisplay;
        btnLv.Attributes.Add("Id_Detail", nd.Id.ToString());
        btnLv.Visible = ScreenMode == KZ_ScreenMode.Edit;
        
        btnDelete.ImageUrl = GetImagePath("del_small.gif");
        btnDelete.Attributes.Add("Id_Detail", nd.Id.ToString());
        btnDelete.Visible = ScreenMode == KZ_ScreenMode.Edit;

        #endregion
        // The grid row handlers read these attributes back: ObecId filters the
        // part-of-municipality lists, and NemovitostId picks which entry's items a row event
        // changes.
        gvDetails.Attributes.Add("ObecId", nd.ObecId.GetValueToStringOrNull());
        gvDetails.Attributes.Add("NemovitostId", nd.Id.ToString()); 
        gvDetails.DataSource = nd.Polozky;
        gvDetails.DataBind();

        // Runs after the grid is bound, so an entry without items still renders the grid's footer
        // in Edit mode.
        EmptyGridFix(gvDetails);
      }
    }

    /// <summary>
    /// Removes the entry whose id text equals the button's Id_Detail attribute. First throws if no
    /// entry matches.
    /// </summary>
    protected void btnDelete_Click(object sender, ImageClickEventArgs e)
    {
      ImageButton btnDelete = sender as ImageButton;
      SeznamLv.Remove(SeznamLv.Where(lv => lv.Id.ToString().Equals(btnDelete.Attributes["Id_Detail"])).First());
      BindList();
      CheckPerformSave();
    }

    /// <summary>
    /// Copies the chosen entry's id and location fields into the popup.
    /// KZ_LV_popup_NemovitostDetail_Save_Click later finds the entry again through
    /// Id_Nemovitost_Detail.
    /// </summary>
    protected void btnLv_Click(object sender, EventArgs e)
    {
      mMainFrame.SetHiddenNoWait(false);
      LinkButton btnLv = sender as LinkButton;
      NemovitostDetail nd = SeznamLv.Where(lv => lv.Id.ToString().Equals(btnLv.Attributes["Id_Detail"])).First();
      KZ_LV_popup.Id_Nemovitost_Detail = nd.Id;
      KZ_LV_popup.Kraj_SelectedValue = nd.KrajId;
      KZ_LV_popup.Okres_SelectedValue = nd.OkresId;
      KZ_LV_popup.Obec_SelectedValue = nd.ObecId;
      KZ_LV_popup.Katastr_SelectedValue = nd.KatastralniUzemiId;
      KZ_LV_popup.Lv = nd.ListVlastnictvi;
      KZ_LV_popup.Show();
    }

    /// <summary>
    /// Acts only for IsRcb in Edit mode on a grid that has a data source but no rows. It binds one
    /// blank placeholder item, then hides that row and empties its controls, so the grid renders
    /// its header and footer instead of its empty view and the footer's insert controls stay
    /// usable.
    /// </summary>
    protected void EmptyGridFix(GridView grdView)
    {
      if ((IsRcb) && (ScreenMode == KZ_ScreenMode.Edit) && (grdView.Rows.Count == 0) && (grdView.DataSource != null) ) //Problem v .NETu: Poud se ve strankach udela empty GridView (AllowDelete=true), pak nasleduje PostBack (napr filtrovani) a uz se nerebinduje a udela se znovu header a footer
      {
        grdView.DataSource = new List<NemovitostDetailPolozka>() { new NemovitostDetailPolozka() };
        grdView.DataBind();
        grdView.Rows[0].Visible = false;
        grdView.Rows[0].Controls.Clear();
      }
    }

    /// <summary>
    /// Fills one grid row. A data row's template holds either labels (view) or edit controls (edit
    /// row), so each control is checked for null and only the ones that exist are filled. The
    /// footer always gets the edit controls for a new item.
    /// </summary>
    protected void gvDetails_RowDataBound(object sender, GridViewRowEventArgs e)
    {
      GridView gvDetails = sender as GridView;
      // Parsed for every row type, header included, because both data and footer rows load
      // part-of-municipality choices filtered by it.
      long obecId = Convert.ToInt64(gvDetails.Attributes["ObecId"].ToString());

      if (e.Row.RowType==DataControlRowType.DataRow)
      { //EDIT MODE
        NemovitostDetailPolozka polozka = e.Row.DataItem as NemovitostDetailPolozka;
        #region STAV OVEROVANI
        Label lblCheck = e.Row.FindControl("lblCheck") as Label;
        if (lblCheck!=null)
        {
          // Only items that count as parcels get a check marker, the same test that BindList uses
          // for the warning.
          if ((polozka.TypNemovitosti_Kod == "P") || (!String.IsNullOrEmpty(polozka.CisloParcely)))
          {
            // "V" clears the marker. "I" and "M" show a red "!", while "E" and any other code show
            // a green "!"; "E" and "I"/"M" also get their own tooltip text.
            switch (polozka.StavOvereniParcely)
            {
              case "E":
                lblCheck.Text = "!";
                lblCheck.ToolTip = "Při pokusu o ověření došlo k chybě";
                lblCheck.CssClass = "green_label";
                break;
              case "I":
                lblCheck.Text = "!";
                lblCheck.ToolTip = "Nevalidní";
                lblCheck.CssClass = "red_label";
                break;
              case "M":
                lblCheck.Text = "!";
                lblCheck.ToolTip = "Nejednoznačné";
                lblCheck.CssClass = "red_label";
                break;
              case "V":
                lblCheck.Text = "";
                lblCheck.ToolTip = "";
                break;
              default:
                lblCheck.Text = "!";
                lblCheck.ToolTip = "";
                lblCheck.CssClass = "green_label";
                break;
            }
          }
        }
        #endregion
        #region TYP
        Label lblTyp = e.Row.FindControl("lblTyp") as Label;
        if (lblTyp!=null)
        {
          lblTyp.Text = polozka.TypNemovitosti_Kod;
        }
        ExtendedDropDownList ddlTyp = e.Row.FindControl("ddlTyp") as ExtendedDropDownList;
        if (ddlTyp != null)
        {
          ddlTyp.DataSource = TypNemovitosti.GetCiselnikTypNemovitosti();
          ddlTyp.DataTextField = "Value";
          ddlTyp.DataValueField = "Value";
          ddlTyp.DataBind();
          ddlTyp.SelectedValue = polozka.TypNemovitosti_Kod;
          // Called directly so the date picker and unit box match the item's type code as soon as
          // the row is bound.
          ddlTyp_SelectedIndexChanged(ddlTyp, null);
        }
        #endregion
        #region EVIDENCE
        Label lblEvidence = e.Row.FindControl("lblEvidence") as Label;
        if (lblEvidence != null)
        {
          lblEvidence.Text = polozka.EvidenceParcely;
        }
        ExtendedDropDownList ddlEvidence = e.Row.FindControl("ddlEvidence") as ExtendedDropDownList;
        if (ddlEvidence != null)
        {
          ddlEvidence.DataSource = NemovitostDetailPolozka.GetCiselnikEvidenceParcely();
          ddlEvidence.DataTextField = "key";
          ddlEvidence.DataValueField = "value";
          ddlEvidence.DataBind();
          ddlEvidence.SelectedValue = polozka.EvidenceParcely;
        }
        #endregion
        #region PARCELA
        Label lblParcela = e.Row.FindControl("lblParcela") as Label;
        if (lblParcela != null)
        {
          lblParcela.Text = polozka.CisloParcely;
        }
        ExtendedTextBox tbParcela = e.Row.FindControl("tbParcela") as ExtendedTextBox;
        if (tbParcela != null)
        {
          tbParcela.Text = polozka.CisloParcely;
        }
        #endregion
        #region PozemekOd
        Label lblPravo = e.Row.FindControl("lblPravo") as Label;
        if (lblPravo != null)
        {
          lblPravo.Text = polozka.PravoStavbyDo.DateToShortStringOrNull();
        }
        ExtendedDatePicker dpPravo = e.Row.FindControl("dpPravo") as ExtendedDatePicker;
        if (dpPravo != null)
        {
          dpPravo.Value = polozka.PravoStavbyDo;
        }
        #endregion
        #region CastObce and CisloPopisne or Jednotka
        Label lblCast = e.Row.FindControl("lblCast") as Label;
        if ((lblCast != null) && (polozka.CastObce!=null))
        {
          lblCast.Text = polozka.CastObce.Popis;
        }
        ExtendedDropDownList ddlCast = e.Row.FindControl("ddlCast") as ExtendedDropDownList;
        if (ddlCast != null)
        {
          ddlCast.DataSource = ZajisteniBll.GetList_Ciselnik_CastObce_Podle_IdObec(cz.belletix.isor.Frame.Db.GetConnectionDB(),obecId, "", CodeLanguage);
          ddlCast.DataValueField = "Id";
          ddlCast.DataTextField = "DisplayField";
          ddlCast.DataBind();
          ddlCast.SelectedLongValue = polozka.CastObceId;
        }
        Label lblPopisne = e.Row.FindControl("lblPopisne") as Label;
        if (lblPopisne != null)
        {
          lblPopisne.Text = polozka.CisloPopisneEvidencni;
        }
        ExtendedTextBox tbPopisne = e.Row.FindControl("tbPopisne") as ExtendedTextBox;
        if (tbPopisne != null)
        {
          tbPopisne.Text = polozka.CisloPopisneEvidencni;
        }
        Label lblJednotka = e.Row.FindControl("lblJednotka") as Label;
        if (lblJednotka != null)
        {
          lblJednotka.Text = polozka.CisloJednotky;
        }
        ExtendedTextBox tbJednotka = e.Row.FindControl("tbJednotka") as ExtendedTextBox;
        if (tbJednotka != null)
        {
          tbJednotka.Text = polozka.CisloJednotky;
        }

        #endregion
        #region ALLOW EDIT and DELETE
        ImageButton ibEdit = e.Row.FindControl("ibEdit") as ImageButton;
        ImageButton ibDelete = e.Row.FindControl("ibDelete") as ImageButton;
        if (ibEdit != null)
        {
          ibEdit.Visible = ibDelete.Visible = IsRcb && (ScreenMode == KZ_ScreenMode.Edit);
        }
        #endregion
      }

      // The footer is the insert row. It is shown only for IsRcb in Edit mode, and its lists start
      // on their first item because no value is selected.
      if (e.Row.RowType==DataControlRowType.Footer)
      { //FOOTER
        #region ALLOW ADD
        e.Row.Visible = IsRcb && (ScreenMode == KZ_ScreenMode.Edit);
        #endregion
        #region TYP
        ExtendedDropDownList ddlTyp = e.Row.FindControl("ddlTyp") as ExtendedDropDownList;
        if (ddlTyp != null)
        {
          ddlTyp.DataSource = TypNemovitosti.GetCiselnikTypNemovitosti();
          ddlTyp.DataTextField = "Value";
          ddlTyp.DataValueField = "Value";
          ddlTyp.DataBind();
          ddlTyp_SelectedIndexChanged(ddlTyp, null);
        }
        #endregion
        #region EVIDENCE
        ExtendedDropDownList ddlEvidence = e.Row.FindControl("ddlEvidence") as ExtendedDropDownList;
        if (ddlEvidence != null)
        {
          ddlEvidence.DataSource = NemovitostDetailPolozka.GetCiselnikEvidenceParcely();
          ddlEvidence.DataTextField = "key";
          ddlEvidence.DataValueField = "value";
          ddlEvidence.DataBind();
        }
        #endregion
        #region CastObce
        ExtendedDropDownList ddlCast = e.Row.FindControl("ddlCast") as ExtendedDropDownList;
        if (ddlCast != null)
        {
          ddlCast.DataSource = ZajisteniBll.GetList_Ciselnik_CastObce_Podle_IdObec(cz.belletix.isor.Frame.Db.GetConnectionDB(),obecId, "", CodeLanguage);
          ddlCast.DataValueField = "Id";
          ddlCast.DataTextField = "DisplayField";
          ddlCast.DataBind();
        }
        #endregion
      }
    }

    /// <summary>
    /// Cancel, edit and the other row handlers rebind from the Session list. The grid is not
    /// rebound on its own, and a rebind is needed to change which row shows edit controls.
    /// </summary>
    protected void gvDetails_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
      GridView gvDetails;
      try
      {
        gvDetails = sender as GridView;
        gvDetails.EditIndex = -1;
        Int64 NemovitostId = Convert.ToInt64(gvDetails.Attributes["NemovitostId"].ToString());

        RebindDetails(gvDetails, SeznamLv.Where(n => n.Id == NemovitostId).First().Polozky);

      }
      catch (Exception ex)
      {
        mMainFrame.AsyncAlert(ex.ToString());
      }
    }

    /// <summary>
    /// Setting EditIndex before the rebind makes the bound row use the edit template.
    /// </summary>
    protected void gvDetails_RowEditing(object sender, GridViewEditEventArgs e)
    {
      GridView gvDetails;
      try
      {
        gvDetails = sender as GridView;
        gvDetails.EditIndex = e.NewEditIndex;
        Int64 NemovitostId = Convert.ToInt64(gvDetails.Attributes["NemovitostId"].ToString());

        RebindDetails(gvDetails, SeznamLv.Where(n => n.Id == NemovitostId).First().Polozky);
      }
      catch (Exception ex)
      {
        mMainFrame.AsyncAlert(ex.ToString());
      }
    }

    /// <summary>
    /// The row's data is read before the rebind, while Rows still holds the edit controls the user
    /// typed into. The item is taken by grid row index, so grid rows must stay in the same order as
    /// Polozky.
    /// </summary>
    protected void gvDetails_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
      GridView gvDetails;
      GridViewRow row;
      NemovitostDetailPolozka polozka;
      String msg;
      try
      {
        gvDetails = sender as GridView;
        gvDetails.EditIndex = -1;
        row = gvDetails.Rows[e.RowIndex];
        Int64 NemovitostId = Convert.ToInt64(gvDetails.Attributes["NemovitostId"].ToString());
        polozka = SeznamLv.Where(n => n.Id == NemovitostId).First().Polozky[e.RowIndex];

        // Writes the row's values into the item only when it is valid. Messages are shown either
        // way, and an invalid row leaves the item unchanged.
        ValidateAndGetRowData(row, ref polozka, out msg);

        RebindDetails(gvDetails, SeznamLv.Where(n => n.Id == NemovitostId).First().Polozky);

        if (msg != String.Empty)
        {
          mMainFrame.AsyncAlert(msg);
        }
        CheckPerformSave();
      }
      catch (Exception ex)
      {
        mMainFrame.AsyncAlert(ex.ToString());
      }
    }

    /// <summary>
    /// Removes the item by grid row index, which relies on grid rows and Polozky being in the same
    /// order.
    /// </summary>
    protected void gvDetails_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
      GridView gvDetails;
      try
      {
        gvDetails = sender as GridView;
        gvDetails.EditIndex = -1;
        GridViewRow row = gvDetails.Rows[e.RowIndex];
        Int64 NemovitostId = Convert.ToInt64(gvDetails.Attributes["NemovitostId"].ToString());

        SeznamLv.Where(n => n.Id == NemovitostId).First().Polozky.RemoveAt(e.RowIndex);

        RebindDetails(gvDetails, SeznamLv.Where(n => n.Id == NemovitostId).First().Polozky);
        // Deleting the last item leaves an empty grid, so the placeholder fix keeps the footer
        // available for a new insert.
        EmptyGridFix(gvDetails);
        CheckPerformSave();
      }
      catch (Exception ex)
      {
        mMainFrame.AsyncAlert(ex.ToString());
      }
    }

    /// <summary>
    /// Handles only the footer's "Insert" command. Other command names fall through without any
    /// action.
    /// </summary>
    protected void gvDetails_RowCommand(object sender, GridViewCommandEventArgs e)
    {
      if (e.CommandName.Equals("Insert"))
      {
        try
        {
          GridView gvDetails = sender as GridView;
          Int64 NemovitostId = Convert.ToInt64(gvDetails.Attributes["NemovitostId"].ToString());
          // The counter is decremented before validation, so a failed insert also uses up an id,
          // for example -3 is skipped and the next insert gets -4.
          NemovitostDetailPolozka polozka = new NemovitostDetailPolozka() { Id = --LastIdLv, IdNemovitostDetail = NemovitostId };
          String msg;
          if (ValidateAndGetRowData(gvDetails.FooterRow, ref polozka, out msg))
          {
            // Only a valid item is added. RebindDetails keeps what is typed in the footer, so the
            // footer still shows the entered values after an insert.
            SeznamLv.Where(n => n.Id == NemovitostId).First().Polozky.Add(polozka);
            RebindDetails(gvDetails, SeznamLv.Where(n => n.Id == NemovitostId).First().Polozky);
          }
          if (msg != String.Empty)
          {
            mMainFrame.AsyncAlert(msg);
          }
          CheckPerformSave();
        }
        catch (Exception ex)
        {
          mMainFrame.AsyncAlert(ex.ToString());
        }
      }
    }

    /// <summary>
    /// Checks the row's edit controls against the selected type code and copies them into polozka
    /// only when isValid stays true. msg collects one line for each problem found.
    /// </summary>
    private bool ValidateAndGetRowData(GridViewRow row, ref NemovitostDetailPolozka polozka, out string msg)
    {
      msg = "";
      bool isValid = true;
      ExtendedDropDownList ddlTyp = row.FindControl("ddlTyp") as ExtendedDropDownList;
      ExtendedDropDownList ddlEvidence = row.FindControl("ddlEvidence") as ExtendedDropDownList;
      ExtendedTextBox tbParcela = row.FindControl("tbParcela") as ExtendedTextBox;
      ExtendedDatePicker dpPravo = row.FindControl("dpPravo") as ExtendedDatePicker;
      ExtendedDropDownList ddlCast = row.FindControl("ddlCast") as ExtendedDropDownList;
      ExtendedTextBox tbPopisne = row.FindControl("tbPopisne") as ExtendedTextBox;
      ExtendedTextBox tbJednotka = row.FindControl("tbJednotka") as ExtendedTextBox;

      #region PARCELA
      if (tbParcela.Text == String.Empty)
      {
        // An empty parcel number is an error only for type codes "P" and "R".
        if ((ddlTyp.SelectedValue == "P") || (ddlTyp.SelectedValue == "R"))
        {
          isValid = false;
          msg += "Pole 'Číslo parcely' musí být vyplněno\n";
        }
      }
      if (tbParcela.Text != String.Empty)
      {
        // Optional "St. " or "st. ", then 1 to 5 digits, then optionally "/" with 1 to 3 digits,
        // then optionally " díl " with one digit. For example "st. 1234/56 díl 3" matches, and
        // "123456" fails on its sixth digit.
        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^([Ss]t. )?[\d]{1,5}(/[\d]{1,3})?( díl [\d]{1})?$");
        System.Text.RegularExpressions.Match match = regex.Match(tbParcela.Text);
        if (!match.Success)
        {
          isValid = false;
          msg += "Pole 'Číslo parcely' neodpovídá validační masce\n";
        }
      }
      #endregion

      #region PRAVO STAVBY
      // The building-right date is required only for type "R", the same type for which
      // ddlTyp_SelectedIndexChanged shows the date picker.
      if (!dpPravo.Value.HasValue && (ddlTyp.SelectedValue == "R"))
      {
        isValid = false;
        msg += "Pole 'Právo stavby' musí být vyplněno\n";
      }
      #endregion

      #region POPISNE
      if (tbPopisne.Text == String.Empty)
      {
        if ((ddlTyp.SelectedValue == "B") || (ddlTyp.SelectedValue == "U"))
        {
          isValid = false;
          msg += "Pole 'Číslo popisné/evidenční' musí být vyplněno\n";
        }
      }
      if (tbPopisne.Text != String.Empty)
      {
        // Accepts 1 to 4 digits with an optional "Ev " or "ev " prefix, or the word "bez". For
        // example "Ev 12" matches and "12345" does not.
        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^(([Ee]v )?[\d]{1,4})$|^(bez)$");
        System.Text.RegularExpressions.Match match = regex.Match(tbPopisne.Text);
        if (!match.Success)
        {
          // A mask mismatch here only adds a message and does not change isValid, so the values
          // are still saved. The unit-number mask below works the same way.
          msg += "Pole 'Číslo popisné/evidenční' neodpovídá validační masce\n";
        }
      }
      #endregion

      #region JEDNOTKA
      if ((tbJednotka.Text == String.Empty) && (ddlTyp.SelectedValue == "U"))
      {
        isValid = false;
        msg += "Pole 'Číslo jednotky' musí být vyplněno\n";
      }
      if (tbJednotka.Text != String.Empty)
      {
        // 1 to 6 digits only, so "1234567" or "12a" add a message.
        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[\d]{1,6}$");
        System.Text.RegularExpressions.Match match = regex.Match(tbJednotka.Text);
        if (!match.Success)
        {
          msg += "Pole 'Číslo jednotky' neodpovídá validační masce\n";
        }
      }
      #endregion

      if (isValid)
      {
        polozka.TypNemovitosti_Kod = ddlTyp.SelectedValue;
        polozka.EvidenceParcely = ddlEvidence.SelectedValue;
        polozka.CisloParcely = tbParcela.Text;
        // The date is kept only for type "R" and set to null otherwise, even when the hidden
        // picker still holds a value.
        polozka.PravoStavbyDo = ddlTyp.SelectedValue == "R" ? dpPravo.Value : null;
        // A selection that is null, zero or negative is stored as no part of municipality. The
        // description is then set only when a real id was chosen.
        polozka.CastObceId = (ddlCast.SelectedLongValue != null) && (ddlCast.SelectedLongValue > 0) ? ddlCast.SelectedLongValue : null;
        if (polozka.CastObceId != null)
        {
          polozka.NastavPopisCastiObce(ddlCast.SelectedItem.Text);
        }
        polozka.CisloPopisneEvidencni = tbPopisne.Text;
        // The unit number is kept only for type "U" and cleared to an empty string for every other
        // type.
        polozka.CisloJednotky = ddlTyp.SelectedValue == "U" ? tbJednotka.Text : String.Empty;

      }
      return isValid;
    }

    /// <summary>
    /// Copies the footer's current inputs into a new item without any validation, so RebindDetails
    /// can restore them after DataBind creates a new footer.
    /// </summary>
    private NemovitostDetailPolozka StoreFooterData(GridView gvDetails)
    {
      ExtendedDropDownList ddlTyp = gvDetails.FooterRow.FindControl("ddlTyp") as ExtendedDropDownList;
      ExtendedDropDownList ddlEvidence = gvDetails.FooterRow.FindControl("ddlEvidence") as ExtendedDropDownList;
      ExtendedTextBox tbParcela = gvDetails.FooterRow.FindControl("tbParcela") as ExtendedTextBox;
      ExtendedDatePicker dpPravo = gvDetails.FooterRow.FindControl("dpPravo") as ExtendedDatePicker;
      ExtendedDropDownList ddlCast = gvDetails.FooterRow.FindControl("ddlCast") as ExtendedDropDownList;
      ExtendedTextBox tbPopisne = gvDetails.FooterRow.FindControl("tbPopisne") as ExtendedTextBox;
      ExtendedTextBox tbJednotka = gvDetails.FooterRow.FindControl("tbJednotka") as ExtendedTextBox;

      return new NemovitostDetailPolozka() { TypNemovitosti_Kod = ddlTyp.SelectedValue, 
        EvidenceParcely = ddlEvidence.SelectedValue, 
        CisloParcely = tbParcela.Text, 
        PravoStavbyDo = dpPravo.Value, 
        CastObceId = ddlCast.SelectedLongValue, 
        CisloPopisneEvidencni = tbPopisne.Text, 
        CisloJednotky = tbJednotka.Text };
    }
    /// <summary>
    /// Puts saved inputs back into the new footer controls, then re-applies the type-based
    /// visibility of the date picker and unit box.
    /// </summary>
    private void RestoreFooterData(GridView gvDetails, NemovitostDetailPolozka polozka)
    {
      ExtendedDropDownList ddlTyp = gvDetails.FooterRow.FindControl("ddlTyp") as ExtendedDropDownList;
      ExtendedDropDownList ddlEvidence = gvDetails.FooterRow.FindControl("ddlEvidence") as ExtendedDropDownList;
      ExtendedTextBox tbParcela = gvDetails.FooterRow.FindControl("tbParcela") as ExtendedTextBox;
      ExtendedDatePicker dpPravo = gvDetails.FooterRow.FindControl("dpPravo") as ExtendedDatePicker;
      ExtendedDropDownList ddlCast = gvDetails.FooterRow.FindControl("ddlCast") as ExtendedDropDownList;
      ExtendedTextBox tbPopisne = gvDetails.FooterRow.FindControl("tbPopisne") as ExtendedTextBox;
      ExtendedTextBox tbJednotka = gvDetails.FooterRow.FindControl("tbJednotka") as ExtendedTextBox;

      ddlTyp.SelectedValue = polozka.TypNemovitosti_Kod;
      ddlTyp_SelectedIndexChanged(ddlTyp, null);
      ddlEvidence.SelectedValue = polozka.EvidenceParcely;
      tbParcela.Text = polozka.CisloParcely;
      dpPravo.Value = polozka.PravoStavbyDo;
      ddlCast.SelectedLongValue = polozka.CastObceId;
      tbPopisne.Text = polozka.CisloPopisneEvidencni;
      tbJednotka.Text = polozka.CisloJednotky;
    }

    /// <summary>
    /// DataBind creates the footer again and would lose what the user typed there, so the footer is
    /// saved before the bind and restored after it.
    /// </summary>
    private void RebindDetails(GridView gvDetails, List<NemovitostDetailPolozka> polozky)
    {
        NemovitostDetailPolozka footerData = StoreFooterData(gvDetails);
        gvDetails.DataSource = polozky;
        gvDetails.DataBind();
        RestoreFooterData(gvDetails, footerData);
    }

    #endregion

    /// <summary>
    /// Shows the date picker only for type "R" and the unit box only for type "U". It is also
    /// called directly with a null EventArgs from row binding and from footer restore.
    /// </summary>
    protected void ddlTyp_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        ExtendedDropDownList ddlTyp = sender as ExtendedDropDownList;
        // Assumes the list sits directly in a cell, so that its grandparent is the GridViewRow. If
        // it is nested deeper, the lookup fails and the exception is shown as an alert.
        GridViewRow row = ddlTyp.Parent.Parent as GridViewRow;

        ExtendedDatePicker dpPravo = row.FindControl("dpPravo") as ExtendedDatePicker;
        ExtendedTextBox tbJednotka = row.FindControl("tbJednotka") as ExtendedTextBox;
        dpPravo.Visible = ddlTyp.SelectedValue == "R";
        tbJednotka.Visible = ddlTyp.SelectedValue == "U";
      }
      catch (Exception ex)
      {
        mMainFrame.AsyncAlert(ex.ToString());
      }
    }

    /// <summary>
    /// A new entry gets the next negative id and an empty item list before it is appended. An
    /// existing entry is found by the popup's id and changed in place, and its items stay as they
    /// are.
    /// </summary>
    protected void KZ_LV_popup_NemovitostDetail_Save_Click(object sender, EventArgs e)
    {
      if (KZ_LV_popup.IsNew)
      {
        NemovitostDetail nd = new NemovitostDetail(cz.belletix.isor.Frame.Db.GetConnectionDB(), ObjectFactory.DbLibWrapper, "CZ");
        nd.Id = --LastIdLv;
        nd.ListVlastnictvi = KZ_LV_popup.Lv;
        nd.KatastralniUzemiId = KZ_LV_popup.Katastr_SelectedValue;
        nd.ObecId = KZ_LV_popup.Obec_SelectedValue;
        nd.OkresId = KZ_LV_popup.Okres_SelectedValue;
        nd.KrajId = KZ_LV_popup.Kraj_SelectedValue;
        nd.Polozky = new List<NemovitostDetailPolozka>();
        // Called after the location ids are set, in both branches, so it works on the values just
        // copied from the popup.
        nd.NactiCiselniky();
        SeznamLv.Add(nd);
      }
      else
      {
        // First throws if the popup's id matches no entry in the Session list.
        NemovitostDetail nd = SeznamLv.Where(lv => lv.Id == KZ_LV_popup.Id_Nemovitost_Detail.Value).First();
        nd.ListVlastnictvi = KZ_LV_popup.Lv;
        nd.KatastralniUzemiId = KZ_LV_popup.Katastr_SelectedValue;
        nd.ObecId = KZ_LV_popup.Obec_SelectedValue;
        nd.OkresId = KZ_LV_popup.Okres_SelectedValue;
        nd.KrajId = KZ_LV_popup.Kraj_SelectedValue;
        nd.NactiCiselniky();
      }
      BindList();
      CheckPerformSave();
    }

    /// <summary>
    /// Replaces the Session list with the list returned by NemovitostBll.CheckInCadastre, using
    /// IdZajisteni from Bind. The rebind then recomputes the warning and button from the new check
    /// states.
    /// </summary>
    protected void btnCheckCadastre_Click(object sender, EventArgs e)
    {
      SeznamLv = NemovitostBll.CheckInCadastre(NORSATIX.Isor.Common.Data.DataHelper.GetDbLibWrapper(NORSATIX.Isor.Common.Data.Modul.KZ).DBLib , IdZajisteni, SeznamLv);
      BindList();
    }
  }
}
