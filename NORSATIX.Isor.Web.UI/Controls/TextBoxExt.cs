/*
 * Text editor that turns its Type setting into display formatting and regex validation, and
 * applies its read-only state at pre-render. All extra settings live in view state, each with a
 * fixed default. OnPreRender registers the shared stylesheets and settles read-only or editable
 * mode. Only then does it call SetFormat, because SetDefaultValidationSettings reads the base
 * ReadOnly that the mode step has just set. The typed accessors read and write the same Text,
 * parsing it on each get.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxEditors;
using NORSATIX.Isor.Web.UI.Localization;

namespace NORSATIX.Isor.Web.UI.Controls
{
	public class TextBoxExt : ASPxTextBox, IExtendedControl
	{
		public TextBoxExt()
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

		/// <summary>
		/// Hides the base Value, so reads give Text as a string. A null write clears Text and
		/// anything else is stored via ToString, so Value = 42 gives Text "42".
		/// </summary>
		public new object Value
		{
			get
			{
				return this.Text;
			}
			set
			{
				if (value == null)
				{
					this.Text = String.Empty;
				}
				else
				{
					this.Text = value.ToString();
				}
			}
		}

		[Category("ISOR extends")]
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

		[Category("ISOR extends")]
		[DefaultValue(false)]
		public bool Required
		{
			get { return ViewState["Required"] != null ? (bool)ViewState["Required"] : false; }
			set { ViewState["Required"] = value; }
		}

		[Category("ISOR extends")]
		[DefaultValue(false)]
		public bool AllowNegativeNumbers
		{
			get { return ViewState["AllowNegativeNumbers"] != null ? (bool)ViewState["AllowNegativeNumbers"] : false; }
			set { ViewState["AllowNegativeNumbers"] = value; }
		}

		public bool HasValue
		{
			get
			{
				return !String.IsNullOrEmpty(this.Text);
			}
		}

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
		/// Chooses which SetDVT_ method SetFormat runs; GenericText, the default, changes nothing.
		/// </summary>
		[Category("ISOR extends")]
		[DefaultValue(DataValueType.GenericText)]
		public DataValueType Type
		{
			get { return ViewState["Type"] != null ? (DataValueType)ViewState["Type"] : DataValueType.GenericText; }
			set { ViewState["Type"] = value; }
		}

		[DefaultValue(ShowExtendedTooltip.ByLength)]
		[Category("ISOR extends")]
		public ShowExtendedTooltip ShowExtendedTooltip
		{
			get { return ViewState["ShowExtendedTooltip"] != null ? (ShowExtendedTooltip)ViewState["ShowExtendedTooltip"] : ShowExtendedTooltip.ByLength; }
			set { ViewState["ShowExtendedTooltip"] = value; }
		}

		/// <summary>
		/// Replaces the #0 marker in RX_DECIMAL, so it caps how many digits may follow the
		/// separator.
		/// </summary>
		[Category("ISOR extends")]
		[DefaultValue(2)]
		public int DecimalDigits
		{
			get
			{
				return ViewState["DecimalDigits"] != null ? (int)ViewState["DecimalDigits"] : 2;
			}
			set { ViewState["DecimalDigits"] = value; }
		}


		/// <summary>
		/// Parses Text with the current culture on each read. Empty or non-numeric text gives null,
		/// and a null write clears Text.
		/// </summary>
		[Category("Values")]
		public Int64? LongValue
		{
			get
			{
				Int64 result;
				if (Int64.TryParse(this.Text, out result))
					return result;
				else
					return null;

			}
			set
			{
				if (!value.HasValue) this.Text = String.Empty;
				else this.Text = value.Value.ToString();
			}
		}

		/// <summary>
		/// Like LongValue but for Int32: text such as 3000000000 overflows and reads as null here,
		/// while LongValue returns it.
		/// </summary>
		[Category("Values")]
		public int? IntegerValue
		{
			get
			{
				int result;
				if (Int32.TryParse(this.Text, out result))
					return result;
				else
					return null;

			}
			set
			{
				if (!value.HasValue) this.Text = String.Empty;
				else this.Text = value.Value.ToString();
			}
		}

		/// <summary>
		/// Parsing and ToString both use the current culture, so the accepted decimal separator
		/// follows the thread culture.
		/// </summary>
		[Category("Values")]
		public decimal? DecimalValue
		{
			get
			{
				decimal result;
				if (Decimal.TryParse(this.Text, out result))
					return result;
				else
					return null;

			}
			set
			{
				if (!value.HasValue) this.Text = String.Empty;
				else this.Text = value.Value.ToString();
			}
		}

		#region FORMAT

		/// <summary>
		/// A Type without a case here leaves formatting and validation untouched.
		/// </summary>
		protected void SetFormat()
		{
			switch (this.Type)
			{
				case DataValueType.GenericText:
					this.SetDVT_GenericText();
					break;
				case DataValueType.TextInteger:
					this.SetDVT_TextInteger();
					break;
				case DataValueType.Integer:
					this.SetDVT_Integer();
					break;
				case DataValueType.Decimal:
					this.SetDVT_Decimal();
					break;
				case DataValueType.BCN:
					this.SetDVT_BCN();
					break;
				default:
					break;
			}
		}

		#endregion

		#region MODE

		protected void SetReadOnlyMode()
		{
			base.ReadOnly = true;
			this.CssPostfix = "readonly";
		}
		protected void SetEditableMode()
		{
			base.ReadOnly = false;
			this.CssPostfix = "edit";
		}
		#endregion

		#region VALIDATING

		/// <summary>
		/// Read-only editors get no validation display and no postback validation. Editable ones
		/// validate on leave, show an error image with a tooltip and take focus on error. They also
		/// run Validate during pre-render against the current text.
		/// </summary>
		protected void SetDefaultValidationSettings()
		{
			if (base.ReadOnly)
			{
				this.ValidationSettings.Display = Display.None;
				this.ValidationSettings.CausesValidation = false;
				this.ValidationSettings.ErrorDisplayMode = ErrorDisplayMode.None;

			}
			else
			{
				this.ValidationSettings.ValidateOnLeave = true;
				// The image is looked up in the assembly of this control's runtime type.
				this.ValidationSettings.ErrorImage.Url = this.GetResourceUrl("NORSATIX.Isor.Web.UI.Images.alert-20.png");
				this.ValidationSettings.ErrorDisplayMode = ErrorDisplayMode.ImageWithTooltip;
				this.ValidationSettings.SetFocusOnError = true;
				this.ValidationSettings.CausesValidation = true;
				this.ValidationSettings.Display = Display.Dynamic;
				this.Validate();
			}
		}

		//http://www.devexpress.com/Support/Center/Question/Details/A008457
		//http://msdn.microsoft.com/en-us/library/system.data.dbtype.aspx
		protected void SetDVT_GenericText()
		{
		}

		protected void SetDVT_TextInteger()
		{
			this.DisplayFormatString = FormatsAndValidations.DFS_NUMBER;
			SetDefaultValidationSettings();
			// RX_INTEGER also matches an empty string, so an empty field passes this check.
			this.ValidationSettings.RegularExpression.ValidationExpression = FormatsAndValidations.RX_INTEGER;
			this.ValidationSettings.RegularExpression.ErrorText = ValidationMessages.TB_RX_Integer;
		}

		protected void SetDVT_Integer()
		{
			this.DisplayFormatString = FormatsAndValidations.DFS_NUMBER;
			this.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
			SetDefaultValidationSettings();

			// With AllowNegativeNumbers a leading minus is accepted: -15 passes the signed pattern
			// but fails RX_INTEGER.
			if (this.AllowNegativeNumbers)
			{
				this.ValidationSettings.RegularExpression.ValidationExpression = FormatsAndValidations.RX_SIGNED_INTEGER;
				this.ValidationSettings.RegularExpression.ErrorText = ValidationMessages.TB_RX_SignedInteger;
			}
			else
			{
				this.ValidationSettings.RegularExpression.ValidationExpression = FormatsAndValidations.RX_INTEGER;
				this.ValidationSettings.RegularExpression.ErrorText = ValidationMessages.TB_RX_Integer;
			}
		}

		protected void SetDVT_Decimal()
		{
			this.DisplayFormatString = FormatsAndValidations.DFS_NUMBER;
			this.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
			SetDefaultValidationSettings();
			// With DecimalDigits 2 the pattern becomes ^\d{1,}(,|\.)?\d{0,2}$, which accepts 12,5
			// and 12.50 but rejects 12.505. DecimalDigits is also passed as the format argument of
			// the error text.
			this.ValidationSettings.RegularExpression.ValidationExpression = FormatsAndValidations.RX_DECIMAL.Replace("#0", this.DecimalDigits.ToString());
			this.ValidationSettings.RegularExpression.ErrorText = String.Format(ValidationMessages.TB_RX_Decimal, this.DecimalDigits);
		}

		protected void SetDVT_BCN()
		{
			this.DisplayFormatString = FormatsAndValidations.DFS_BCN;
			SetDefaultValidationSettings();
			// Same pattern as RX_BCN: six digits, an optional slash, then three or four digits, so
			// 123456/789 and 1234567890 both match.
			this.ValidationSettings.RegularExpression.ValidationExpression = @"^\d{6,6}/?\d{3,4}$";
			this.ValidationSettings.RegularExpression.ErrorText = ValidationMessages.TB_RX_BCN;
		}

		#endregion

		#region LOAD?

		protected override void OnPreRender(EventArgs e)
		{
			this.RegisterDxCss();

			// Precedence: the control's own flag first, then the parent's mode. With no mode
			// parent the editor is made editable.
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
				else
				{
					this.SetEditableMode();
				}
			}

			// Runs after the mode is fixed and before base.OnPreRender, so the base renders with
			// the format and validation chosen here.
			this.SetFormat();
			base.OnPreRender(e);
		}

		#endregion
	}
}
