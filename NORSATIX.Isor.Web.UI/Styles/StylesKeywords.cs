/*
 * Pairs of constants for editable and read-only control stylesheets, each pair a short keyword
 * plus the qualified CSS resource name.
 */
namespace NORSATIX.Isor.Web.UI.Styles
{
	public class StylesKeywords
	{
		public const string DxControls_Editable_Keyword = "DxControls_Editable";
		public const string DxControls_Editable_Resource = "NORSATIX.Isor.Web.UI.Styles.DxControls_Editable.css";

		public const string DxControls_ReadOnly_Keyword = "DxControls_ReadOnly";
		public const string DxControls_ReadOnly_Resource = "NORSATIX.Isor.Web.UI.Styles.DxControls_ReadOnly.css";
	}
}
