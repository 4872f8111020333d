/*
 * Declares WebUIHelper, a class with only an empty public constructor.
 */
namespace NORSATIX.Isor.Web.UI
{
	public class WebUIHelper
	{
		public WebUIHelper() {
		}
	}
}
