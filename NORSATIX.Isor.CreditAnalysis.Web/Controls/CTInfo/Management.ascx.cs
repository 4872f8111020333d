/*
 * Shows the document's management members in a grid, plus a questionnaire with its note. A
 * callback panel loads the details of one member into ucManagement, using the id sent by the
 * client. LoadResources sets the column captions by position, so they rely on the grid's column
 * order. On first load the data is bound even when the management panel is hidden.
 */
using System;
using System.Collections.Generic;
using DevExpress.Web.ASPxGridView;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;

using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;
using NORSATIX.Isor.Dotazniky.Controls;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public partial class Management : CTInfoBase
    {
        #region LoadResources

        public override void LoadResources()
        {
            SetTitle(GetLocalizedString("Management_Title"));
            lblManagementTitle.Text = GetLocalizedString("Management_lblManagementTitle");

            // Captions are assigned by index 0 to 4, so reordering the grid's columns in markup
            // would put the wrong caption on each column.
            gvManagement.Columns[0].Caption = GetLocalizedString("Management_gvManagement_PrijmeniAJmeno");
            gvManagement.Columns[1].Caption = GetLocalizedString("Management_gvManagement_Rc");
			gvManagement.Columns[2].Caption = GetLocalizedString("Management_gvManagement_Pozice");
            gvManagement.Columns[3].Caption = GetLocalizedString("Management_gvManagement_VeFunkciOd");
            gvManagement.Columns[4].Caption = GetLocalizedString("Management_gvManagement_Znalosti");

            lblNoteTitle.Text = Localization.GetLocalizedString("Questionnaire_lblNoteTitle");
            base.LoadResources();
        }

        #endregion //LoadResources

        #region Events

        #region PageLoad

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Only the panel is hidden here; BindData below still runs in this case.
                if (IsOnlyFXLimit)
                    panManagement.Visible = false;

                BindData();
            }
        }

        protected void cbpManagement_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            long idZadManagement;
            // A parameter that does not parse as a long is ignored, and the panel content stays as
            // it was.
            if (long.TryParse(e.Parameter, out idZadManagement))
            {
                ucManagement.Bind(idZadManagement);
            }
        }

        #endregion //PageLoad

        #endregion //Events

        #region Methods

        #region BindData

        protected void BindData()
        {
            List<ZadManagement> dataManagement = ZadostManagementUcetnictviBll.GetByIdDocument(IdDocument);
            gvManagement.DataSource = dataManagement;
            gvManagement.DataBind();

            // The image is visible only when the document has no management records.
            imgManagement.Visible = dataManagement.Count == 0;

            // LoadData must run before ReloadControls and before reading Questionnaire.Note,
            // because the note comes from the questionnaire that was just loaded for this
            // document.
            qn.LoadData(IdDocument);
            qn.ReloadControls();
            tbNote.Text = qn.Questionnaire.Note;
        }

        #endregion //BindData
        #endregion //Methods
    }
}
