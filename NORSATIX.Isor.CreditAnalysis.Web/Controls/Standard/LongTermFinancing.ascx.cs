/*
 * Form that lists the long-term cash flow files of an analysis document in a grid and lets users
 * upload, remove, mark as final and download them. The base LoadForm runs LoadData, which fetches
 * the list by IdDocument, then Bind, which fills the grid. The add and remove handlers call
 * LoadForm again so the grid shows the changed list. The enclosing CA_Standard's CanModify flag
 * decides whether the upload table is shown and whether grid column 0 is kept.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditAnalysis.Bll;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Standard
{
    public partial class LongTermFinancing : CA_EntityForm<List<LongTermCashFlow>>
    {
        public CA_Standard CA_Standard
        {
            get { return this.FindFirstParentOfType<CA_Standard>(); }
        }

        /// <summary>
        /// Columns are addressed by position: column 0 is the one Bind hides for read-only users,
        /// and columns 1 to 5 get localized headers, so reordering columns in the markup shifts
        /// these.
        /// </summary>
        protected void LoadResources()
        {
            btnAdd.Text = GetLocalizedString("Btn_Add");
            btnRemove.Text = GetLocalizedString("Btn_Remove");
            lblText1.Text = GetLocalizedString("LTF_lblText1");
            lblText2.Text = GetLocalizedString("LTF_lblText2");
            lblText3.Text = GetLocalizedString("LTF_lblText3");
            lblText4.Text = GetLocalizedString("LTF_lblText4");
            lblText5.Text = GetLocalizedString("LTF_lblText5");

            gvFiles.Columns[1].HeaderText = GetLocalizedString("LTF_gvFiles_Name");
            gvFiles.Columns[2].HeaderText = GetLocalizedString("LTF_gvFile_FileSize");
            gvFiles.Columns[3].HeaderText = GetLocalizedString("LTF_gvFile_CreatedBy");
            gvFiles.Columns[4].HeaderText = GetLocalizedString("LTF_gvFile_Date");
            gvFiles.Columns[5].HeaderText = GetLocalizedString("LTF_gvFiles_Final");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {               
                // Texts are set only on the first request, so later requests rely on the controls
                // keeping their text across postbacks.
                LoadResources();
            }

            // The upload table is only ever made visible here, never hidden, so for read-only
            // users its visibility is whatever the markup gives it.
            if (CA_Standard.CanModify)
            {
                tblAdd.Visible = true;
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Multipart encoding is required for the file upload control to post file bytes with
            // the form.
            Page.Form.Enctype = "multipart/form-data";
        }

        public override void Bind()
        {
            gvFiles.DataSource = Instance;
            gvFiles.DataBind();

            base.Bind();

            // Column 0 is hidden after binding when the user cannot modify the analysis.
            if (!CA_Standard.CanModify)
            {
                gvFiles.Columns[0].Visible = false;
            }
        }

        protected override void LoadData()
        {
            Instance = AnalysisBll.GetLongTermCashFlowByDocumentId(IdDocument);

            base.LoadData();
        }

        /// <summary>
        /// Each row's record is reloaded by the id in its cbFinal CommandArgument and saved with
        /// only IsFinal changed; rows without that checkbox or whose record is not found are
        /// skipped.
        /// </summary>
        public override void Save()
        {
            foreach (GridViewRow row in gvFiles.Rows)
            {
                ExtendedCheckBox cb = row.FindControl("cbFinal") as ExtendedCheckBox;
                if (cb != null)
                {
                    long id = Convert.ToInt64(cb.CommandArgument);
                    LongTermCashFlow obj = AnalysisBll.GetLongTermCashFlowById(id);
                    if (obj != null)
                    {
                        obj.IsFinal = cb.Checked;
                        AnalysisEventBll.SaveLongTermCashFlow(obj, CurrentIdUser);
                    }
                }
            }

            base.Save();
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Without a chosen file nothing is created, but the form is still reloaded.
            if (fuFile.HasFile)
            {
                AnalysisEventBll.CreateLongTermCashFlow(fuFile.FileBytes, fuFile.FileName, IdDocument, CurrentIdUser);
            }
           
            LoadForm();
        }

        protected void btnRemove_Click(object sender, EventArgs e)
        {
            // Every row whose cbRemove box is checked has its record removed by the id in
            // CommandArgument; the grid is rebuilt afterwards from fresh data.
            foreach (GridViewRow row in gvFiles.Rows)
            {
                ExtendedCheckBox cb = row.FindControl("cbRemove") as ExtendedCheckBox;
                if (cb != null)
                {
                    if (cb.Checked)
                    {
                        long id = Convert.ToInt64(cb.CommandArgument);
                        AnalysisEventBll.RemoveLongTermCashFlow(id, CurrentIdUser);
                    }
                }
            }

            LoadForm();
        }

        protected void gvFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The command argument holds the record id. The file is written as an attachment named
            // after the stored filename, and Response.End keeps the rest of the page out of the
            // download.
            long id = Convert.ToInt64(e.CommandArgument);

            var ltf = AnalysisBll.GetLongTermCashFlowById(id);
            if (ltf != null)
            {
                byte[] file = AnalysisBll.GetLongTermCashFlowFile(id);

                Response.Clear();
                Response.AddHeader("Content-Disposition", String.Format("attachment; filename={0}", ltf.Filename));
                Response.AddHeader("Content-Length", file.Length.ToString());
                Response.ContentType = "application/octet-stream";
                Response.BinaryWrite(file);
                Response.End();
            }
        }

        protected void gvFiles_RowCreated(object sender, GridViewRowEventArgs e)
        {
            LinkButtonIsor lb = e.Row.FindControl("lbFileName") as LinkButtonIsor;
            if (lb != null)
            {
                // Registering the link as a full postback control keeps its click out of
                // asynchronous partial updates, which cannot carry a file download response.
                ScriptManager.GetCurrent(Page).RegisterPostBackControl(lb);
            }
        }
    }
}
