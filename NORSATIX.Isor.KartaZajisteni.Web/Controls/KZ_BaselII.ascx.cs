/*
 * Shows, for a Zajisteni record taken from the parent KZ_Detail control, a grid of hard questions
 * (TvrdaOtazka) whose answers can be edited by role. It also shows a grid of limits, with modal
 * popups for editing a limit's fields and partners, answering a limit's questions, deleting limits
 * and downloading selected limits as a PDF. Bind is the central refresh: it sets button
 * visibility, loads the user's role codes into ViewState, binds both grids and then replays any
 * action deferred in Session. Each editing action first calls LockKZ, which may create a new
 * version of the record. When it does, the action name and ids are parked in Session["action"] and
 * Session["ids"] and Redirect is called, so the next Bind resumes the action on the new version.
 * The record id, new-version id, timestamp and screen mode live on the parent KZ_Detail, while
 * role lists and the partners being edited are kept in ViewState across postbacks.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using log4net;
using NORSATIX.Isor.Common.DRAVIDOR;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using static NORSATIX.Isor.KartaZajisteni.Common.UserRights;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.BaselII;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using cz.belletix.isor.Frame;
using BaselII = NORSATIX.Isor.KartaZajisteni.Data.BaselII;


#endregion

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
  public partial class KZ_BaselII : KZ_AppUserControl<Zajisteni>
  {
    /// <summary>
    /// Class-scoped logger, written to when Bind receives no entity.
    /// </summary>
    private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    #region "Properties"

    /// <summary>
    /// Limit id from the IdLimit query string parameter, or null when it is absent or not a valid
    /// long; e.g. ?IdLimit=abc yields null. gvLimity_RowDataBound paints the matching limit row
    /// yellow.
    /// </summary>
    public long? QSLimitId
    {
      get
      {
        long idLimit;
        if (Request.QueryString["IdLimit"] != null && long.TryParse(Request.QueryString["IdLimit"], out idLimit))
        {
          return idLimit;
        }
        return null;
      }
    }

    #endregion

    #region "EventHandlers"

    /// <summary>
    /// Registers the print button for a full postback because its handler writes a PDF straight
    /// into Response, which an update panel's partial request could not hand over as a download.
    /// The currency list is bound only on the first load and is kept in ViewState on postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnPrintLimits);

      if (!IsPostBack)
      {
        BindCiselniky();
      }

      // Looked up on every request, postback or not.
      mMainFrame = FindFirstParentOfType<MainFrame>();
    }

    /// <summary>
    /// Reloads the record by the parent's current IdZajisteni and rebinds it; it is used after
    /// saves, deletes and mode switches so the grids show what is stored.
    /// </summary>
    protected void Bind()
    {
      Zajisteni zajisteni = KZDetailControl.GetZajisteni(IdZajisteni);
      Bind(zajisteni);
    }

    public override void Bind(Zajisteni entity)
    {
      Bind(entity, false);
    }

    /// <summary>
    /// With setEditMode true, it first locks the record (and possibly versions it) and switches the
    /// hard-question section into edit mode, then binds as usual.
    /// </summary>
    public void Bind(Zajisteni entity, bool setEditMode)
    {
      // A missing entity alerts the user and logs the id, then returns and leaves every control as
      // it was.
      if (entity == null)
      {
        base.AsyncAlert($"Nepodařilo se načíst detail zajištění (idZajisteni={IdZajisteni})");
        log.Error($"Nepodařilo se načíst detail zajištění (idZajisteni={IdZajisteni})");
        return;
      }

      if (setEditMode)
      {
        bool newVersion;
        if (this.LockKZ(out newVersion))
        {
          // Locking produced a new version, so edit mode is deferred: the Bind that runs after the
          // redirect finds "Bind_EditMode" in the action switch below.
          if (newVersion)
          {
            Session["action"] = "Bind_EditMode";
            Redirect(IdZajisteni, "baselii");
          }

          cmoTvrdeOtazky.Mode = ControlMode.EDIT;
          btnZmenitTvrdeOtazky.Visible = false;
          btnUlozitTvrdeOtazky.Visible = btnZpetTvrdeOtazky.Visible = true;
          tblButtons.Visible = tblButtonsLimit.Visible = false;
        }
      }

      // The verify button shows only when all four hold: the module code is "KZ", the user has
      // EDIT_OVERENI, the record is unassigned or assigned to this user with no task or the
      // current module's task, and the state is Rozpracovane. For example, with KodUloha other
      // than "KZ" it stays hidden whatever the rights.
      bool overitFromIS = KodUloha != "KZ";
      bool naOverovaciJeUloha = (entity.AktualizujeId == null || CurrentIdUser == entity.AktualizujeId.Value) && (entity.HistorieUlohaId == null || (long)Ciselnik_Uloha.GetByKod(KodUloha) == entity.HistorieUlohaId.Value);
      bool canOverit = UzivatelskaPrava.HasUserRights(UserOperations.EDIT_OVERENI);
      bool zajisteniJeRozpracovana = (entity.StavZajisteniId.Value == (long)Ciselnik_StavZajisteni.StavZajisteni.Rozpracovane);
      btnOverit.Visible = !(overitFromIS || !canOverit || !naOverovaciJeUloha || !zajisteniJeRozpracovana);

      // Stored on the parent; CreateNewKZVersionIfNeeded later passes it to
      // ZajisteniBll.NovaVerze.
      this.EntityTimeStamp = entity.LastModified;

      // Reset before the question grid binds. gvTvrdeOtazky_RowDataBound raises it when any row's
      // group matches one of the user's roles, and gvTvrdeOtazky_DataBound reads it to show the
      // change button.
      CanEditTvrdeOtazky = false;

      // UznatelnostBasel2 null counts as false. When the section is hidden, the rest of Bind is
      // skipped, including the replay of a Session action.
      phBaselII.Visible = entity.UznatelnostBasel2.GetValueOrDefault();
      phNoBaselII.Visible = !(entity.UznatelnostBasel2.GetValueOrDefault());

      if (!phBaselII.Visible)
      {
        return;
      }

      // Role codes are read again on every bind. The name map is cleared first because it persists
      // in ViewState, and Add would throw on a key that is already there.
      UserRoles = CommonUserDirectory.GetRolesForUser((int)CurrentIdUser).Select(x => x.Code).ToList();
      UserRolesNames.Clear();
      UserRolesNames.Add("RCB_COL_COL_MAN", "Collateral Management");
      UserRolesNames.Add("RCB_COL_SALES", "Obchod");
      UserRolesNames.Add("RCB_COL_CC", "Credit Control");
      UserRolesNames.Add("RCB_COL_RISK", "Risk");

      #region "TvrdeOtazky"

      List<TvrdaOtazka> otazky = TvrdaOtazka.GetForZajisteni(entity.Id);
      if (otazky.Count > 0)
      {
        panTvrdeOtazky.Visible = true;
        gvTvrdeOtazky.DataSource = otazky;
        gvTvrdeOtazky.DataBind();

        // Overall result for the whole record, computed by TvrdaOtazka.GetResult, not from the
        // rows shown.
        lblTORes.Text = TvrdaOtazka.GetResult(entity.Id) ? "Yes" : "No";
      }
      else
      {
        panTvrdeOtazky.Visible = false;
      }

      #endregion



      #region "Limity"

      BindLimity();

      #endregion

      #region "Fixace"

      // inDialog=1 hides every action button, including ones made visible earlier in this Bind.
      if ((Request.QueryString["inDialog"] != null) && (Request.QueryString["inDialog"] == "1"))
      {
        btnCreateLimit.Visible = btnDeleteLimits.Visible = btnOverit.Visible = btnPrintLimits.Visible = btnRemovePartner.Visible = btnSaveLimit.Visible = btnUlozitTvrdeOtazky.Visible = btnZmenitTvrdeOtazky.Visible = btnZpetTvrdeOtazky.Visible = false;
      }

      #endregion

      #region "Ostatni akce"

      // Replays an action that was deferred before a Redirect to a new version. The entry is
      // cleared before dispatch, so it runs only once even though several branches call Bind
      // again.
      if (Session["action"] != null)
      {
        string action = Session["action"].ToString();
        Session["action"] = null;
        switch (action)
        {
          case "Bind_EditMode":
          case "btnZmenitTvrdeOtazky_Click":

            if (action == "btnZmenitTvrdeOtazky_Click")
            {
              ZmenitTvrdeOtazky();
            }
            else
            {
              cmoTvrdeOtazky.Mode = ControlMode.EDIT;
              btnZmenitTvrdeOtazky.Visible = false;
              btnUlozitTvrdeOtazky.Visible = btnZpetTvrdeOtazky.Visible = true;
              tblButtons.Visible = tblButtonsLimit.Visible = false;
            }


            break;
          case "btnCreateLimit_Click":
            CreateLimit();
            break;
          case "gvLimity_RowCommand_detail":

            // The id stored in Session goes through BaselII.Limit.GetLastForId before use, here
            // and in the delete branch, whereas the non-deferred paths use the id as received.
            long idLimitDetail = BaselII.Limit.GetLastForId(Convert.ToInt64(Session["ids"]));
            Session["ids"] = null;
            Limit_Detail(idLimitDetail);
            break;
          case "gvLimity_RowCommand_otazky":

            long idLimitOtazky = BaselII.Limit.GetLastForId(Convert.ToInt64(Session["ids"]));
            Session["ids"] = null;
            Limit_Otazky(idLimitOtazky);
            break;
          case "msg_MessageBoxResult_DELETELIMITS":

            // For deletion, Session["ids"] holds the long[] from the message box arguments, not
            // the single id used by the two cases above.
            long[] idsLimits = (long[])Session["ids"];
            Session["ids"] = null;
            foreach (long idLimit in idsLimits)
            {
              BaselII.Limit.DeleteLimit(BaselII.Limit.GetLastForId(idLimit), UserIdentity.Current.Name);
            }
            this.Bind();

            break;

        }
      }
      #endregion
    }

    /// <summary>
    /// Nothing is copied back into the entity; this control persists its data through TvrdaOtazka
    /// and BaselII.Limit calls.
    /// </summary>
    public override void GetData(ref Zajisteni entity)
    {
    }


    // Tvrde otazky

    protected void gvTvrdeOtazky_RowDataBound(object sender, GridViewRowEventArgs e)
    {
      // Only data rows carry a TvrdaOtazka item; header and footer rows are left untouched.
      if (e.Row.RowType != DataControlRowType.DataRow)
      {
        return;
      }

      TvrdaOtazka otazka = e.Row.DataItem as TvrdaOtazka;
      if (otazka != null)
      {
        Label lblOdpoved = e.Row.FindControl("lblOdpoved") as Label;
        ExtendedDropDownList ddlOdpoved = e.Row.FindControl("ddlOdpoved") as ExtendedDropDownList;
        if ((ddlOdpoved != null) && (lblOdpoved != null))
        {
          // A row is editable only if the question's Skupina flags share at least one role with
          // the user. One such row is enough to enable the change button for the whole section.
          bool canEditAnswer = this.CanUserEditAnswer(otazka.Skupina);
          if (canEditAnswer == true)
          {
            this.CanEditTvrdeOtazky = true;
          }

          if ((cmoTvrdeOtazky.Mode == ControlMode.EDIT) && (canEditAnswer != false))
          {
            ddlOdpoved.Visible = true;
            lblOdpoved.Visible = false;

            // Options are added on each bind in edit mode. CommandArgument keeps the stored answer
            // id ("NULL" when there is none), and CommandArgument2 keeps the question id, which
            // btnUlozitTvrdeOtazky_Click parses back.
            ddlOdpoved.Items.Add(new ListItem("Missing", "NULL"));
            ddlOdpoved.Items.Add(new ListItem("No", "0"));
            ddlOdpoved.Items.Add(new ListItem("Yes", "1"));

            ddlOdpoved.CommandArgument = (!otazka.IdOdpoved.HasValue ? "NULL" : otazka.IdOdpoved.GetValueOrDefault().ToString());
            ddlOdpoved.CommandArgument2 = otazka.IdOtazka.ToString();
            ddlOdpoved.SelectedBoolValueNullable = otazka.Odpoved;
          }
          else
          {
            ddlOdpoved.Visible = false;
            lblOdpoved.Visible = true;

            if (otazka.Odpoved != null)
            {
              lblOdpoved.Text = otazka.Odpoved.GetValueOrDefault() ? "Yes" : "No";
            }
            else
            {
              lblOdpoved.Text = "Missing";
            }
          }
        }

        // The lblOdpoved variable is reused for the group label, which lists the roles whose flags
        // are set in Skupina.
        lblOdpoved = e.Row.FindControl("lblSkupina") as Label;
        if (lblOdpoved != null)
        {
          lblOdpoved.Text = GetUserRolesString(otazka.Skupina);

        }
      }
    }

    /// <summary>
    /// Joins the display names of each role flag set in skupina, always in the order Risk, CC,
    /// COL_MAN, SALES; e.g. RCB_COL_RISK | RCB_COL_SALES gives "Risk, Obchod". It relies on Bind
    /// having filled UserRolesNames, because the dictionary indexer throws KeyNotFoundException for
    /// a missing key.
    /// </summary>
    public string GetUserRolesString(BaselII.Skupina skupina)
    {
      List<string> roles = new List<string>();
      if ((skupina & BaselII.Skupina.RCB_COL_RISK) == BaselII.Skupina.RCB_COL_RISK)
      {
        roles.Add(UserRolesNames["RCB_COL_RISK"]);
      }

      if ((skupina & BaselII.Skupina.RCB_COL_CC) == BaselII.Skupina.RCB_COL_CC)
      {
        roles.Add(UserRolesNames["RCB_COL_CC"]);
      }

      if ((skupina & BaselII.Skupina.RCB_COL_COL_MAN) == BaselII.Skupina.RCB_COL_COL_MAN)
      {
        roles.Add(UserRolesNames["RCB_COL_COL_MAN"]);
      }

      if ((skupina & BaselII.Skupina.RCB_COL_SALES) == BaselII.Skupina.RCB_COL_SALES)
      {
        roles.Add(UserRolesNames["RCB_COL_SALES"]);
      }
      return string.Join(", ", roles.ToArray());
    }

    /// <summary>
    /// True as soon as one flag set in skupina has its role code in UserRoles. A Skupina with no
    /// flags, or flags held by none of the user's roles, returns false.
    /// </summary>
    public bool CanUserEditAnswer(BaselII.Skupina skupina)
    {
      if ((skupina & BaselII.Skupina.RCB_COL_RISK) == BaselII.Skupina.RCB_COL_RISK)
      {
        if (UserRoles.Contains("RCB_COL_RISK"))
        {
          return true;
        }
      }

      if ((skupina & BaselII.Skupina.RCB_COL_CC) == BaselII.Skupina.RCB_COL_CC)
      {
        if (UserRoles.Contains("RCB_COL_CC"))
        {
          return true;
        }
      }

      if ((skupina & BaselII.Skupina.RCB_COL_COL_MAN) == BaselII.Skupina.RCB_COL_COL_MAN)
      {
        if (UserRoles.Contains("RCB_COL_COL_MAN"))
        {
          return true;
        }
      }

      if ((skupina & BaselII.Skupina.RCB_COL_SALES) == BaselII.Skupina.RCB_COL_SALES)
      {
        if (UserRoles.Contains("RCB_COL_SALES"))
        {
          return true;
        }
      }

      return false;

    }

    /// <summary>
    /// Created on first access, so callers never get null, and kept in ViewState so the codes read
    /// in Bind persist across postbacks.
    /// </summary>
    protected List<string> UserRoles
    {
      get
      {
        if (ViewState["UserRoles"] == null)
        {
          ViewState["UserRoles"] = new List<string>();
        }
        return (List<string>)ViewState["UserRoles"];
      }
      set
      {
        ViewState["UserRoles"] = value;
      }
    }

    protected Dictionary<string, string> UserRolesNames
    {
      get
      {
        if (ViewState["UserRolesNames"] == null)
        {
          ViewState["UserRolesNames"] = new Dictionary<string, string>();
        }
        return (Dictionary<string, string>)ViewState["UserRolesNames"];
      }
      set
      {
        ViewState["UserRolesNames"] = value;
      }
    }

    /// <summary>
    /// Delegates to the parent KZ_Detail; this control must be hosted inside one.
    /// </summary>
    public KZ_ScreenMode ScreenMode
    {
      get
      {
        return KZDetailControl.ScreenMode;
      }
      set
      {
        KZDetailControl.ScreenMode = value;
      }
    }

    /// <summary>
    /// Walks up the control tree on every access. The id, new-version id, timestamp and screen mode
    /// all go through it.
    /// </summary>
    public KZ_Detail KZDetailControl
    {
      get { return this.FindFirstParentOfType<KZ_Detail>(); }
    }

    protected void SaveLimit()
    {
      BaselII.Limit limit;
      if (IdLimit != null)
      {
        limit = BaselII.Limit.GetForId(IdLimit.GetValueOrDefault());
      }
      else
      {
        limit = new BaselII.Limit(IdZajisteni, null, null);
      }

      if (limit != null)
      {
        limit.Castka = tbCastka.DecimalValue;
        limit.MenaId = ddlMena.SelectedLongValue;
        limit.Nazev = tbNazev.Text;
        limit.Maturita = tbMaturita.Text;

        List<LimitPartner> partneri = new List<LimitPartner>();
        foreach (GridViewRow row in gvPartneri.Rows)
        {
          NORSATIX.Isor.Web.UI.Controls.IsorButton btnRemove = row.FindControl("btnRemove") as IsorButton;
          if (btnRemove != null)
          {
            long partnerId = Convert.ToInt64(btnRemove.CommandArgument);
            LimitPartner lp = limit.Partneri.Where(x => x.IdPartner == partnerId).FirstOrDefault();
            if (lp == null)
            {
              lp = new LimitPartner(partnerId, "", "");
            }
            partneri.Add(lp);
          }
        }
        limit.Partneri = partneri;


      }

    }

    /// <summary>
    /// Parsed from hfIdLimit. Empty text, the "-1" new-limit marker set by CreateLimit and any
    /// value of 0 or below all give null.
    /// </summary>
    protected long? IdLimit
    {
      get
      {
        long idLimit;
        if (long.TryParse(hfIdLimit.Value, out idLimit) && idLimit > 0)
        {
          return idLimit;
        }
        return null;
      }
    }

    #endregion

    /// <summary>
    /// Saves the visible answers, then compares the overall result before and after. If the result
    /// flipped and the user lacks RCB_COL_CC, it collects the partner ids of all limits without
    /// duplicates and has Basel2Bll generate a task. SaveForm calls it with a null sender, which
    /// leaves the parent's screen mode as it is.
    /// </summary>
    protected void btnUlozitTvrdeOtazky_Click(object sender, EventArgs e)
    {
      bool resultBefore = TvrdaOtazka.GetResult(IdZajisteni);
      Dictionary<long, bool?> answers = new Dictionary<long, bool?>();
      foreach (GridViewRow row in this.gvTvrdeOtazky.Rows)
      {
        ExtendedDropDownList ddlOdpoved = row.FindControl("ddlOdpoved") as ExtendedDropDownList;

        // Hidden dropdowns belong to rows the user may not edit, so their stored answers are
        // neither sent nor changed.
        if (ddlOdpoved != null && ddlOdpoved.Visible)
        {
          long questionId=0;
          if (long.TryParse(ddlOdpoved.CommandArgument2, out questionId))
          {
            answers.Add(questionId, ddlOdpoved.SelectedBoolValueNullable);
          }
        }
      }

      if (answers.Count > 0)
      {
        TvrdaOtazka.SaveAnswers(IdZajisteni, answers, UserIdentity.Current.Name);
      }

      // Example: the result goes from false to true for a user who is not CC, and the limits have
      // partners {A,B} and {B,C}; the task is generated for [A,B,C] and basel2Call is logged as
      // true.
      bool? resultNow = null;
      bool basel2Call = false;
      Zajisteni zajisteni = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), IdZajisteni, true, CodeLanguage);

      if (zajisteni != null)
      {
        resultNow = TvrdaOtazka.GetResult(IdZajisteni);

        if (resultBefore != resultNow)
        {
          if (!CommonUserDirectory.IsInRole((long) UserIdentity.Current.IdUser, "RCB_COL_CC"))
          {
            List<long> partneri = new List<long>();
            List<BaselII.Limit> limity = BaselII.Limit.GetForZajisteni(zajisteni.Id);
            foreach (BaselII.Limit limit in limity)
            {
              foreach (LimitPartner lp in limit.Partneri)
              {
                if (partneri.Contains(lp.IdPartner) == false)
                {
                  partneri.Add(lp.IdPartner);
                }
              }
            }

            Basel2Bll.GenerateBaslIITaskHard(Db.GetConnectionDB(), IdZajisteni, partneri.ToArray(),
              UserIdentity.Current.IdUser, UserIdentity.Current.Name);
            basel2Call = true;
          }
        }

        // The current result is written back even when it did not change.
        TvrdaOtazka.SetTvrdeOtazkyVysledek(KZ_ZakladniEntita.DbLibWrapperKZ.DBLib, IdZajisteni, resultNow.GetValueOrDefault());
      }

      KZLog.Write("BaselII_TvrdeOtazky_Save_GenerateTask", $"OldResult={resultBefore}, NewResult={resultNow}, CCT={CommonUserDirectory.IsInRole((long)UserIdentity.Current.IdUser, "RCB_COL_CC")}, ZajisteniId={IdZajisteni}", $"Call={basel2Call}", "", UserIdentity.Current.IdUser, UserIdentity.Current.Name);
      ZajisteniBll.SetBaselIIChanged(KZ_ZakladniEntita.DbLibWrapperKZ.DBLib, zajisteni.Id);

      // Ends editing: releases the lock taken when edit mode began, returns the section to show
      // mode and rebinds from the database.
      UnlockKZ();

      cmoTvrdeOtazky.Mode = ControlMode.SHOW;
      btnZmenitTvrdeOtazky.Visible = true;
      btnUlozitTvrdeOtazky.Visible = btnZpetTvrdeOtazky.Visible = false;
      tblButtons.Visible = tblButtonsLimit.Visible = true;
      Bind();

      if (sender != null)
      {
        this.KZDetailControl.SetPohledovyMod(KZ_ScreenMode.SHOW);
      }
    }

    /// <summary>
    /// Locks first. If a new version was created, the click is deferred to the redirected page,
    /// where Bind calls ZmenitTvrdeOtazky.
    /// </summary>
    protected void btnZmenitTvrdeOtazky_Click(object sender, EventArgs e)
    {
      bool newVersion = false;
      if (this.LockKZ(out newVersion))
      {
        if (newVersion)
        {
          Session["action"] = "btnZmenitTvrdeOtazky_Click";
          Redirect(IdZajisteni, "baselii");
        }

        ZmenitTvrdeOtazky();
      }
    }

    /// <summary>
    /// Mode must be EDIT before Bind so that gvTvrdeOtazky_RowDataBound renders dropdowns instead
    /// of labels; the parent is then switched to edit mode.
    /// </summary>
    private void ZmenitTvrdeOtazky()
    {
      cmoTvrdeOtazky.Mode = ControlMode.EDIT;
      btnZmenitTvrdeOtazky.Visible = false;
      btnUlozitTvrdeOtazky.Visible = btnZpetTvrdeOtazky.Visible = true;
      tblButtons.Visible = tblButtonsLimit.Visible = false;
      Bind();
      this.KZDetailControl.SetPohledovyMod(KZ_ScreenMode.EDIT);
    }

    /// <summary>
    /// Discards pending edits by unlocking, returning to show mode and rebinding from stored data.
    /// </summary>
    protected void btnZpetTvrdeOtazky_Click(object sender, EventArgs e)
    {
      UnlockKZ();
      cmoTvrdeOtazky.Mode = ControlMode.SHOW;
      btnZmenitTvrdeOtazky.Visible = true;
      btnUlozitTvrdeOtazky.Visible = btnZpetTvrdeOtazky.Visible = false;
      tblButtons.Visible = tblButtonsLimit.Visible = true;
      Bind();
      this.KZDetailControl.SetPohledovyMod(KZ_ScreenMode.SHOW);
    }

    /// <summary>
    /// Checks EDIT_OVERENI on the parent, then reloads the record: it must be verified or in
    /// progress and not locked by another user for the Overeni_obchodnika_KKZ task. If the record
    /// cannot be loaded, only the rights check applies. Each call reads the database.
    /// </summary>
    public bool CanEditKZ
    {
      get
      {
        if (KZDetailControl.UzivatelskaPrava.HasUserRights(UserOperations.EDIT_OVERENI) == false)
        {
          return false;
        }

        Zajisteni zajisteni = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), IdZajisteni, true, CodeLanguage);
        if (zajisteni != null)
        {
          if (ZajisteniBll.IsOverenaOrRozpracovana(zajisteni) == false)
          {
            return false;
          }
          
          if (ZajisteniBll.IsLockedForOther(zajisteni, UserIdentity.Current.IdUser, Ciselnik_Uloha.Uloha.Overeni_obchodnika_KKZ) != false)
          {
            return false;
          }
        }

        return true;
      }
    }

    /// <summary>
    /// True if the user holds at least one of the four role codes named in Bind.
    /// </summary>
    protected bool HasNewRole
    {
      get
      {
        if (UserRoles.Contains("RCB_COL_RISK"))
        {
          return true;
        }

        if (UserRoles.Contains("RCB_COL_CC"))
        {
          return true;
        }

        if (UserRoles.Contains("RCB_COL_COL_MAN"))
        {
          return true;
        }

        if (UserRoles.Contains("RCB_COL_SALES"))
        {
          return true;
        }

        return false;
      }
    }

    protected bool CanEditTvrdeOtazky { get; set; }

    /// <summary>
    /// Runs after all rows are bound, so CanEditTvrdeOtazky reflects every row. In edit mode the
    /// buttons keep the visibility set by the caller.
    /// </summary>
    protected void gvTvrdeOtazky_DataBound(object sender, EventArgs e)
    {
      if (cmoTvrdeOtazky.Mode == ControlMode.SHOW)
      {
        btnZmenitTvrdeOtazky.Visible = CanEditTvrdeOtazky && CanEditKZ;
        btnZpetTvrdeOtazky.Visible = btnUlozitTvrdeOtazky.Visible = false;
      }
    }

    /// <summary>
    /// Same lock-then-defer pattern as btnZmenitTvrdeOtazky_Click, replayed in Bind as
    /// "btnCreateLimit_Click".
    /// </summary>
    protected void btnCreateLimit_Click(object sender, EventArgs e)
    {
      bool newVersion = false;
      if (this.LockKZ(out newVersion))
      {
        if (newVersion)
        {
          Session["action"] = "btnCreateLimit_Click";
          Redirect(IdZajisteni, "baselii");
        }

        CreateLimit();
      }

    }

    /// <summary>
    /// "-1" in hfIdLimit tells btnSaveLimit_Click to create a new limit. The fields and the
    /// ViewState partner list are cleared, then the modal opens and its update panel refreshes.
    /// </summary>
    private void CreateLimit()
    {
      hfIdLimit.Value = "-1";
      tbCastka.Text = null;
      tbMaturita.Text = null;
      tbNazev.Text = null;
      ddlMena.SelectedLongValue = null;
      LimitPartneri.Clear();
      BindPartneri();
      mpeLimit.Show();
      upInnerLimit.Update();
    }

    /// <summary>
    /// Shows the limit modal again on this postback so it stays open under the partner picker.
    /// </summary>
    protected void btnAddPartnerToLimit_Click(object sender, EventArgs e)
    {
      mpeLimit.Show();
      popupWindowPartner.Show();
      
    }

    /// <summary>
    /// Validates in order: at least one partner, a non-empty name, and a currency whenever an
    /// amount is given. An empty hfIdLimit returns without saving, "-1" creates a new limit, and
    /// any other value loads that limit.
    /// </summary>
    protected void btnSaveLimit_Click(object sender, EventArgs e)
    {
      if (LimitPartneri.Count == 0)
      {
        ShowError("Musí být vybrán alespoň jeden čerpající.");
        return;
      }

      if (string.IsNullOrEmpty(tbNazev.Text))
      {
        ShowError("Nebyl vyplněn Název limitu.");
        return;
      }

      if (tbCastka.DecimalValue != null )
      {
        if (ddlMena.SelectedLongValue == null)
        {
          ShowError("Pokud je vyplněn Limit, musí být vybrána měna. ");
          return;
        }
      }

      BaselII.Limit limit = null;

      if (string.IsNullOrEmpty(hfIdLimit.Value)) return;
      if (hfIdLimit.Value == "-1")
      {
        limit = new BaselII.Limit(IdZajisteni, null, null);
      }
      else
      {       
        limit = BaselII.Limit.GetForId(Convert.ToInt64(hfIdLimit.Value));
      }
      // Cleared once the target is chosen; a later click without reopening the modal stops at the
      // empty-value check above.
      hfIdLimit.Value = "";

      if (limit != null)
      {
        limit.Castka = tbCastka.DecimalValue;
        limit.MenaId = ddlMena.SelectedLongValue;
        limit.Nazev = tbNazev.Text;
        limit.Maturita = tbMaturita.Text;

        // Partners come from the ViewState dictionary, so additions and removals made in the modal
        // are what gets saved.
        limit.Partneri = (from p in LimitPartneri.Values select p).ToList();

        limit.Save(UserIdentity.Current.Name);
      }

      ZajisteniBll.SetBaselIIChanged(KZ_ZakladniEntita.DbLibWrapperKZ.DBLib, IdZajisteni);

      UnlockKZ();

      mpeLimit.Hide();
      Bind();
    }

    /// <summary>
    /// Rejects an empty selection or one holding a single null. Null entries and partners already
    /// in the list are skipped, so a partner picked twice is added once.
    /// </summary>
    protected void kz_partner_vyber_VybratPartnery_Click(object sender, VybratPartneryEventArgs e)
    {
      if (e.Partneri.Count == 0 || (e.Partneri.Count == 1 && e.Partneri[0] == null))
      {
        base.AsyncAlert("Není vybrán žádný partner pro přidání");
        return;
      }

      foreach (Partner partner in e.Partneri)
      {
        if (partner != null && LimitPartneri.ContainsKey(partner.Id) == false)
        {
          LimitPartner lp = new LimitPartner(partner.Id, partner.DisplayField, partner.IcoRc);
          LimitPartneri.Add(partner.Id, lp);
        }
      }
      BindPartneri();
      popupWindowPartner.Hide();
      upInnerLimit.Update();
      mpeLimit.Show();
    }

    /// <summary>
    /// Keyed by partner id and kept in ViewState while the modal is open across postbacks. There is
    /// no setter, so callers clear it in place.
    /// </summary>
    protected Dictionary<long, LimitPartner> LimitPartneri
    {
      get
      {
        if (ViewState["LimitPartneri"] == null)
        {
          ViewState["LimitPartneri"] = new Dictionary<long, LimitPartner>();
        }
        return (Dictionary<long, LimitPartner>)ViewState["LimitPartneri"];
      }
    }

    protected void BindPartneri()
    {
      gvPartneri.DataSource = LimitPartneri.Values;
      gvPartneri.DataBind();
    }

    /// <summary>
    /// The limits grid shows only when GetPossibleCountForZajisteni returns more than 0; otherwise
    /// the whole panel is hidden.
    /// </summary>
    protected void BindLimity()
    {
      long possPocet = BaselII.OtazkaLimit.GetPossibleCountForZajisteni(IdZajisteni);
      if (possPocet > 0)
      {
        List<BaselII.Limit> limity = BaselII.Limit.GetForZajisteni(IdZajisteni);
        panLimity.Visible = true;
        gvLimity.DataSource = limity;
        gvLimity.DataBind();
      }
      else
      {
        panLimity.Visible = false;
      }
    }

    /// <summary>
    /// Each remove checkbox carries its partner id for btnRemovePartner_Click.
    /// </summary>
    protected void gvPartneri_RowDataBound(object sender, GridViewRowEventArgs e)
    {
      if (e.Row.RowType == DataControlRowType.DataRow)
      {
        LimitPartner limitPartner = e.Row.DataItem as LimitPartner;
        if (limitPartner != null)
        {
          ExtendedCheckBox cbRemove = e.Row.FindControl("cbRemove") as ExtendedCheckBox;
          if (cbRemove != null)
          {
            cbRemove.CommandArgument = limitPartner.IdPartner.ToString();
          }
        }
      }
    }

    /// <summary>
    /// Drops every checked partner from the ViewState list, rebinds the grid and shows the modal
    /// again so it stays open.
    /// </summary>
    protected void btnRemovePartner_Click(object sender, EventArgs e)
    {
      foreach (GridViewRow row in gvPartneri.Rows)
      {
        ExtendedCheckBox cbRemove = row.FindControl("cbRemove") as ExtendedCheckBox;
        if (cbRemove != null && cbRemove.Checked)
        {
          long partnerId = Convert.ToInt64(cbRemove.CommandArgument);
          if (LimitPartneri.ContainsKey(partnerId))
          {
            LimitPartneri.Remove(partnerId);
          }
        }
      }
      BindPartneri();
      mpeLimit.Show();
    }

    /// <summary>
    /// Both commands lock (and possibly version) the record before opening a modal, so even viewing
    /// a limit takes the lock. Saving a limit, ibCancel_Click or ibCancel1_Click releases it.
    /// </summary>
    protected void gvLimity_RowCommand(object sender, GridViewCommandEventArgs e)
    {
      bool newVersion = false;
      if (this.LockKZ(out newVersion))
      {
        if (e.CommandName == "detail")
        {
          if (newVersion)
          {
            Session["action"] = "gvLimity_RowCommand_detail";
            Session["ids"] = e.CommandArgument;
            Redirect(IdZajisteni, "baselii");
          }

          this.Limit_Detail(Convert.ToInt64(e.CommandArgument));
          return;
        }

        if (e.CommandName == "otazky")
        {
          if (newVersion)
          {
            Session["action"] = "gvLimity_RowCommand_otazky";
            Session["ids"] = e.CommandArgument;
            Redirect(IdZajisteni, "baselii");
          }
          Limit_Otazky(Convert.ToInt64(e.CommandArgument));
        }
      }
    }

    /// <summary>
    /// Fills the modal from the stored limit, copies its partners into the ViewState list and puts
    /// the real id in hfIdLimit, so saving updates this limit. An unknown id leaves the modal
    /// closed.
    /// </summary>
    private void Limit_Detail(long id)
    {
      BaselII.Limit limit = BaselII.Limit.GetForId(id);
      if (limit != null)
      {
        tbCastka.DecimalValue = limit.Castka;
        tbNazev.Text = limit.Nazev;
        tbMaturita.Text = limit.Maturita;
        ddlMena.SelectedLongValue = limit.MenaId;

        LimitPartneri.Clear();
        foreach (LimitPartner p in limit.Partneri)
        {
          LimitPartneri.Add(p.IdPartner, p);
        }

        hfIdLimit.Value = limit.IdLimit.ToString();
        BindPartneri();
        mpeLimit.Show();
        upInnerLimit.Update();

      }
    }

    /// <summary>
    /// Loads the limit scoped to this record and passes it to otazkyLimit.Show.
    /// </summary>
    private void Limit_Otazky(long id)
    {
      BaselII.Limit limit = BaselII.Limit.GetForId(id, IdZajisteni);
      if (limit != null)
      {
        otazkyLimit.Show(limit);
      }

      mpeOtazkyLimit.Show();
      upInnerOtazky.Update();
    }

    /// <summary>
    /// CommandArgument2 is "KZ" or "ESS" depending on IsKZLimit, and btnDeleteLimits_Click allows
    /// deletion only of "KZ" rows. The partner list is a plain label and becomes a clickable link
    /// only for a KZ limit, in show mode, when CanEditKZ holds and the user has one of the four
    /// roles.
    /// </summary>
    protected void gvLimity_RowDataBound(object sender, GridViewRowEventArgs e)
    {
      if (e.Row.RowType == DataControlRowType.DataRow)
      {
        BaselII.Limit limit = e.Row.DataItem as BaselII.Limit;
        if (limit != null)
        {
          if (QSLimitId != null)
          {
            if (limit.IdLimit == QSLimitId.GetValueOrDefault())
            {
              e.Row.BackColor = System.Drawing.Color.Yellow;
            }
          }
          ExtendedCheckBox cbSelected = e.Row.FindControl("cbSelected") as ExtendedCheckBox;
          if (cbSelected != null)
          {
            cbSelected.CommandArgument = limit.IdLimit.ToString();
            cbSelected.CommandArgument2 = (limit.IsKZLimit ? "KZ" : "ESS");
          }

          Label lblSeznam = e.Row.FindControl("lblSeznam") as Label;
          LinkButtonIsor lbSeznam = e.Row.FindControl("lbSeznam") as LinkButtonIsor;

          string seznamText = limit.PartnersHtml;

          if (lblSeznam != null)
          {
            lblSeznam.Visible = true;
            lblSeznam.Text = seznamText;
          }

          if (lbSeznam != null) lbSeznam.Visible = false;


          if (limit.IsKZLimit
            && this.cmoTvrdeOtazky.Mode == ControlMode.SHOW
            && CanEditKZ
            && HasNewRole)
          {
            if (lblSeznam != null)
            {
              lblSeznam.Visible = false;
            }

            if (lbSeznam != null)
            {
              lbSeznam.Visible = true;
              lbSeznam.Text = seznamText;
              lbSeznam.CommandArgument = limit.IdLimit.ToString();
            }
          }

          // One GetResult call per row. In show mode the result is a link that opens the limit's
          // questions; in edit mode it is plain text.
          string otazkyResult = (BaselII.OtazkaLimit.GetResult(limit.IdLimit, limit.ZajisteniId) ? "Yes" : "No");

          LinkButtonIsor lbOtazky = e.Row.FindControl("lbOtazky") as LinkButtonIsor;
          if (lbOtazky != null)
          {
            lbOtazky.Visible = cmoTvrdeOtazky.Mode == ControlMode.SHOW;
            lbOtazky.CommandArgument = limit.IdLimit.ToString();
            lbOtazky.Text = otazkyResult;
          }

          Label lblOtazky = e.Row.FindControl("lblOtazky") as Label;
          if (lblOtazky != null)
          {
            lblOtazky.Visible = cmoTvrdeOtazky.Mode == ControlMode.EDIT;
            lblOtazky.Text = otazkyResult;
          }
        }
      }
    }

    #region "Ciselniky"

    /// <summary>
    /// EnableNonSelectedItem adds an empty choice, which btnSaveLimit_Click accepts as long as no
    /// amount is filled in.
    /// </summary>
    public override void BindCiselniky()
    {
      ddlMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), CodeLanguage);
      ddlMena.DataValueField = "Id";
      ddlMena.DataTextField = "DisplayField";
      ddlMena.EnableNonSelectedItem = true;
      ddlMena.DataBind();

      base.BindCiselniky();
    }
    #endregion

    #region "PDF"

    /// <summary>
    /// Checked limit ids are collected only when limits apply to this record, and checking none is
    /// an error. When the possible count is 0, the list stays empty and the export still runs.
    /// </summary>
    protected void btnPrintLimits_Click(object sender, EventArgs e)
    {
      MainFrame mainFrame = this.FindFirstParentOfType<MainFrame>();
      if (mainFrame != null)
      {
        mainFrame.SetHiddenNoWait(true);
      }

      List<long> ids = new List<long>();
      long possPocet = BaselII.OtazkaLimit.GetPossibleCountForZajisteni(IdZajisteni);
      if (possPocet > 0)
      {
        foreach (GridViewRow row in gvLimity.Rows)
        {
          NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox cbSelected = row.FindControl("cbSelected") as NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox;
          if (cbSelected != null && cbSelected.Checked)
          {
            ids.Add(Convert.ToInt64(cbSelected.CommandArgument));
          }
        }

        if (ids.Count == 0)
        {
          ShowError("Pro tisk je nutné vybrat limit");
          return;
        }
      }

      // The PDF is built in memory, then sent as the attachment BaselII.pdf with an explicit
      // length; Response.End stops the rest of the page from processing.
      MemoryStream ms = new MemoryStream();
      BaselIIPdf.ExportLimits(ms, IdZajisteni, ids, Db.GetConnectionDB(), Server.MapPath("~/app/KartaZajisteni/xslt/Limit.xslt"), UserIdentity.Current.DisplayName, CodeLanguage);

      // send it to the client to download

      Response.Clear();
      Response.AddHeader("Content-Disposition", string.Format("attachment; filename={0}", "BaselII.pdf"));
      Response.AddHeader("Content-Length", ms.Length.ToString());
      Response.ContentType = "application/octet-stream";

      CopyStream(ms, Response.OutputStream);
      Response.End();
    }
    /// <summary>
    /// Rewinds the input to the start, then copies it in 32 KB chunks until Read returns 0.
    /// </summary>
    public void CopyStream(System.IO.Stream input, System.IO.Stream output)
    {
      byte[] buffer = new byte[32768];
      input.Position = 0;
      long originalPosition = input.Position;

      for (; ; )
      {
        int read = input.Read(buffer, 0, buffer.Length);
        if (read <= 0)
        break;
        output.Write(buffer, 0, read);
      }
    }

    #endregion

    protected void ShowError(string msg)
    {
      this.msg.ShowMessage(msg);
    }

    /// <summary>
    /// Any checked limit not marked "KZ" aborts the whole delete with an error. The ids travel in
    /// the message box arguments, and the deletion itself happens in msg_MessageBoxResult when the
    /// user answers Yes.
    /// </summary>
    protected void btnDeleteLimits_Click(object sender, EventArgs e)
    {
      List<long> ids = new List<long>();
      foreach (GridViewRow row in gvLimity.Rows)
      {
        NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox cbSelected = row.FindControl("cbSelected") as NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox;
        if (cbSelected != null && cbSelected.Checked)
        {
          if (cbSelected.CommandArgument2 == "KZ")
          {
            ids.Add(Convert.ToInt64(cbSelected.CommandArgument));
          }
          else
          {
            ShowError("Jeden z vybraných limitů není možné smazat, nebyl založen ručně.");
            return;
          }
        }
      }

      if (ids.Count > 0)
      {
        MessageBox.MessageBoxArgsCollection argsCollection = new MessageBox.MessageBoxArgsCollection();
        argsCollection.Add("action", "DELETELIMITS");
        argsCollection.Add("ids", ids.ToArray());
        this.msg.ShowMessage("Chcete opravdu vybrané limity odebrat?", MessageBox.MessageBoxTypeEnum.YesNo, argsCollection);

        this.UnlockKZ();
      }
    }

    /// <summary>
    /// Releases the current user's lock for the Overeni_obchodnika_KKZ task on the record at the
    /// parent's IdZajisteni. Does nothing if the record cannot be loaded.
    /// </summary>
    public void UnlockKZ()
    {
      Zajisteni zajisteni = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), IdZajisteni, true, CodeLanguage);
      if (zajisteni != null)
      {
        zajisteni.Unlock(UserIdentity.Current.IdUser, Ciselnik_Uloha.Uloha.Overeni_obchodnika_KKZ);
      }
    }

    /// <summary>
    /// Versions the record if needed, stores the resulting id in the parent's IdZajisteniNew and
    /// locks that record. It returns false with a message when versioning returns 0, the record
    /// cannot be loaded or Lock returns null. Example: verified record 100 becomes version 101, so
    /// newVersion is true and the caller redirects.
    /// </summary>
    public bool LockKZ(out bool newVersion)
    {
      newVersion = false;

      long originalIdZajisteni = this.IdZajisteni;
      long currIdZajisteni = CreateNewKZVersionIfNeeded();

      if (currIdZajisteni == 0)
      {
        ShowError("Chyba při vytváření nové verze KZ");
        return false;
      }

      this.IdZajisteniNew = currIdZajisteni;

      Zajisteni zajisteni = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), currIdZajisteni, true, CodeLanguage);
      if (zajisteni != null)
      {
        if (zajisteni.Lock(UserIdentity.Current.IdUser, Ciselnik_Uloha.Uloha.Overeni_obchodnika_KKZ) == null)
        {
          ShowError("Chyba při zamykání KZ");
          return false;
        }
      }
      else
      {
        ShowError("Chyba při zamykání KZ");
        return false;
      }

      if (currIdZajisteni != originalIdZajisteni)
      {
        newVersion = true;
      }

      return true;
    }

    public DateTime EntityTimeStamp
    {
      get
      {
        return KZDetailControl.EntityTimeStamp;
      }
      set
      {
        KZDetailControl.EntityTimeStamp = value;
      }
    }

    /// <summary>
    /// Returns the current id unchanged unless the record is verified. In that case
    /// ZajisteniBll.NovaVerze creates a new version using the parent's timestamp, and 0 reports an
    /// error to LockKZ.
    /// </summary>
    public long CreateNewKZVersionIfNeeded()
    {
      Zajisteni zajisteni = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), IdZajisteni, true, CodeLanguage);
      if (zajisteni != null && ZajisteniBll.IsOverena(zajisteni))
      {
        //Tady se vrací IdZajisteni nové verze
        long? newIdZajisteni = ZajisteniBll.NovaVerze(Db.GetConnectionDB(), IdZajisteni, UserIdentity.Current.IdUser, Ciselnik_Uloha.Uloha.Overeni_obchodnika_KKZ, this.EntityTimeStamp).GetValueOrDefault();
        if (newIdZajisteni == null)
        {
          ShowError("Chyba při vytváření nová verze KZ");
          return 0; // Error
        }
        return newIdZajisteni.GetValueOrDefault();
      }
      return this.IdZajisteni;
    }

    /// <summary>
    /// Only a Yes on DELETELIMITS acts. It locks first, defers through Session when a new version
    /// appears, and otherwise deletes each id and rebinds.
    /// </summary>
    protected void msg_MessageBoxResult(object sender, MessageBox.MessageBoxEventArgs e)
    {
      if (e.ClickedButton == MessageBox.MessageBoxButtonsEnum.Yes)
      {
        string action = (string)e.MessageBoxResultArgs["action"];

        if (action == "DELETELIMITS")
        {
          bool newVersion = false;
          if (this.LockKZ(out newVersion))
          {
            if (newVersion)
            {
              Session["action"] = "msg_MessageBoxResult_DELETELIMITS";
              Session["ids"] = e.MessageBoxResultArgs["ids"];
              Redirect(IdZajisteni, "baselii");
            }

            long[] ids = (long[])e.MessageBoxResultArgs["ids"];

            foreach (long id in ids)
            {
              BaselII.Limit.DeleteLimit(id, UserIdentity.Current.Name);
            }

            this.Bind();
          }
          return;
        }
      }
    }

    public void ShowOtazkyLimitMPE()
    {
      mpeOtazkyLimit.Show();
    }
    /// <summary>
    /// Rebinds after closing so the limits grid shows updated question results.
    /// </summary>
    public void HideOtazkyLimitMPE()
    {
      mpeOtazkyLimit.Hide();
      this.Bind();
    }

    #region "Wrapper"

    protected void kz_partner_vyber_OnPostback(object sender)
    {
    }

    /// <summary>
    /// 0 when the parent holds no id.
    /// </summary>
    public long IdZajisteni
    {
      get
      {
        return KZDetailControl.IdZajisteni.GetValueOrDefault();
      }
    }

    public long? IdZajisteniNew
    {
      get
      {
        return KZDetailControl.IdZajisteniNew;
      }
      set
      {
        KZDetailControl.IdZajisteniNew = value;
      }
    }

    /// <summary>
    /// Lets the host save pending answers. It acts only in edit mode, and its null sender leaves
    /// the parent's screen mode unchanged.
    /// </summary>
    public void SaveForm()
    {
      if (cmoTvrdeOtazky.Mode == ControlMode.EDIT)
      {
        btnUlozitTvrdeOtazky_Click(null, null);
      }
    }
    
    /// <summary>
    /// Closes the limit-questions modal and releases the lock taken in gvLimity_RowCommand.
    /// </summary>
    protected void ibCancel1_Click(object sender, ImageClickEventArgs e)
    {
      this.UnlockKZ();
      mpeOtazkyLimit.Hide();
    }

    protected void btnBack_Click(object sender, EventArgs e)
    {
      KZDetailControl.BackWithParam();
    }

    protected void btnOverit_Click(object sender, EventArgs e)
    {
      KZDetailControl.btnOverit_Click(sender, e);
    }

    /// <summary>
    /// Closes the limit modal and releases the lock taken when it was opened.
    /// </summary>
    protected void ibCancel_Click(object sender, ImageClickEventArgs e)
    {
      this.UnlockKZ();
      mpeLimit.Hide();
    }

    #endregion

  }
}
