using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    /// <summary>
    /// Jednoduchý otazník pro zobrazení hintu.
    /// Tooltip je nutno nastavit manuálně na tomtu controlu atributem Hint
    /// </summary>
    public class SimpleHelpControl : Image
    {
        /// <summary>
        /// These are defaults; attributes set in markup are applied after the constructor and
        /// override them.
        /// </summary>
        public SimpleHelpControl()
        {
            ImageUrl = "~/images/i_help.gif";
            CssClass = "help-mark";
        }
    }
}
