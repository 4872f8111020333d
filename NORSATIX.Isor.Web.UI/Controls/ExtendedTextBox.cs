/*
 * Extends the standard text box with typed values, client-side input checks and a switch between a
 * read-only and an editable look, most of it driven from OnPreRender. Settings live in view state,
 * and the getters supply defaults, so the settings survive postbacks without separate saving. On
 * each prerender the control first settles the real read-only state, either from its own ReadOnly
 * flag or from an enclosing mode control. It then uses that state to choose which JavaScript
 * handlers to attach, and finally reformats decimal or grouped integer text. The typed getters
 * parse the current Text, and the ByVisibility variants return null for hidden controls.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Common.Utils;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ExtendedTextBox : TextBox, IExtendedControl
    {
        #region constructor

        #endregion

        #region propertyViewState
        public string ReadOnlyCssClass
        {
            get
            {
                string result = (string)ViewState["ReadOnlyCssClass"];
                // With no class set, the getter falls back to a default pair of classes. Setting
                // null restores that default, while setting an empty string turns off the class
                // change in SetReadOnlyMode.
                return result ?? "readonlyfield fix-1";
            }
            set { ViewState["ReadOnlyCssClass"] = value; }
        }

        /// <summary>
        /// Pattern text that goes into the onkeypress handler when TextBoxWithRegExp is on; it is
        /// placed as given inside single quotes in the script.
        /// </summary>
        public string RegExpression
        {
            get
            {
                string result = (string)ViewState["RegExpression"];
                if (result != null)
                    return result;
                return "";
            }

            set { ViewState["RegExpression"] = value; }
        }

        /// <summary>
        /// Turning this on makes OnPreRender attach only the pattern handler. It then skips the
        /// type handlers, the maxlength handlers and all reformatting, because those sit in the
        /// other branch.
        /// </summary>
        public bool TextBoxWithRegExp
        {
            get
            {
                if (ViewState["TextBoxWithRegExp"] != null)
                    return (bool)ViewState["TextBoxWithRegExp"];
                return false;
            }
            set { ViewState["TextBoxWithRegExp"] = value; }
        }
        /// <summary>
        /// IsLongText
        /// </summary>
        public bool OverMaxLength
        {
            get
            {
                // Compares against the MaxLength declared below; with its default of 4000, text of
                // 4001 characters reports true.
                return (base.Text.Length > MaxLength);
            }
        }

        /// <summary>
        /// If you use multiline textbox and if text is longer than MaxLength, only first MaxLenght characters are returned 
        /// </summary>
        public override string Text
        {
            get
            {
                // Truncation applies only in multiline mode with a positive MaxLength. With
                // MaxLength 5 and stored text "abcdefgh", reads return "abcde", while base.Text
                // keeps all eight characters until something writes Text back.
                return (OverMaxLength && TextMode == TextBoxMode.MultiLine && MaxLength > 0) ?
                    base.Text.Substring(0, MaxLength) : base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        public string EditableCssClass
        {
            get
            {
                string result = (string)ViewState["EditableCssClass"];
                return result ?? "editablefield fix-1";
            }
            set { ViewState["EditableCssClass"] = value; }
        }

        /// <summary>
        /// Selects the client handler and the default alignment in OnPreRender; when unset it reads
        /// as Text, which gets neither a type handler nor right alignment.
        /// </summary>
        public TextBoxType Type
        {
            get
            {
                if (ViewState["Type"] != null)
                    return (TextBoxType)ViewState["Type"];
                return TextBoxType.Text;
            }
            set { ViewState["Type"] = value; }
        }

        /// <summary>
        /// Holds the value set through the public ReadOnly property. The read-only state actually
        /// rendered is base.ReadOnly, which only SetReadOnlyMode and SetEditableMode change.
        /// </summary>
        protected bool ReadOnlyInternal
        {
            get
            {
                if (ViewState["ReadOnlyInternal"] != null)
                    return (bool)ViewState["ReadOnlyInternal"];
                return false;
            }
            set { ViewState["ReadOnlyInternal"] = value; }
        }

        /// <summary>
        /// Text set through Tooltip; it is shown only when the text exceeds ten characters, and
        /// then it is appended after the full text.
        /// </summary>
        protected string TooltipInternal
        {
            get
            {
                if (ViewState["Tooltip"] != null)
                    return (string)ViewState["Tooltip"];
                return string.Empty;
            }
            set { ViewState["Tooltip"] = value; }
        }
        #endregion

        #region propertyAttributes
        [System.ComponentModel.DefaultValue(null)]
        public string RequiredGroup
        {
            get
            {
                string result = (string)ViewState["RequiredGroup"];
                if (result != null)
                    return result;
                return null;
            }
            set { ViewState["RequiredGroup"] = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool Required
        {
            get
            {
                if (ViewState["Required"] != null)
                    return (bool)ViewState["Required"];
                return false;
            }
            set { ViewState["Required"] = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool DisableFormatting
        {
            get
            {
                if (ViewState["DisableFormatting"] != null)
                    return (bool)ViewState["DisableFormatting"];
                return false;
            }
            set { ViewState["DisableFormatting"] = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool DigitsGrouping
        {
            get
            {
                if (ViewState["DigitsGrouping"] != null)
                    return (bool)ViewState["DigitsGrouping"];
                return false;
            }
            set { ViewState["DigitsGrouping"] = value; }
        }

        [System.ComponentModel.DefaultValue(2)]
        public int DecimalDigits
        {
            get
            {
                if (ViewState["DecimalDigits"] != null)
                    return (int)ViewState["DecimalDigits"];
                return 2;
            }
            set { ViewState["DecimalDigits"] = value; }
        }

        [System.ComponentModel.DefaultValue(4000)]
        public int MaxLength
        {
            get
            {
                // Defaults to 4000 when unset; it feeds the truncation in Text and the numbers
                // passed to the integer and textarea client handlers.
                if (ViewState["MaxLength"] != null)
                    return (int)ViewState["MaxLength"];
                return 4000;
            }
            set { ViewState["MaxLength"] = value; }
        }

        public bool HasValue
        {
            get
            {
                // Reads the possibly truncated Text, so whitespace-only input counts as no value.
                return !string.IsNullOrEmpty(Text.Trim());
            }
        }

        /// <summary>
        /// Only records the request; OnPreRender turns it into base.ReadOnly and the read-only CSS
        /// class. A true value here wins over any parent mode control.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return ReadOnlyInternal;
            }
            set
            {
                ReadOnlyInternal = value;
            }
        }

        public string Tooltip
        {
            get
            {
                return TooltipInternal;
            }
            set
            {
                TooltipInternal = value;
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public string TextAlign
        {
            get
            {
                string result = (string)ViewState["TextAlign"];
                if (result != null)
                    return result;
                return null;
            }
            set { ViewState["TextAlign"] = value; }
        }


        #endregion

        #region override
        protected override void OnPreRender(EventArgs e)
        {
            // Checks the length of the truncated Text but shows the full base.Text. From eleven
            // characters on, the tooltip becomes the text alone, or the text, "... " and the
            // Tooltip value when one is set.
            if (Text.Length > 10)
                ToolTip = string.IsNullOrEmpty(TooltipInternal) ? base.Text : string.Format("{0}... {1}", base.Text, TooltipInternal);

            if (ReadOnlyInternal)
            {
                SetReadOnlyMode();
            }
            else
            {
                // Without its own read-only flag, the mode comes from the control returned by
                // FindParentModeControl. A mode other than Editable or ReadOnly leaves
                // base.ReadOnly and CssClass as they were, and no parent means editable.
                IChangeableModeControl ctlParent = this.FindParentModeControl(this);
                if (ctlParent != null)
                    switch (ctlParent.Mode)
                    {
                        case ControlMode.Editable:
                            SetEditableMode();
                            break;
                        case ControlMode.ReadOnly:
                            SetReadOnlyMode();
                            break;
                    }
                else
                    SetEditableMode();
            }

            // An explicit TextAlign wins; otherwise every type except Text and RcIc, such as
            // Integer or Decimal, is right-aligned.
            Style[HtmlTextWriterStyle.PaddingRight] = "2px";
            if (!string.IsNullOrEmpty(TextAlign))
            {
                Style[HtmlTextWriterStyle.TextAlign] = TextAlign;
            }
            else if (Type != TextBoxType.Text && Type != TextBoxType.RcIc)
            {
                Style[HtmlTextWriterStyle.TextAlign] = "right";
            }

            // These checks rely on the mode step above having already set base.ReadOnly, so
            // read-only boxes get no input handlers.
            if (TextBoxWithRegExp && !base.ReadOnly)
            {
                Attributes["onkeypress"] = string.Format("return textboxRegExp(this, '{0}');", RegExpression);

            }
            else
            {
                if (!base.ReadOnly)
                {
                    // Integer and Integer2 attach the same handler with MaxLength, giving "return
                    // onlyNumbersTextBox2(this, 4000);" with the default. Integer then passes
                    // through the following else chain without a match.
                    if (Type == TextBoxType.Integer)
                    {
                        Attributes["onfocusout"] = string.Format("return onlyNumbersTextBox2(this, {0});", MaxLength);
                    }
                    if (Type == TextBoxType.Integer2)
                    {
                        Attributes["onfocusout"] = string.Format("return onlyNumbersTextBox2(this, {0});", MaxLength);
                    }
                    else
                        if (Type == TextBoxType.SignedInteger)
                    {
                        Attributes["onfocusout"] = string.Format("return onlySNumbersTextBox2(this, {0});", MaxLength);
                    }
                    else if (Type == TextBoxType.Decimal && DecimalDigits != 2)
                    {
                        // Decimals with the default two places use the plain handler, and any
                        // other count goes to the Ex handler; for example, DecimalDigits 3 gives
                        // "return onlyDecimalsTextBoxEx(this, 3);".
                        Attributes["onfocusout"] = string.Format("return onlyDecimalsTextBoxEx(this, {0});", DecimalDigits);
                    }
                    else if (Type == TextBoxType.Decimal)
                    {
                        Attributes["onfocusout"] = "return onlyDecimalsTextBox2(this);";
                    }
                    else if (Type == TextBoxType.RcIc)
                    {
                        Attributes["onkeypress"] = "return onlyRcIcFormat(this);";
                    }

                    // Runs after the type handlers, so for a multiline box it replaces any
                    // onkeypress set above, such as the RcIc one, with the length limit.
                    if (TextMode == TextBoxMode.MultiLine && MaxLength > 0)
                    {
                        Attributes["onkeypress"] = string.Format("return textareaMaxLength(this, {0});", MaxLength);
                        Attributes["onchange"] = string.Format("return textareaMaxLength(this, {0});", MaxLength);
                    }
                }
                else
                {
                    // Attributes are kept in view state, so without these removals a box that has
                    // since turned read-only would keep handlers added on an earlier request.
                    Attributes.Remove("onkeypress");
                    Attributes.Remove("onchange");
                    Attributes.Remove("onfocusout");
                }

                // Formatting runs in read-only and editable mode alike. Only Decimal text is
                // reformatted here, to DecimalDigits places, and only when it converts to a
                // decimal, so non-numeric input stays unchanged.
                if (!DisableFormatting)
                {
                    switch (Type)
                    {
                        case TextBoxType.Decimal:
                            {
                                if (!string.IsNullOrEmpty(Text))
                                {
                                    decimal? d = Text.TryConvertToDecimal();
                                    if (d.HasValue)
                                        Text = Format.NumberToString(Text, DecimalDigits);
                                }
                                break;
                            }
                    }
                }
                // Grouping is applied only when LongValue parses. LongValue and IntegerValue read
                // the grouped text such as "1 234" back as the number.
                if (DigitsGrouping)
                {
                    // Only Integer and SignedInteger are grouped, not Integer2;
                    // Format.NumberToString with zero places rewrites the text.
                    if (Type == TextBoxType.Integer || Type == TextBoxType.SignedInteger)
                    {
                        if (!string.IsNullOrEmpty(Text))
                        {
                            if (this.LongValue.HasValue)
                                Text = Format.NumberToString(Text, 0);
                        }
                    }
                }
            }

            base.OnPreRender(e);
        }

        /// <summary>
        /// Sets the rendered read-only state and puts ReadOnlyCssClass in place of any CssClass
        /// given in markup; being virtual, subclasses can override it.
        /// </summary>
        protected virtual void SetReadOnlyMode()
        {
            base.ReadOnly = true;
            if (!string.IsNullOrEmpty(ReadOnlyCssClass))
                CssClass = ReadOnlyCssClass;
        }

        /// <summary>
        /// Counterpart of SetReadOnlyMode for the editable state, using EditableCssClass.
        /// </summary>
        protected virtual void SetEditableMode()
        {
            base.ReadOnly = false;
            if (!string.IsNullOrEmpty(EditableCssClass))
                CssClass = EditableCssClass;
        }
        #endregion

        public decimal? DecimalValue
        {
            get
            {
                if (string.IsNullOrEmpty(Text.Trim()))
                    return null;

                decimal d;
                // Parses with the current culture and the default number style, so text that fails
                // gives null, unlike DoubleValue and DateValue, which throw.
                if (!decimal.TryParse(Text, out d))
                    return null;

                return d;
            }
            set
            {
                // Writes with the current culture's default format; null clears the box.
                if (value != null)
                    Text = value.ToString();
                else
                    Text = string.Empty;
            }
        }

        public decimal? DecimalValueByVisibility
        {
            get
            {
                // Visible is also false when a parent control is hidden, so hidden sections yield
                // null even when the box holds text.
                if (!Visible)
                    return null;

                return this.DecimalValue;
            }
        }

        public double? DoubleValue
        {
            get
            {
                if (string.IsNullOrEmpty(Text.Trim()))
                    return null;

                double d;
                if (double.TryParse(Text, out d))
                    return d;

                // Unparsable text throws FormatException here, while empty or whitespace text
                // returns null.
                throw new System.FormatException("TextBox not contais double value");
            }
            set
            {
                if (value != null)
                    Text = value.ToString();
                else
                    Text = string.Empty;
            }
        }

        public int? IntegerValue
        {
            get
            {
                if (string.IsNullOrEmpty(Text.Trim()))
                    return null;

                int d;
                // Accepts the current culture's thousands separators. Values outside the int
                // range, such as "3000000000", fail the parse and give null, while LongValue would
                // return them.
                if (!int.TryParse(Text, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d))
                    return null;

                return d;
            }
            set
            {
                if (value != null)
                    Text = value.ToString();
                else
                    Text = string.Empty;
            }
        }

        public int? IntegerValueByVisibility
        {
            get
            {
                if (!Visible)
                    return null;

                return this.IntegerValue;
            }
        }

        public long? LongValue
        {
            get
            {
                if (string.IsNullOrEmpty(Text.Trim()))
                    return null;

                long d;
                // Same rules as IntegerValue over the long range; the DigitsGrouping step in
                // OnPreRender calls this getter to decide whether the text can be grouped.
                if (long.TryParse(Text, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d))
                    return d;

                return null;
            }
            set
            {
                if (value != null)
                    Text = value.Value.ToString();
                else
                    Text = string.Empty;
            }
        }

        public long? LongValueByVisibility
        {
            get
            {
                if (!Visible)
                    return null;

                return this.LongValue;
            }
        }

        public string TextByVisibility
        {
            get
            {
                if (!Visible)
                    return null;

                return this.Text;
            }
        }

        /// <summary>
        /// Vrací hodnotu pro datumové pole ve tvaru: 11.12.2013
        /// </summary>
        public DateTime? DateValue
        {
            get
            {
                // Only null or empty text counts as no value here. Whitespace-only text goes on to
                // the parse, and any text that does not parse throws FormatException.
                if (string.IsNullOrEmpty(Text))
                    return null;

                DateTime d;
                if (!DateTime.TryParse(Text, out d))
                    throw new FormatException("TextBox not contais DateTime value");

                return d;
            }
            set
            {
                // Writes day.month.year with a two-digit day and month, while the getter parses
                // with the current culture's rules.
                if (value != null)
                    Text = value.Value.ToString("dd.MM.yyyy");
                else
                    Text = string.Empty;
            }
        }
    }
}
