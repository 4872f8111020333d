/*
 * Multi-line editor that applies its read-only state at pre-render and switches its style postfix
 * with it. ReadOnly only stores a flag in view state. OnPreRender registers the shared
 * stylesheets, then applies the flag, or the mode of the FindParentModeControl result. Each mode
 * sets both the base ReadOnly and CssPostfix.
 */
using System;
using System.ComponentModel;
using DevExpress.Web.ASPxEditors;

namespace NORSATIX.Isor.Web.UI.Controls
{
	public class MemoBoxExt : ASPxMemo, IExtendedControl
	{
		public MemoBoxExt()
			: base()
		{
			this.EnableDefaultAppearance = false;
			this.Style["margin"] = "0px;";
		}

		protected bool ReadOnlyInternal
		{
			get { return ViewState["ReadOnlyInternal"] != null ? (bool)ViewState["ReadOnlyInternal"] : false; }
			set { ViewState["ReadOnlyInternal"] = value; }
		}

		[DefaultValue(null)]
		public string RequiredGroup
		{
			get
			{
				var value = (string)ViewState["RequiredGroup"];
				return value != null ? value : null;
			}
			set { ViewState["RequiredGroup"] = value; }
		}

		[DefaultValue(false)]
		public bool Required
		{
			get { return ViewState["Required"] != null ? (bool)ViewState["Required"] : false; }
			set { ViewState["Required"] = value; }
		}

		/// <summary>
		/// True once Text is non-empty; text of only spaces counts as a value.
		/// </summary>
		public bool HasValue
		{
			get
			{
				return !String.IsNullOrEmpty(this.Text);
			}
		}

		/// <summary>
		/// New property: it stores the flag only, so the base ReadOnly changes at pre-render.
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

		/// <summary>
		/// This and EditableCssClass are aliases for ReadOnlyStyle.CssClass and the control's own
		/// CssClass.
		/// </summary>
		public string ReadOnlyCssClass
		{
			get { return this.ReadOnlyStyle.CssClass; }
			set { this.ReadOnlyStyle.CssClass = value; }
		}

		public string EditableCssClass
		{
			get { return this.CssClass; }
			set { this.CssClass = value; }
		}

		#region MODE

		protected void SetReadOnlyMode()
		{
			base.ReadOnly = true;
			// CssPostfix changes together with ReadOnly, so the two modes render with different
			// style names.
			this.CssPostfix = "readonly";
		}
		protected void SetEditableMode()
		{
			base.ReadOnly = false;
			this.CssPostfix = "edit";
		}


		protected override void OnPreRender(EventArgs e)
		{
			this.RegisterDxCss();

			// The control's own flag wins. With the flag off and no mode parent, ReadOnly and
			// CssPostfix stay as they were.
			if (this.ReadOnlyInternal)
			{
				this.SetReadOnlyMode();
			}
			else
			{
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

		#endregion
	}
}
