/*
 * Treats a drop-down as unselected when its value is null, empty, or equals the text of
 * KZ_Validators.NORMAL_DDL_NOT_SELECTED.
 */
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Extensions
{
    public static class DropDownListExtensions
    {        
        public static bool IsEmptyValueSelected(this DropDownList ddl)
        {
            return string.IsNullOrEmpty(ddl.SelectedValue) || ddl.SelectedValue == KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString();
        }
    }
}
