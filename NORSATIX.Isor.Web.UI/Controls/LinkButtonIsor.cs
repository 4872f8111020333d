/*
 * A link button that calls SetNoWait(true) in the browser on each click by default and carries two
 * extra command arguments in view state.
 */
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class LinkButtonIsor : System.Web.UI.WebControls.LinkButton
    {
        /// <summary>
        /// Set as OnClientClick in the constructor, so any OnClientClick set in markup or code
        /// later replaces it.
        /// </summary>
        readonly string cClientClickDefault = "SetNoWait(true)";

        public LinkButtonIsor()
        {
            OnClientClick = cClientClickDefault;
        }

        /// <summary>
        /// Druhy argument commandu
        /// </summary>
        [DefaultValue(null)]
        public string CommandArgument2
        {
            // Returns null when unset; the conditional returns the stored value in both cases.
            get
            {
                string commandArg2 = (string)ViewState["CommandArgument2"];
                return commandArg2 != null ? commandArg2 : null;
            }
            set { ViewState["CommandArgument2"] = value; }
        }

        /// <summary>
        /// Treti argument commandu
        /// </summary>
        public string CommandArgument3
        {
            get
            {
                // Read the same way as CommandArgument2: null when unset.
                string commandArg = (string)ViewState["CommandArgument3"];
                return commandArg != null ? commandArg : null;
            }
            set { ViewState["CommandArgument3"] = value; }
        }
    }
}
