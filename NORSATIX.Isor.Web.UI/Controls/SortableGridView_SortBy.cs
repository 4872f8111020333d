/*
 * Serializable pair of a sort direction and a property name, the same two inputs that LinqHelper's
 * OrderBy and ThenBy take.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxGridView;
using NORSATIX.Isor.Common.Utils;

namespace NORSATIX.Isor.Web.UI.Controls
{
    [Serializable]
    public class SortableGridView_SortBy
    {
        public SortDirection Direction { get; set; }
        public string SortProperty { get; set; }
    }
}
