using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    /// <summary>
    /// Специальное поле, в котором поля, отображаемые через DataField, могут содержать "." в своих именах
    /// </summary>
    public class CustomBoundField : BoundField
    {
        /// <summary>
        /// DataBinder.Eval follows dotted paths, so a DataField like "A.B" reads the nested
        /// property instead of a single column name.
        /// </summary>
        protected override object GetValue(Control controlContainer)
        {
            object boundObject = DataBinder.GetDataItem(controlContainer);
            return DataBinder.Eval(boundObject, DataField);
        }
    }
}
