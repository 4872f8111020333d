/*
 * Turns the required check off while the parent mode control is read-only and back on when it is
 * editable. ModeDisabled marks a disabling made by this code, so only that kind is undone later; a
 * validator disabled by the page stays off.
 */
using System;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ExtendedRequiredFieldValidator : RequiredFieldValidator, IExtendedControl
    {
        protected override void OnPreRender(EventArgs e)
        {
            if (Enabled || (ViewState["ModeDisabled"] is bool && (bool)ViewState["ModeDisabled"]))
            {
                ViewState["ModeDisabled"] = false;
                IChangeableModeControl modeControl = this.FindParentModeControl();
                if (modeControl != null)
                {
                    switch (modeControl.Mode)
                    {
                        case ControlMode.Editable: Enabled = true; break;
                        case ControlMode.ReadOnly: Enabled = false; ViewState["ModeDisabled"] = true; break;
                    }
                }
                else             
                    Enabled = true; 
            }
            base.OnPreRender(e);
        }
    }
}
