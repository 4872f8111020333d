/*
 * A styled button that takes its visibility from the mode returned by FindParentModeControl before
 * rendering. It shows itself in Editable mode and hides in ReadOnly mode. When no such control is
 * found, its own Visible setting is left unchanged.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    
    public class ExtendedButton : IsorButton, IExtendedControl
    {
        protected override void OnPreRender(EventArgs e)
        {
            IChangeableModeControl mode = this.FindParentModeControl(this);
            if (mode != null)
                switch (mode.Mode)
                {
                    case ControlMode.Editable:
                        this.Visible = true;
                        break;

                    case ControlMode.ReadOnly:
                        this.Visible = false;
                        break;
                }

            mode = null;
            base.OnPreRender(e);
        }
    }
}
