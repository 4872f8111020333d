using System;
using System.Linq;
using System.Text;
using System.Web.UI;
using cz.belletix.ISRCorporateBase;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
    /// <summary>
    /// Base usercontrol for input forms.
    /// </summary>
    /// <typeparam name="T">Entity type with can be bound to controls on the form.</typeparam>
    public abstract class CA_EntityForm<T> : IsorAppUserControl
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
                return (f == null) ? "CZ" : f.CodeLanguage;
            }
        }


        public string GetLocalizedString(string key)
        {
            return Localization.GetString(key, CodeLanguage);
        }
        #endregion


        #region Access modes & identifiers
        /// <summary>
        /// Current mode of control (View/display or Edit/modification).
        /// </summary>
        public ControlMode Mode { get; set; }

        private isrRcbAnalysisFolder folder;

        /// <summary>
        /// Identifier of analysis folder, directly from [QueryString].
        /// </summary>
        public long IdFolderX
        {
            get
            {
                return (Request.QueryString["IdFolder"] == null) ? 0 : Convert.ToInt64(Request.QueryString["IdFolder"]);
            }
        }

        /// <summary>
        /// Identifier of analysis document.
        /// </summary>
        public long IdDocument
        {
            get { return Folder.IdCAExtDoc; }
        }

        /// <summary>
        /// Returns ISR folder with analysis for display / modification.
        /// </summary>
        public isrRcbAnalysisFolder Folder
        {
            get
            {
                if (folder == null)
                {
                    LoadFolder();
                }
                return folder;
            }
        }

        /// <summary>
        /// Loads ISR folder.
        /// </summary>
        private void LoadFolder()
        {
            folder = new isrRcbAnalysisFolder(Db.GetConnectionDB(), Db.GetConnectionWF(), IdFolderX);
        }
        #endregion



        /// <summary>
        /// Instance of entity that can be bound to controls.
        /// </summary>
        public T Instance { get; protected set; }


        /// <summary>
        /// Binds child controls to loaded instance of analysis.
        /// </summary>
        public virtual void Bind() { }

        /// <summary>
        /// Updates entity from controls.
        /// </summary>
        public virtual void UpdateData() { }

        /// <summary>
        /// Saves data in database (according to implementation).
        /// </summary>
        public virtual void Save() { }

        /// <summary>
        /// Initializes form and controls, must be called in parent control.
        /// </summary>
        public virtual void LoadForm()
        {
            LoadData();

            if (Instance == null)
            {
                throw new Exception("Cannot load data for analysis. IDDOC: " + IdDocument.ToString());
            }

            Bind();
        }


        /// <summary>
        /// Switches mode to read-only.
        /// </summary>
        public virtual void SetReadOnlyMode() { }

        /// <summary>
        /// Switches mode to edit.
        /// </summary>
        public virtual void SetEditableMode() { }

        /// <summary>
        /// Loads data from database (service or infrascture layer of bussines logic).
        /// </summary>
        protected virtual void LoadData() { }

        /// <summary>
        /// Returns alias of application where the form is currently executing.
        /// </summary>
        public override string Subsystem
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns URL parameters (queryString) with URL to app page where the user currently opened this form.
        /// </summary>
        /// <returns></returns>
        protected override cz.belletix.isor.Utils.AppUrlParameters GetCurrentReturnUrl()
        {
            return base.GetCurrentReturnUrl();
        }
    }
}
