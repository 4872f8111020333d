/*
 * Shows and edits the realised-value date, amount and currency of a collateral. Only users in role
 * RCB_COL_COL_MAN get editable fields, and only their input is written back by GetData. For
 * everyone else the fields are read-only and the entity is left untouched.
 */
using System;

using cz.belletix.isor.Frame;

using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.KartaZajisteni.Web.Obecne;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_ZakladniInformace_RealizovanaHodnota : KZ_AppUserControl<Zajisteni>
	{
		#region Events/Handlers/Methods

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				BindCiselniky();
				// For a new record (no IdZajisteni), the date defaults to today on first load, but
				// only for RCB_COL_COL_MAN users.
				if (IsNew && CommonUserDirectory.IsInRole(UserIdentity.Current.IdUser, "RCB_COL_COL_MAN"))
				{
					dtDatum.DateValue = DateTime.Now.Date;
				}
			}

			InitializeValidators();
		}

		public bool IsNew
		{
			get
			{
				return !IdZajisteni.HasValue;
			}
		}

		#endregion Events/Handlers/Methods

		#region New methods

		private void InitializeValidators()
		{
		}

		public override void BindCiselniky()
		{
			ddlMena.DataSource = Helper_KZ.ReorderCurrencies(ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(cz.belletix.isor.Frame.Db.GetConnectionDB(), string.Empty, CodeLanguage));
			ddlMena.DataValueField = "Id";
			ddlMena.DataTextField = "DisplayField";
			ddlMena.DataBind();
		}
		
		public override void Bind(Zajisteni entity)
		{
			dtDatum.DateValue = entity.RhDatum;
			txtCastka.DecimalValue = entity.RhCastka;

			if (entity.RhMenaId != null)
			{
				this.SelectCiselnikDdlValue<Ciselnik_Mena>(ddlMena, entity.RhMenaId ?? -1);
			}
		}

		public override void GetData(ref Zajisteni entity)
		{
			if (CommonUserDirectory.IsInRole(UserIdentity.Current.IdUser, "RCB_COL_COL_MAN"))
			{
				// The fields are cleared first so that empty inputs save as null. An unselected
				// currency also ends up null, whether the value is empty or equals
				// NORMAL_DDL_NOT_SELECTED.
				ClearEntity(ref entity);

				if (!String.IsNullOrEmpty(ddlMena.SelectedValue))
				{
					int tmp = Convert.ToInt32(ddlMena.SelectedValue);

					if (tmp != KZ_Validators.NORMAL_DDL_NOT_SELECTED)
					{
						entity.RhMenaId = tmp;
					}
					else
					{
						entity.RhMenaId = null;
					}
				}
				// The amount is copied as is, including null when the box is empty.
				entity.RhCastka = txtCastka.DecimalValue;

				if (dtDatum.DateValue != null)
				{
					entity.RhDatum = dtDatum.DateValue.Value;
				}
			}
		}

		private static void ClearEntity(ref Zajisteni entity)
		{
			entity.RhDatum = null;
			entity.RhCastka = null;
			entity.RhMenaId = null;
		}

		public void SetScreenMode(KZ_ScreenMode screenMode)
		{
			// Users without the role always get read-only fields, whatever mode is requested.
			if (CommonUserDirectory.IsInRole(UserIdentity.Current.IdUser, "RCB_COL_COL_MAN"))
			{
				dtDatum.ReadOnly = screenMode != KZ_ScreenMode.Edit;
				SetScreenMode(ddlMena, screenMode);
				SetScreenMode(txtCastka, screenMode);
			}
			else
			{
				dtDatum.ReadOnly = true;
				SetScreenMode(ddlMena, KZ_ScreenMode.View);
				SetScreenMode(txtCastka, KZ_ScreenMode.View);
			}
		}

		#endregion New methods
	}
}
