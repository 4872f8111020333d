/*
 * Extension methods that add jQuery, jQuery UI, the Czech datepicker localization, the datepicker
 * stylesheet and a scroll pane script to a control's page. Each resource is added at most once per
 * page, keyed by a fixed tag under typeof(Page). Scripts become startup script tags whose src is
 * the resolved application path. The stylesheet is added by a script block that appends a link
 * element to the document head when it runs. Startup scripts are emitted in registration order, so
 * RegisterJquery has to be called before RegisterJqueryUi.
 */
using System.Web.UI;

namespace NORSATIX.Isor.Web.UI {
	public static class JavascriptExtensions {
		public static void RegisterJquery(this Control control) {
			RegisterStartupScript(control, "jQuery", "~/Scripts/jquery-1.4.3.min.js");
		}

		public static void RegisterJqueryUi(this Control control) {
			RegisterStartupScript(control, "jQueryUi", "~/Scripts/jquery-ui-1.8.5.min.js");
		}

		public static void RegisterDatepickerCs(this Control control) {
			RegisterStartupScript(control, "DatepickerCs", "~/Scripts/jquery.ui.datepicker-cs.js");
		}

		public static void RegisterDatepickerCss(this Control control) {
			RegisterCss(control, "DatepickerCss", "~/Styles/ui-lightness/jquery-ui-1.8.6.custom.css");
		}

		public static void RegisterScrollingPanel(this Control control) {
			RegisterStartupScript(control, "ScrollPanel", "~/Scripts/jScrollPane.js");
		}
		/// <summary>
		/// The control must already belong to a page, because control.Page is used directly.
		/// </summary>
		private static void RegisterCss(Control control, string cssTag, string cssFilePath) {
			Page page = control.Page;
			ClientScriptManager csm = page.ClientScript;
			// The check and the registration use the same type, so the key is the same for every
			// control.
			if( !csm.IsClientScriptBlockRegistered(typeof(Page), cssTag) ) {
				csm.RegisterClientScriptBlock(
					typeof(Page),
					cssTag,
					string.Format(@"
						<SCRIPT language=""javascript"" type=""text/javascript"">
								var headID = document.getElementsByTagName(""head"")[0];         
								var cssNode = document.createElement('link');
								cssNode.type = 'text/css';
								cssNode.rel = 'stylesheet';
								cssNode.href = '{0}';
								cssNode.media = 'screen';
								headID.appendChild(cssNode);
						</SCRIPT>",
						page.ResolveUrl(cssFilePath)),
					false);
			}
		}
		private static void RegisterStartupScript(Control control, string scriptTag, string scriptFilePath) {
			Page page = control.Page;
			ClientScriptManager csm = page.ClientScript;
			if( !csm.IsStartupScriptRegistered(typeof(Page), scriptTag) ) {
				// Example: "~/Scripts/jScrollPane.js" in an application at "/app" becomes
				// src='/app/Scripts/jScrollPane.js'; false emits the tag exactly as built, with no
				// extra wrapping.
				string tag = string.Format(
					"<script language='javascript' src='{0}'></script>",
					page.ResolveUrl(scriptFilePath)
				);
				csm.RegisterStartupScript(typeof(Page), scriptTag, tag, false);
			}
		}
	}
}
