/*
 * Shared display format strings and validation regexes used by the text editor.
 */
namespace NORSATIX.Isor.Web.UI
{
    public class FormatsAndValidations
    {
        public const string DFS_NUMBER = "#,0.##########";
        public const string DFS_BCN = "######'/'####";

        public const string RX_BCN = @"^\d{6,6}/?\d{3,4}$";
        public const string RX_INTEGER = @"^\d{0,}$";
        public const string RX_SIGNED_INTEGER = @"^\-?\d{0,}$";
        /// <summary>
        /// #0 is a marker that is replaced with the allowed number of decimal digits.
        /// </summary>
        public const string RX_DECIMAL = @"^\d{1,}(,|\.)?\d{0,#0}$";
    }
}
