/*
 * Base user control for the credit analysis controls. It looks up localized text in the language
 * of the nearest enclosing MainFrame and fixes the subsystem alias to "Rcb". It builds URL
 * parameters tagged with that alias and keeps a CanModify flag in view state so the flag lasts
 * across postbacks.
 */
using cz.belletix.isor.Frame;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Text;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
    /// <summary>
    /// In aplication usercontrol can find method for translation.
    /// </summary>
    public class CA_BaseControl : IsorAppUserControl
    {
        #region Localization

        public MainFrame Frame
        {
            get { return this.FindFirstParentOfType<MainFrame>(); }
        }

        public string CodeLanguage
        {
            get
            {
                var f = Frame;
                // With no enclosing MainFrame, the language falls back to "CZ", so localization
                // still returns text.
                return (f == null) ? "CZ" : f.CodeLanguage;
            }
        }


        public string GetLocalizedString(string key)
        {
            return Localization.GetString(key, CodeLanguage);
        }
        #endregion



        public override string Subsystem
        {
            get { return "Rcb"; }
        }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            return base.GetCurrentReturnUrl();
        }

        public AppUrlParameters GetAppUrlParameters()
        {
            AppUrlParameters par = new AppUrlParameters();
            par.IdTab = this.Subsystem;
            return par;
        }

        /// <summary>
        /// Starts from the parameters that carry only the subsystem alias as IdTab, then adds the
        /// page URL as PgUrl.
        /// </summary>
        public AppUrlParameters GetAppUrlParameters(string url)
        {
            AppUrlParameters par = GetAppUrlParameters();
            par.PgUrl = url;
            return par;
        }


        public MainFrame MainFrame
        {
            get { return this.FindFirstParentOfType<MainFrame>(); }
        }

        public bool CanModify
        {
            get
            {
                // A key that was never set reads as null, so an unassigned flag means read-only
                // instead of failing the cast.
                if (ViewState["CanModify"] != null)
                {
                    return (bool)ViewState["CanModify"];
                }
                return false;
            }
            set
            {
                ViewState["CanModify"] = value;
            }
        }
    }
}
