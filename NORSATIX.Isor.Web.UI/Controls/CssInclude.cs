using System.Web.UI.HtmlControls;

namespace NORSATIX.Isor.Web.UI.Controls {
	/// <summary>
	/// Html control pro defniomvani css stylu
	/// </summary>
	public class CssInclude : HtmlLink {
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CssInclude() {
			// Every instance is marked as a CSS stylesheet link.
			this.Attributes.Add("rel", "stylesheet");
			this.Attributes.Add("type", "text/css");
		}

		/// <summary>
		/// Klicove slovo
		/// </summary>
		public string Keyword {
			get {
				// Never returns null; an unset keyword reads as an empty string.
				string value = (string)this.ViewState["Keyword"];
				return value != null ? value : string.Empty;
			}
			set {
				this.ViewState["Keyword"] = value;
			}
		}
	}
}
