/*
 * Server control that adds a stylesheet link for Href to the page header during load, unless a
 * link with the same resolved URL is already there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
	[
	ToolboxData("<{0}:Styles runat=server></{0}:Styles>"),
	DefaultProperty("Href")
	]
	public class Styles : Control
	{
		 #region Properties

		[
		   Bindable(true),
		   Category("Appearance"),
		   DefaultValue(""),
		   Localizable(true)
		]
		 public String Href
		 {
			get
			{
			   String href = (string)ViewState["Href"];
				if (href != null)
				{
					return href;
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
			  ViewState["Href"] = value;
			}
		 }

		#endregion
		#region Methods
 
		protected override void OnLoad(EventArgs e)
		{
		  base.OnLoad(e);

      // Skipped during asynchronous postbacks; the page needs a server-side head, since
      // Page.Header is used.
      if (System.Web.UI.ScriptManager.GetCurrent(Page) == null || (!System.Web.UI.ScriptManager.GetCurrent(Page).IsInAsyncPostBack))
      {
				List<HtmlLink> links = Page.Header.FindControls<HtmlLink>();
        
        // Compares resolved URLs ignoring case, so two Styles controls with the same Href add only
        // one link.
        if (links.Where(x => x.Href.ToLower() == ResolveUrl(Href).ToLower()).Count() > 0)
          return;
       
        HtmlLink htmlLink = new HtmlLink();
        htmlLink.Href = ResolveUrl(Href);
        htmlLink.Attributes.Add("rel", "stylesheet");
        htmlLink.Attributes.Add("type", "text/css");
        Page.Header.Controls.Add(htmlLink);  
      }

		}
 
		#endregion
	}
}
