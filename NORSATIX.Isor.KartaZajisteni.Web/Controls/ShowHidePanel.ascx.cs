/*
 * Lets a block of the page be collapsed and expanded on the client by clicking minus and plus
 * images, and keeps the chosen state across postbacks in a hidden field. OnPreRender copies
 * BlockUniqueId into clientBlockId, registers jQuery and a hide and a show function named after
 * that id, wires the images' onclick to them, and then registers a startup call to the function
 * that matches IsHidden. The client functions write "true" or "false" into hdHidden, so on the
 * next postback IsHidden returns what the user last chose. Scripts go through ScriptManager when
 * the page has one, otherwise through Page.ClientScript.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class ShowHidePanel : UserControl
    {
        /// <summary>
        /// Set in OnPreRender before any script is built, because it names the client functions and
        /// script keys and is the jQuery selector of the wrapped element.
        /// </summary>
        private string clientBlockId;

        #region Properties

        /// <summary>
        /// ID of "wrapped" element on client, passed from .aspx file
        /// </summary>
        public string BlockUniqueId { get; set; }

        /// <summary>
        /// Stored as the lowercase text "true" or "false", the same strings the client functions
        /// write. Reading ignores case, and any other text, including empty, counts as shown.
        /// </summary>
        public bool IsHidden
        {
            set 
            {
                hdHidden.Value = value.ToString().ToLower(); 
            }
            get 
            { 
                return hdHidden.Value.ToLower() == "true"; 
            }
        }

        public string Title
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Postback data for hdHidden has been loaded by PreRender, so IsHidden below reflects
            // the user's last click.
            clientBlockId = BlockUniqueId;

            RegisterJavascripts();
            // For example, with BlockUniqueId "detail" and IsHidden true, the page calls
            // hidedetail() at startup.
            Showhide(IsHidden);
        }

        /// <summary>
        /// Vypise potrebne javascripty
        /// </summary>
        private void RegisterJavascripts()
        {
            #region Registrace javascriptu

            // Each tuple holds control, key, script and whether to add script tags. jQuery carries
            // its own SCRIPT tag and so passes false, and its fixed key on the Page lets several
            // panels share it. The function keys end in clientBlockId, so each block gets its own
            // pair. hide hides the block and the minus image, shows plus and stores "true"; show
            // does the reverse.
            var javascripts = new List<Quadruple<Control, string, string, bool>>
                {                                        
                    // JQuery objekt
                    new Quadruple<Control, string, string, bool>(
                    Page,
                    "JQuery",
                    string.Format("<SCRIPT Language='JavaScript' src='{0}'></SCRIPT>", ResolveUrl("~/Scripts/jquery-1.4.3.min.js")),
                    false),

                    // Script pro skryti bloku stranky
                    new Quadruple<Control, string, string, bool>(
                    this,
                    string.Format("HideScript{0}",clientBlockId),
                    string.Format(@"function hide{0}() {{
 $(""#{0}"").hide(); 
 $(""#{1}"").hide(); 
 $(""#{2}"").show(); 
 $(""#{3}"").val(""true""); 
}}
",clientBlockId, imgMinus.ClientID, imgPlus.ClientID, hdHidden.ClientID),
                    true),

                    // Script pro zobrazeni bloku stranky
                    new Quadruple<Control, string, string, bool>(
                    this,
                    string.Format("ShowScript{0}",clientBlockId),
                    string.Format(@"function show{0}() {{
 $(""#{0}"").show(); 
 $(""#{1}"").hide(); 
 $(""#{2}"").show(); 
$(""#{3}"").val(""false""); 
}}
",clientBlockId, imgPlus.ClientID, imgMinus.ClientID, hdHidden.ClientID),
                    true)            
                };


            var scriptManager = ScriptManager.GetCurrent(Page);

            // Without a ScriptManager, the page's ClientScriptManager is used instead.
            if (!ReferenceEquals(scriptManager, null))
            {
                foreach (Quadruple<Control, string, string, bool> data in javascripts)
                {
                    ScriptManager.RegisterClientScriptBlock(data.First, data.First.GetType(), data.Second, data.Third, data.Fourth);
                }
            }
            else
            {
                ClientScriptManager csm = Page.ClientScript;

                foreach (Quadruple<Control, string, string, bool> data in javascripts)
                {
                    // The key is checked before registering, so a key that is already registered
                    // is not added again.
                    if (!csm.IsClientScriptBlockRegistered(data.Second))
                    {
                        csm.RegisterClientScriptBlock(data.First.GetType(), data.Second, data.Third, data.Fourth);
                    }
                }
            }
            #endregion Registrace javascriptu

            // Because each function swaps which image is visible, only the image that changes the
            // current state is shown.
            imgMinus.Attributes["onclick"] = string.Format("hide{0}();", clientBlockId);
            imgPlus.Attributes["onclick"] = string.Format("show{0}();", clientBlockId);
        }

        /// <summary>
        /// Zobrazeni a skryti danych prvku
        /// </summary>
        private void Showhide(bool hidden)
        {                     
            #region Register startup scripts            
            if (!ReferenceEquals(ScriptManager.GetCurrent(Page), null))
            {                
                #region Ajaxovy scriptmanager
                // Only one startup call is registered per render, chosen by the state read from
                // hdHidden.
                if (!hidden)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), string.Format("ShowScriptStartup{0}", clientBlockId),
                                                          string.Format("show{0}();", clientBlockId),
                                                          true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), string.Format("HideScriptStartup{0}", clientBlockId),
                                                          string.Format("hide{0}();", clientBlockId),
                                                          true);
                }
                #endregion
            }
            else
            {
                ClientScriptManager csm = Page.ClientScript;

                // The check uses the same key as the registration, so a second panel with the same
                // block id does not add a duplicate startup call.
                if (!hidden && !csm.IsStartupScriptRegistered(string.Format("ShowScriptStartup{0}", clientBlockId)))
                {
                    csm.RegisterStartupScript(this.GetType(), string.Format("ShowScriptStartup{0}", clientBlockId),
                                                          string.Format("show{0}();", clientBlockId),
                                                          true);
                } 
                if(hidden && !csm.IsStartupScriptRegistered(string.Format("HideScriptStartup{0}", clientBlockId)))
                {
                    csm.RegisterStartupScript(this.GetType(), string.Format("HideScriptStartup{0}", clientBlockId),
                                                          string.Format("hide{0}();", clientBlockId),
                                                          true);
                }

            }

             #endregion Register startup scripts
        }
    }
}
