using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace NORSATIX.Isor.Web.UI.Controls {
	/// <summary>
	/// Zakladkovy control, ktery menny bez nutnosti postback
	/// </summary>
	[ParseChildren(true, "Items")]
	public class JsTabControl : Control {

		private TabItemCollection items;

		private string contentCssClass;
		private string tabControlCssClass;
		private string tabItemCssClass;
		private string tabItemSelectedCssClass;



		public JsTabControl() {

		}

		public string ContentCssClass {
			get { return contentCssClass; }
			set { contentCssClass = value; }
		}

		public string TabControlCssClass {
			get { return tabControlCssClass; }
			set { tabControlCssClass = value; }
		}

		public string TabItemCssClass {
			get { return tabItemCssClass; }
			set { tabItemCssClass = value; }
		}

		public string TabItemSelectedCssClass {
			get { return tabItemSelectedCssClass; }
			set { tabItemSelectedCssClass = value; }
		}

		/// <summary>
		/// Kolekce polozek
		/// </summary>
		[
		MergableProperty(false),
		DefaultValue((string)null),
		PersistenceMode(PersistenceMode.InnerDefaultProperty)
		]
		public TabItemCollection Items {
			get {
				if( items == null ) {
					items = new TabItemCollection();
				}
				return items;
			}
			set { items = value; }
		}

		/// <summary>
		/// Generuje client side javascript funkci, ktera je volana po kliknuti na kazdy oznaceni taboveho control pro skryti a zobrazeni prvku
		/// </summary>
		/// <param name="tabLinks">Dictionary obsahujici ClientId komponent</param>
		protected void CreateJavaScript(Dictionary<string, string> tabLinks) {
			StringBuilder builder = new StringBuilder();
			builder.Append("<script language=\"javascript\">\n");
			// The function name is prefixed with ClientID so several tab controls on a page do not
			// overwrite each other.
			builder.AppendFormat("function {0}_selectTab(tabid)\n", this.ClientID);
			builder.Append("{\n");
			builder.Append("var t;\n");
			builder.Append("var l;\n");
			builder.Append("var tab = document.getElementById(tabid);\n");

			foreach( KeyValuePair<string, string> item in tabLinks ) {
				builder.AppendFormat("t = document.getElementById('{0}');\n", item.Key);
				// Shows the clicked tab and hides every other one, and sets the link classes to
				// match.
				builder.AppendFormat("t.style.display = t == tab ? 'block' : 'none';\n");

				builder.AppendFormat("l = document.getElementById('{0}');\n", item.Value);
				builder.AppendFormat(
					"l.className = t == tab ? '{0}' : '{1}';\n",
					this.TabItemSelectedCssClass,
					this.TabItemCssClass
				);
			}
			builder.Append("}\n");
			builder.Append("</script>\n");

			this.Page.ClientScript.RegisterClientScriptBlock(
				this.GetType(),
				string.Format("Script_{0}_TabControl", this.ClientID),
				builder.ToString());
		}

		protected override void CreateChildControls() {
			bool isSelected = false, firstDisplayed = false, firstSelected = false;

			Panel panelTabControl = new Panel();
			Panel panelContentControl = new Panel();

			panelTabControl.CssClass = this.TabControlCssClass;
			panelContentControl.CssClass = this.ContentCssClass;

			this.Controls.Add(panelTabControl);
			this.Controls.Add(panelContentControl);

			Dictionary<string, TabItem> controls = new Dictionary<string, TabItem>();

			// vsechny taby
			foreach( TabItem item in this.Items ) {
				HtmlGenericControl elm = new HtmlGenericControl("div");
				elm.Style.Add(HtmlTextWriterStyle.Display, "none");

				elm.Controls.Add(item.ContentTemplateContainer);

				// prida obsah do panelu
				panelContentControl.Controls.Add(elm);

				// prida taby do kolekce
				controls.Add(elm.ClientID, item);

				if( item.Selected ) { // je oznacena pro nekery rendering obsahu
					isSelected = true;
					if( !firstDisplayed ) {
						// explicitne nastavi prvni display
						elm.Style[HtmlTextWriterStyle.Display] = "block";
						firstDisplayed = true;
					}
				}
			}

			if( !isSelected && panelContentControl.Controls.Count > 0 ) {
				((HtmlGenericControl)panelContentControl.Controls[0]).Style[HtmlTextWriterStyle.Display] = "block";
			}

			HtmlGenericControl divTab;
			string sLink;

			// vsechny oznacene taby
			Dictionary<string, string> tabLinks = new Dictionary<string, string>();
			foreach( KeyValuePair<string, TabItem> item in controls ) {
				divTab = new HtmlGenericControl("div");
				// je pouze jedna tabulka nebo je dalsi ale neni tabulka
				if( (!isSelected && !firstSelected) || (isSelected && !firstSelected && item.Value.Selected) ) {
					divTab.Attributes.Add("class", this.TabItemSelectedCssClass);
					firstSelected = true;
				} else {
					divTab.Attributes.Add("class", this.TabItemCssClass);
				}

				sLink = string.Format(
					"<a href=\"#\" title=\"{0}\" onclick=\"{1}_selectTab('{2}');\">{0}</a>",
					item.Value.Text,
					this.ClientID,
					item.Key);

				divTab.Controls.Add(new LiteralControl(sLink));
				panelTabControl.Controls.Add(divTab);

				tabLinks.Add(item.Key, divTab.ClientID);
			}

			// vytvori javascript pro obsluhu zobrazovani obshau
			this.CreateJavaScript(tabLinks);
		}

		/// <summary>
		/// Vrati control v polozce
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="index">Index</param>
		/// <returns>Control v polozce nebo null v poetu polozek nebo nesourhlasi typ</returns>
		public T GetContent<T>(int index) where T : Control {
			// Throws when the index is outside the item range.
			return this.Items[index].GetContent<T>();
		}
	}
}
