/*
 * Constants holding the qualified names of two alert PNG images.
 */
namespace NORSATIX.Isor.Web.UI.Images
{
	public class ImagesKeywords
	{
		public const string Images_Alert24 = "NORSATIX.Isor.Web.UI.Images.alert-24.png";
		public const string Images_Alert20 = "NORSATIX.Isor.Web.UI.Images.alert-20.png";
	}
}
