// Stand-in for AjaxControlToolkit.ToolkitScriptManager: the ordinary ASP.NET ScriptManager under the toolkit's name.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : ScriptManager
    {
    }
}
