/*
 * A List of TabItem with no members of its own.
 */
using System.Collections.Generic;
using System.Web.UI;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class TabItemCollection : List<TabItem>
    {
    }
}
