/*
 * Label that adds no behaviour to the DevExpress base label.
 */
using System.Web.UI;
using DevExpress.Web.ASPxEditors;

namespace NORSATIX.Isor.Web.UI.Controls
{
	public class LabelExt : ASPxLabel
	{
		public LabelExt() : base()
		{
		}
	}
}
