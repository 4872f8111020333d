/*
 * Shows a clickable help icon that opens the help file for HelpCode in a small popup window
 * without a full page postback. On every request OnInit registers three client functions and then
 * checks whether the request is this icon's async postback. The icon's onclick calls the first
 * function, which marks the help code as an async trigger and posts back with an argument built
 * from HelpCode. When the server sees that argument, it asks the nearest ancestor implementing
 * IHelpEngineConfigurationProvider for module, language and file name, builds a relative URL and
 * sends back a script that opens it. The image sits inside a child UpdatePanel, and only that
 * panel is rendered.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls {
	/// <summary>
	/// Komponenta pro indikaci nápovědy. Klikem na ikonu se otevře okno s relativním odkazem na soubor s nápovědou
	/// </summary>
	public class HelpControl : CompositeControl {
		/// <summary>
		/// App-relative path; the Image control resolves the leading ~ against the application root
		/// when it renders.
		/// </summary>
		private const string imagePath = "~/images/i_help.gif";
		private const string imageTooltipText = "Nápověda";
		/// <summary>
		/// Prefix of every URL built by CreateHelpUrl; because it is relative, the browser resolves
		/// it against the address of the page that opens the popup.
		/// </summary>
		private const string mainFolderPath = "../HelpEngine"; // HelpEngine je na stejné úrovni jako Modules

		private Image _image;
		private UpdatePanel _updatePanel;

		/// <summary>
		/// Fixed key for the startup script, so every HelpControl on the page shares one
		/// registration and the functions are emitted once.
		/// </summary>
		private string ThisModuleJavascriptFunctionsIdentification { get { return "ThisModuleJavascriptFunctionsIdentification"; } }

		#region js popwindow function

		/// <summary>
		/// Serves as the client function name in the generated script, in the onclick call and as
		/// the prefix of the event argument on both client and server, so renaming it keeps both
		/// sides in step.
		/// </summary>
		private string DoImageOnClickJsFunctionName { get { return "DoImageOnClickPostBack"; } }

		/// <summary> Unikátní jméno postbacku generovaného javascriptem /// </summary>
		private string DoImageOnClickPostBackEventArgName { get { return string.Format("{0}_{1}", DoImageOnClickJsFunctionName, this.HelpCode); } }

		#endregion

		#region js popwindow function

		private string PopWindowJsFunctionName { get { return "popHelpWindow"; } }
		/// <summary>
		/// Fixed window name for window.open, so every help click reuses the same popup window.
		/// </summary>
		private string PopWindowUniqueName { get { return "UniquePopWindowJavascriptNameForHelpEngine"; } }

		#endregion

		/// <summary> Vnitřní update panel, je protistranou async postbacku /// </summary>
		public UpdatePanel UpdatePanel { get {
				// Builds the child controls on first use; until then _updatePanel is still null.
				this.EnsureChildControls();
				return FindControl(_updatePanel.ID) as UpdatePanel;
			} }

		/// <summary> Kód nápovědy určuje jaký help soubor se bude otvírat /// </summary>
		public string HelpCode { get; set; }

		protected override void OnInit(EventArgs e) {
			// Runs on each request, including async postbacks, so the onclick handler always finds
			// its functions; the postback check that follows may register the popup script.
			InitializeJavascripts();
			CheckIfIsPostBackEventRaised();
			base.OnInit(e);
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
		}

		private void InitializeJavascripts() {
			StringBuilder sb = new StringBuilder();
			sb.Append(GenerateJsDoImageOnClickPostBackFunction());	//hlavni funkce na initCall
			sb.Append(GenerateJsPopWindowFunction());				//funkce na open filu
			sb.Append(GenerateJsSpecialDoPostbackFunction());	//speci doPostback
			// The last argument true makes the script manager wrap the code in script tags.
			ScriptManager.RegisterStartupScript(this, this.GetType(), this.ThisModuleJavascriptFunctionsIdentification, sb.ToString(), true);
		}

		private void CheckIfIsPostBackEventRaised() {
			//Retrive the Event Argument if __doPosBack was called.
			string eventArg = this.Page.Request["__EVENTARGUMENT"];
			// For HelpCode "ORD1" the client sends "DoImageOnClickPostBack_ORD1"; only the
			// argument is compared, so any control with the same HelpCode also reacts to it.
			if( eventArg == DoImageOnClickPostBackEventArgName )
				this.Image_OnClick(this, new CommandEventArgs(DoImageOnClickPostBackEventArgName, this.HelpCode));
		}

		protected override void CreateChildControls() {
			// Clearing first stops a repeated call from adding a second image and panel.
			this.Controls.Clear();

			_image = new Image { ImageUrl = HelpControl.imagePath, ToolTip = HelpControl.imageTooltipText };
			_image.Style.Add("cursor", "hand");
			// For HelpCode "ORD1" the attribute becomes DoImageOnClickPostBack('ORD1'); which
			// calls the registered function.
			_image.Attributes.Add("onclick", GenerateJsDoImageOnClickPostBackFunctionCall(HelpCode));

			_updatePanel = new UpdatePanel();
			// Built from this control's ClientID, so each instance gets a distinct panel ID, which
			// the UpdatePanel property later looks up.
			_updatePanel.ID = this.ClientID + "_updatePanel";
			_updatePanel.Page = this.Page;

			// tato sekvence updatePanelu je opacna protoze v panelu
			// handluje on click event -> snazi se de facto assynchnne postbacknout stranku
			// protoze chci kliknout na obrazek image je v contentu
			_updatePanel.ContentTemplateContainer.Controls.Add(_image);
			this.Controls.Add(_updatePanel);
		}

		private void Image_OnClick(object sender, CommandEventArgs e) {
			string targetFileUrl = this.CreateHelpUrl();
			string js = GeneratePopWindowJsFunctionCall(targetFileUrl);
			// Registered against the inner update panel, so the script travels with that panel's
			// async response and runs when the response arrives.
			ScriptManager.RegisterClientScriptBlock(this.UpdatePanel, typeof(UpdatePanel), this.PopWindowJsFunctionName, js, true);
		}

		private string CreateHelpUrl() {
			IHelpEngineConfigurationProvider provider = FindFirstParentProvider(this);
			this.CheckNull(provider, "HelpEngine: Pro využití HelpEngine je potřeba implementovat rozhraní IHelpEngineConfigurationProvider");

			string module = provider.ModuleName;
			string actualLanguage = provider.ActualLanguage;
			// Example: module "Sales", language "CZ" and a mapping from "ORD1" to "orders.htm"
			// give "../HelpEngine/Sales/CZ/orders.htm"; an empty module, language or file name
			// throws instead.
			string targetFile = (string)provider.HelpCodeMapping[this.HelpCode];
			this.CheckString(module, "HelpEngine: Nebylo nalezeno jméno modulu");
			this.CheckString(actualLanguage, "HelpEngine: Nebyl nalezen aktuální jazyk modulu.");
			this.CheckString(targetFile, "HelpEngine: Nebylo nalezeno jméno souboru nápovědy.");
			return string.Format("{0}/{1}/{2}/{3}", HelpControl.mainFolderPath, module, actualLanguage, targetFile);
		}

		/// <summary>
		/// Recurses up the Parent chain, starting at the control's parent, and returns the first
		/// ancestor implementing the interface, or null at the top.
		/// </summary>
		private static IHelpEngineConfigurationProvider FindFirstParentProvider(Control control) {
			if( control.Parent == null )
				return null;
			IHelpEngineConfigurationProvider provider = control.Parent as IHelpEngineConfigurationProvider;
			if( provider == null )
				return FindFirstParentProvider(control.Parent);
			return provider;
		}

		protected override void Render(HtmlTextWriter writer) {
			// Renders only the update panel, so this control writes no wrapper tag or attributes
			// of its own.
			_updatePanel.RenderControl(writer);
		}

		private void CheckNull(object value, string errorMessage) {
			if( object.ReferenceEquals(value, null) )
				throw new System.Exception(errorMessage);
		}

		private void CheckString(string value, string errorMessage) {
			if( string.IsNullOrEmpty(value) )
				throw new System.Exception(errorMessage);
		}

		#region JS kód pro HELP buildovací (JavaScript narušuje princip SoC musíme podřádit funkčnosti)

		private string GenerateJsDoImageOnClickPostBackFunctionCall(string helpCode) {
			return GenerateJsFunctionCall(this.DoImageOnClickJsFunctionName, helpCode);
		}

		private string GeneratePopWindowJsFunctionCall(string url) {
			return GenerateJsFunctionCall(this.PopWindowJsFunctionName, url);
		}

		private string GenerateJsFunctionCall(string functionName, string functionArgument) {
			// Example: ("popHelpWindow", "a/b.htm") gives popHelpWindow('a/b.htm');.
			return string.Format("{0}('{1}');", functionName, functionArgument);
		}

		#region js stringy kde {0} = HelpCode, {1} jsEvenArgsVariablename, {2} = JsFunctionName viz knihovna popHelpWindow
		private string GenerateJsDoImageOnClickPostBackFunction() {
			StringBuilder sb = new StringBuilder();
			string variable = string.Format("var eventArg = '{0}_' + helpCode;", this.DoImageOnClickJsFunctionName);
			// The help code itself becomes the postback target name, while the event argument
			// carries the prefixed code that the server compares.
			string body = string.Format("doPostBackAsync(helpCode, eventArg);");
			sb.AppendFormat("function {0}(helpCode){{ {1}{2} }}", this.DoImageOnClickJsFunctionName, variable, body);
			return sb.ToString();
		}

		private string GenerateJsSpecialDoPostbackFunction() {
			StringBuilder sb = new StringBuilder();
			sb.Append("function doPostBackAsync(eventName, eventArgs){");
			sb.Append(@"var prm = Sys.WebForms.PageRequestManager.getInstance();");
			// Adds the target to the page request manager's internal lists of async trigger IDs,
			// so the following __doPostBack is sent as a partial postback; the contains checks
			// stop repeated clicks from adding duplicates.
			sb.Append("if(!Array.contains( prm._asyncPostBackControlIDs, eventName)){");
			sb.Append("prm._asyncPostBackControlIDs.push(eventName);");
			sb.Append("}");
			sb.Append("if(!Array.contains( prm._asyncPostBackControlClientIDs, eventName)){");
			sb.Append("prm._asyncPostBackControlClientIDs.push(eventName);");
			sb.Append("}");
			sb.Append("__doPostBack( eventName, eventArgs );");
			sb.Append("}");
			return sb.ToString();
		}

		private string GenerateJsPopWindowFunction() {
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("function {0}(url){{", this.PopWindowJsFunctionName);
			// Opens a resizable window 150 wide and 200 high under the fixed name, focuses it
			// where supported and returns false.
			sb.AppendFormat("newwindow=window.open(url,'{0}','height=200,width=150,resizable=Yes');", this.PopWindowUniqueName);
			sb.Append("if (window.focus) {newwindow.focus();}return false;");
			sb.Append("}");
			return sb.ToString();
		}

		#endregion

		#endregion
	}
}
