/*
 * A placeholder that holds a mode in view state and exposes it through IChangeableModeControl, the
 * type that FindParentModeControl returns to the extended controls in this document.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ControlModeOverrider: PlaceHolder, IChangeableModeControl
    {
        public ControlMode Mode
        {
            // Reads back Editable only when the stored integer equals Editable; any other stored
            // value comes back as ReadOnly, and an unset entry counts as 0.
            get { return (ViewState["ControlMode"] as int?).GetValueOrDefault() != (int)ControlMode.Editable ? ControlMode.ReadOnly : ControlMode.Editable; }
            set { ViewState["ControlMode"] = (int)value; }
        }
    }
}
