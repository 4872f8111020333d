/*
 * Edits the premium-payment schedule of an insurance collateral. Bind loads the schedule header
 * (periodicity, first payment, contract validity) and the Pojistne rows into ViewState and the
 * grid. btnGeneratePlan_Click checks the header inputs and rebuilds the rows through
 * Pojistne.GenerateItems. GetData copies the edited grid rows back onto the stored items and hands
 * the whole list to the entity. ViewState keeps the last applied header values so that edits can
 * be detected across postbacks, and role checks decide which fields each user may change.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

using cz.belletix.isor.Frame;

using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.BaselII;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Obecne;
using NORSATIX.Isor.KartaZajisteni.Web.Extensions;

using DropDownList = NORSATIX.Isor.Web.UI.Controls.DropDownList;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_Pojistne : KZ_AppUserControl<Zajisteni>
	{
		#region Session variables

		public List<Pojistne> PojistneItems
		{
			// When ViewState holds no list, a new empty list is returned but not stored, so
			// anything added to it is kept only if it is assigned back through the setter.
			get { return (List<Pojistne>)ViewState["PojistneItems"] ?? new List<Pojistne>(); }
			set { ViewState["PojistneItems"] = value; }
		}

		/// <summary>
		/// Holds the first-payment date last applied by Bind or by plan generation, not the live
		/// picker value; the changed flags compare against it.
		/// </summary>
		public DateTime? DatumPrvniPlatby
		{
			get { return (ViewState["DatumPrvniPlatby"] == null) ? null : (DateTime?)ViewState["DatumPrvniPlatby"]; }
			set { ViewState["DatumPrvniPlatby"] = value; }
		}

		public DateTime? PlatnostSmlouvy
		{
			get { return (ViewState["PlatnostSmlouvy"] == null) ? null : (DateTime?)ViewState["PlatnostSmlouvy"]; }
			set { ViewState["PlatnostSmlouvy"] = value; }
		}

		public int? Periodicita
		{
			get { return (ViewState["Periodicita"] == null) ? null : (int?)ViewState["Periodicita"]; }
			set { ViewState["Periodicita"] = value; }
		}

		/// <summary>
		/// These flags are true when the user has edited the control since the last Bind or plan
		/// generation.
		/// </summary>
		public bool IsDatumPrvniPlatbyChanged { get { return DatumPrvniPlatby != dtDatumPrvniPlatby.DateValue; } }
		public bool IsPlatnostSmlouvyChanged { get { return PlatnostSmlouvy != dtPlatnostSmlouvy.DateValue; } }
		/// <summary>
		/// The value counts as unchanged when both sides are empty, or when both are set and equal.
		/// For example, stored 12 with "12" selected is unchanged, while stored null with "3"
		/// selected is changed.
		/// </summary>
		public bool IsPeriodicitaChanged { get { return !((Periodicita == null && ddlPeriodicita.IsEmptyValueSelected()) || (Periodicita != null && !ddlPeriodicita.IsEmptyValueSelected() && Periodicita == int.Parse(ddlPeriodicita.SelectedValue))); } }

		/// <summary>
		/// Bind sets this to true when any loaded item has IsActive == 1; it defaults to false.
		/// </summary>
		public bool PlanExistsAlready
		{
			get { return (ViewState["PlanExistsAlready"] == null) ? false : (bool)ViewState["PlanExistsAlready"]; }
			set { ViewState["PlanExistsAlready"] = value; }
		}

		public KZ_ScreenMode ScreenMode
		{
			get
			{
				// On the first read the mode defaults to View and is stored, so later reads return
				// the same value.
				if (ViewState["ScreenMode"] == null)
				{
					ViewState["ScreenMode"] = KZ_ScreenMode.View;
				}

				return (KZ_ScreenMode)ViewState["ScreenMode"];
			}
			set { ViewState["ScreenMode"] = value; }
		}

		#endregion Session variables

		#region Roles

		private readonly string[] rolesManageSalesCredit = new string[] { KZ_Roles.CollateralManagement, KZ_Roles.Sales, KZ_Roles.CreditControl };
		private readonly string[] rolesManageSales = new string[] { KZ_Roles.CollateralManagement, KZ_Roles.Sales };
		private readonly string[] rolesManageCredit = new string[] { KZ_Roles.CollateralManagement, KZ_Roles.CreditControl };

		/// <summary>
		/// These cache the role lookups for this control instance; null means the directory has not
		/// been asked yet.
		/// </summary>
		private bool? canManageSalesCredit;
		private bool? canManageSales;
		private bool? canManageCredit;

		/// <summary>
		/// True when the current user is in CollateralManagement, Sales or CreditControl, as
		/// reported by IsInRoles.
		/// </summary>
		public bool CanManageSalesCredit
		{
			get
			{
				if (!canManageSalesCredit.HasValue)
				{
					canManageSalesCredit = CommonUserDirectory.IsInRoles(CurrentIdUser, rolesManageSalesCredit, false);
				}

				return canManageSalesCredit.Value;
			}
		}

		public bool CanManageSales
		{
			get
			{
				if (!canManageSales.HasValue)
				{
					canManageSales = CommonUserDirectory.IsInRoles(CurrentIdUser, rolesManageSales, false);
				}

				return canManageSales.Value;
			}
		}

		public bool CanManageCredit
		{
			get
			{
				if (!canManageCredit.HasValue)
				{
					canManageCredit = CommonUserDirectory.IsInRoles(CurrentIdUser, rolesManageCredit, false);
				}

				return canManageCredit.Value;
			}
		}

		#endregion Roles

		#region Events

		protected void Page_Load(object sender, EventArgs e)
		{
			// The periodicity options are bound only on the first load; on postbacks the control
			// relies on its kept state.
			if (!IsPostBack)
			{
				BindCiselniky();
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			// With a ScriptManager present, the ready call is registered through it so that it
			// also runs after partial postbacks. Otherwise it goes through the page's client
			// script, guarded against registering the same key twice.
			if (ScriptManager.GetCurrent(Page) != null)
			{
				ScriptManager.RegisterStartupScript(this, GetType(), "OnLoadDirty", "$(document).ready(function () { OnPojistneReady(); });", true);
			}
			else
			{
				ClientScriptManager clientScript = Page.ClientScript;
				if (!clientScript.IsStartupScriptRegistered("OnLoadDirty"))
				{
					clientScript.RegisterStartupScript(GetType(), "OnLoadDirty", "$(document).ready(function () { OnPojistneReady(); });", true);
				}
			}
		}

		#endregion Events

		#region New control methods

		/// <summary>
		/// Entities that are not Pojisteni are ignored.
		/// </summary>
		public override void Bind(Zajisteni entity)
		{
			Pojisteni pojisteni = entity as Pojisteni;
			if (pojisteni == null)
			{
				return;
			}

			// A null periodicity leaves both the dropdown selection and the stored Periodicita as
			// they were.
			if (pojisteni.PojistnePeriodicitaId != null)
			{
				ddlPeriodicita.SelectedValue = pojisteni.PojistnePeriodicitaId.ToString();
				Periodicita = pojisteni.PojistnePeriodicitaId;
			}

			// Each value is written to ViewState and to its picker together, so the changed flags
			// read false right after binding.
			DatumPrvniPlatby = dtDatumPrvniPlatby.DateValue = pojisteni.PojistnePrvniPlatba;
			PlatnostSmlouvy = dtPlatnostSmlouvy.DateValue = pojisteni.PojistnePlatnostDo;

			PojistneItems = Pojistne.GetAll(entity.Id);
			PlanExistsAlready = PojistneItems.Count(p => p.IsActive != null && p.IsActive.Value == 1) > 0;

			BindPojistneItems();
		}

		/// <summary>
		/// The header values written here come from ViewState, meaning the last Bind or plan
		/// generation. Header edits that were not applied by generating a plan are not copied to
		/// the entity.
		/// </summary>
		public override void GetData(ref Zajisteni entity)
		{
			Pojisteni pojisteni = entity as Pojisteni;
			if (pojisteni == null)
			{
				return;
			}

			pojisteni.PojistnePeriodicitaId = Periodicita;
			pojisteni.PojistnePrvniPlatba = DatumPrvniPlatby;
			pojisteni.PojistnePlatnostDo = PlatnostSmlouvy;

			// The grid binds only active items, in list order, so grid row i corresponds to
			// activePojistneItems[i].
			List<Pojistne> activePojistneItems = PojistneItems.Where(p => p.IsActive == 1).ToList();

			for (int i = 0; i < gvPojistne.Rows.Count; i++)
			{
				GridViewRow row = gvPojistne.Rows[i];
				Pojistne pojistne = activePojistneItems[i];

				// Rows that already have an id are read only when the client has set hdIsDirty.
				// Newly generated rows without an id are always read.
				if (pojistne.IdPojistne != null)
				{
					HiddenField hdIsDirty = (HiddenField)row.FindControl("hdIsDirty");
					if (string.IsNullOrEmpty(hdIsDirty.Value))
					{
						continue;
					}
					else
					{
						pojistne.IsDirty = true;
					}
				}

				HiddenField hdIdPojistne = (HiddenField)row.FindControl("hdIdPojistne");
				if (!string.IsNullOrEmpty(hdIdPojistne.Value))
				{
					pojistne.IdPojistne = long.Parse(hdIdPojistne.Value);
				}

				DropDownList ddlZaplaceno = (DropDownList)row.FindControl("ddlZaplaceno");
				if (!ddlZaplaceno.IsEmptyValueSelected())
				{
					pojistne.Zaplaceno = int.Parse(ddlZaplaceno.SelectedValue);
				}

				DatePickerAjax dtZkontrolovano = (DatePickerAjax)row.FindControl("dtZkontrolovano");
				// The checker's id and name are recorded only when the date is first set; later
				// changes to the date keep the original checker.
				if (dtZkontrolovano.DateValue != null)
				{
					if (pojistne.Zkontrolovano == null)
					{
						pojistne.ZkontrolovalId = CurrentIdUser;
						pojistne.Zkontroloval = CurrentUserName;
					}
					pojistne.Zkontrolovano = dtZkontrolovano.DateValue;
				}

				DropDownList ddlVidelJsem = (DropDownList)row.FindControl("ddlVidelJsem");
				if (!ddlVidelJsem.IsEmptyValueSelected())
				{
					pojistne.VidelJsem = int.Parse(ddlVidelJsem.SelectedValue);
				}

				DatePickerAjax dtVideno = (DatePickerAjax)row.FindControl("dtVideno");
				// The same rule applies here: the viewer is recorded only on the first Videno
				// date.
				if (dtVideno.DateValue != null)
				{
					if (pojistne.Videno == null)
					{
						pojistne.VidelId = CurrentIdUser;
						pojistne.Videl = CurrentUserName;
					}
					pojistne.Videno = dtVideno.DateValue;
				}
			}

			// The entity receives the full list, including inactive items, and IsSavingOnly is set
			// to true.
			pojisteni.IsSavingOnly = true;
			pojisteni.PojistneItems = PojistneItems;
		}

		public override void BindCiselniky()
		{
			ddlPeriodicita.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_PojistnePeriodicita>(cz.belletix.isor.Frame.Db.GetConnectionDB(), string.Empty, CodeLanguage);
			ddlPeriodicita.DataValueField = "Id";
			ddlPeriodicita.DataTextField = "DisplayField";
			ddlPeriodicita.DataBind();
		}
		
		public void SetScreenMode(KZ_ScreenMode screenMode)
		{
			// Header edits and plan generation require Edit mode and one of the three roles. The
			// mode is stored for row binding, so rows bound after this call reflect it.
			btnGeneratePlan.Visible = screenMode == KZ_ScreenMode.Edit && CanManageSalesCredit;
			dtDatumPrvniPlatby.ReadOnly = screenMode != KZ_ScreenMode.Edit || !CanManageSalesCredit;
			dtPlatnostSmlouvy.ReadOnly = screenMode != KZ_ScreenMode.Edit || !CanManageSalesCredit;
			SetScreenMode(ddlPeriodicita, CanManageSalesCredit ? screenMode : KZ_ScreenMode.View);
			ScreenMode = screenMode;
		}

		#endregion New control methods

		#region Events/Handlers

		protected void gvPojistne_RowCreated(object sender, GridViewRowEventArgs e)
		{

		}

		protected void gvPojistne_OnRowDataBound(object sender, GridViewRowEventArgs e)
		{
			if (e.Row.RowType != DataControlRowType.DataRow)
			{
				return;
			}

			Pojistne pojistne = e.Row.DataItem as Pojistne;
			if (pojistne == null)
			{
				return;
			}

			// The row's generation year is exposed as an HTML attribute for client-side code.
			e.Row.Attributes["year"] = pojistne.Vygenerovano.Year.ToString();

			HiddenField hdIdPojistne = (HiddenField)e.Row.FindControl("hdIdPojistne");
			if (pojistne.IdPojistne != null)
			{
				hdIdPojistne.Value = pojistne.IdPojistne.Value.ToString();
			}

			DropDownList ddlZaplaceno = (DropDownList)e.Row.FindControl("ddlZaplaceno");
			// Each row loads the code list again for each of its two dropdowns.
			ddlZaplaceno.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNeNA>(cz.belletix.isor.Frame.Db.GetConnectionDB(), string.Empty, CodeLanguage);
			ddlZaplaceno.DataValueField = "Id";
			ddlZaplaceno.DataTextField = "DisplayField";
			ddlZaplaceno.DataBind();
			// The check stops the watchDirty class from being appended more than once.
			if (!ddlZaplaceno.CssClass.Contains("watchDirty"))
			{
				ddlZaplaceno.CssClass += " watchDirty ";
			}
			if (pojistne.Zaplaceno != null)
			{
				ddlZaplaceno.SelectedValue = pojistne.Zaplaceno.Value.ToString();
			}

			DatePickerAjax dtZkontrolovano = (DatePickerAjax)e.Row.FindControl("dtZkontrolovano");
			if (pojistne.Zkontrolovano != null)
			{
				dtZkontrolovano.DateValue = pojistne.Zkontrolovano;
			}

			DropDownList ddlVidelJsem = (DropDownList)e.Row.FindControl("ddlVidelJsem");
			ddlVidelJsem.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNeNA>(cz.belletix.isor.Frame.Db.GetConnectionDB(), string.Empty, CodeLanguage);
			ddlVidelJsem.DataValueField = "Id";
			ddlVidelJsem.DataTextField = "DisplayField";
			ddlVidelJsem.DataBind();
			if (!ddlVidelJsem.CssClass.Contains("watchDirty"))
			{
				ddlVidelJsem.CssClass += " watchDirty ";
			}
			if (pojistne.VidelJsem != null)
			{
				ddlVidelJsem.SelectedValue = pojistne.VidelJsem.Value.ToString();
			}

			DatePickerAjax dtVideno = (DatePickerAjax)e.Row.FindControl("dtVideno");
			if (pojistne.Videno != null)
			{
				dtVideno.DateValue = pojistne.Videno;
			}

			// Zaplaceno and Zkontrolovano are editable for Sales or CollateralManagement, and
			// VidelJsem and Videno for CreditControl or CollateralManagement. All of them require
			// Edit mode.
			SetScreenMode(ddlZaplaceno, CanManageSales ? ScreenMode : KZ_ScreenMode.View);
			SetScreenMode(ddlVidelJsem, CanManageCredit ? ScreenMode : KZ_ScreenMode.View);
			dtZkontrolovano.ReadOnly = !CanManageSales || !(ScreenMode == KZ_ScreenMode.Edit);
			dtVideno.ReadOnly = !CanManageCredit || !(ScreenMode == KZ_ScreenMode.Edit);
		}

		protected void btnGeneratePlan_Click(object sender, EventArgs e)
		{
			// All three header inputs are needed before a plan can be generated.
			if (dtDatumPrvniPlatby.DateValue == null || dtPlatnostSmlouvy.DateValue == null || ddlPeriodicita.IsEmptyValueSelected())
			{
				AsyncAlert("Je třeba vyplnit datum první platby, platnost smlouvy a periodicitu.");
				return;
			}

			// The future-date rule applies only when an earlier date existed and was edited. For
			// example, with a stored date of 1 March, today 10 March and the picker changed to 5
			// March, the plan is rejected. A first-ever entry passes unchecked.
			if (IsDatumPrvniPlatbyChanged && DatumPrvniPlatby != null)
			{
				if (dtDatumPrvniPlatby.DateValue.Value.Date <= DateTime.Today)
				{
					AsyncAlert("Datum první platby musí být vyšší než je dnešní datum.");
					return;
				}
			}

			// The existing items, the new header values and the first-payment change flag all go
			// to GenerateItems. The selected periodicity id is parsed into PojistnePeriodicita.
			PojistneItems = Pojistne.GenerateItems(
				PojistneItems, 
				dtDatumPrvniPlatby.DateValue.Value, 
				IsDatumPrvniPlatbyChanged, 
				dtPlatnostSmlouvy.DateValue.Value, 
				(PojistnePeriodicita)Enum.Parse(typeof(PojistnePeriodicita), ddlPeriodicita.SelectedValue));

			// Storing the applied values resets the changed flags for the next postback.
			DatumPrvniPlatby = dtDatumPrvniPlatby.DateValue.Value;
			PlatnostSmlouvy = dtPlatnostSmlouvy.DateValue.Value;
			Periodicita = int.Parse(ddlPeriodicita.SelectedValue);

			BindPojistneItems();
		}

		#endregion Events/Handlers

		#region Private methods

		private void BindPojistneItems()
		{
			// Only active items are shown, which fixes the row order that GetData relies on.
			gvPojistne.DataSource = PojistneItems.Where(p => p.IsActive == 1);
			gvPojistne.DataBind();
		}

		#endregion Private methods
	}
}
