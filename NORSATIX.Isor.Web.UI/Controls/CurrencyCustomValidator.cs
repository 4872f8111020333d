/*
 * Validates a field only when an amount field is filled: with an empty amount it always passes,
 * otherwise the validated field's value must differ from InitialValue. The same rule runs in the
 * browser and on the server. On load the control registers one shared JavaScript helper per page
 * and one wrapper function per instance, then sets ClientValidationFunction to that wrapper.
 * AmmountControl and InitialValue must be set before load, because their getters call ToString on
 * the view-state entry and throw NullReferenceException when it was never set.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class CurrencyCustomValidator : CustomValidator
    {
        private string ValidationFunctionIdentification
        {
            get
            {
                // Makes the wrapper's name unique per instance; for example, a ClientID of
                // "ctl00_Val1" gives "ctl00_Val1_ValidationScriptCall".
                return ClientID + "_ValidationScriptCall";
            }
        }

        public string AmmountControl
        {
            get
            {
                return ViewState["AmmountControl"].ToString();
            }
            set
            {
                ViewState["AmmountControl"] = value;
            }
        }

        public string InitialValue
        {
            get
            {
                return ViewState["InitialValue"].ToString();
            }
            set
            {
                ViewState["InitialValue"] = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The fixed key registers the shared helper once per page, however many of these
            // validators it holds, since ScriptManager skips a second script with the same type
            // and key.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "ValidateCurrencyIfAmmountIsNotNull", GenerateValidationScript(), true);
            // The key is built from ClientID, so each validator registers its own wrapper.
            ScriptManager.RegisterStartupScript(this, this.GetType(), ClientID + "_ValidationScriptCall", GenerateValidationScriptCall(), true);
            ClientValidationFunction = ValidationFunctionIdentification;
        }

        private string GenerateValidationScriptCall()
        {
            // GetControlRenderID turns the server IDs into rendered element ids for
            // getElementById, and InitialValue is placed as-is inside single quotes in the script.
            return string.Format(@"function {0}(sender, args) {{
              var ammountControlValue = document.getElementById('{1}').value;
              var controlToValidateValue = document.getElementById('{2}').value;
              var initialValue = '{3}';
              args.IsValid = ValidateCurrencyIfAmmountIsNotNull(ammountControlValue, controlToValidateValue, initialValue);
          }}", ValidationFunctionIdentification, GetControlRenderID(AmmountControl), GetControlRenderID(ControlToValidate), InitialValue);
        }

        private string GenerateValidationScript()
        {
            return @"function ValidateCurrencyIfAmmountIsNotNull(ammountControlValue, controlToValidateValue, initialValue) {
            if (!ammountControlValue) {
            return true;
            }
            return controlToValidateValue != initialValue;
          }";
        }

        /// <summary>
        /// The server check trims both values before comparing, but the client script does not:
        /// with amount "100", field " CZK " and InitialValue "CZK", the server rejects while the
        /// browser accepts.
        /// </summary>
        protected override bool EvaluateIsValid()
        {
            string ammount = GetControlValidationValue(AmmountControl);
            if (String.IsNullOrEmpty(ammount))
            {
                return true;
            }

            string valueToCompare = GetControlValidationValue(ControlToValidate);
            // A null field value counts as valid.
            if (null == valueToCompare || !valueToCompare.Trim().Equals(InitialValue.Trim()))
            {
                return true;
            }

            return false;
        }
    }
}
