/*
 * Date editor whose read-only state is applied at pre-render rather than when ReadOnly is set. The
 * public ReadOnly only stores a flag in view state. OnPreRender first registers the shared
 * stylesheets. It then copies that flag to the base ReadOnly, or, if the flag is off, the mode of
 * the control returned by FindParentModeControl. All of this happens before the base pre-render
 * runs.
 */
using System;
using System.ComponentModel;
using DevExpress.Web.ASPxEditors;

namespace NORSATIX.Isor.Web.UI.Controls
{
	public class DateEditExt : ASPxDateEdit, IExtendedControl
	{
		public DateEditExt()
			: base()
		{
			this.Native = true;
		}

		protected bool ReadOnlyInternal
		{
			get { return ViewState["ReadOnlyInternal"] != null ? (bool)ViewState["ReadOnlyInternal"] : false; }
			set { ViewState["ReadOnlyInternal"] = value; }
		}

		[DefaultValue(null)]
		[System.ComponentModel.Category("ISOR extends")]
		public string RequiredGroup
		{
			get
			{
				var value = (string)ViewState["RequiredGroup"];
				return value != null ? value : null;
			}
			set { ViewState["RequiredGroup"] = value; }
		}
		[Category("ISOR extends")]
		[DefaultValue(false)]
		public bool Required
		{
			get { return ViewState["Required"] != null ? (bool)ViewState["Required"] : false; }
			set { ViewState["Required"] = value; }
		}

		/// <summary>
		/// Hides the base ReadOnly with new, so a value set here only takes effect at pre-render.
		/// Code that holds this control typed as ASPxDateEdit sets the base property directly.
		/// </summary>
		public new bool ReadOnly
		{
			get
			{
				return this.ReadOnlyInternal;
			}
			set
			{
				this.ReadOnlyInternal = value;
			}
		}

		#region MODE

		protected override void OnPreRender(EventArgs e)
		{
			this.RegisterDxCss();

			if (this.ReadOnlyInternal)
			{
				this.SetReadOnlyMode();
			}
			else
			{
				// With the flag off and no mode parent found, or with any mode other than the two
				// handled, the base ReadOnly is left as it was.
				IChangeableModeControl parent = this.FindParentModeControl(this);
				if (parent != null)
				{
					switch (parent.Mode)
					{
						case ControlMode.ReadOnly:
							this.SetReadOnlyMode();
							break;
						case ControlMode.Editable:
							this.SetEditableMode();
							break;
					}
				}
			}

			base.OnPreRender(e);
		}

		protected void SetReadOnlyMode()
		{
			base.ReadOnly = true;
		}
		protected void SetEditableMode()
		{
			base.ReadOnly = false;
		}

		#endregion
	}
}
