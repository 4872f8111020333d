/*
 * Edits the Recommendations text of the analysis header for the current document, with a read-only
 * default mode and an edit mode. CanModify lives in ViewState, and the current mode belongs to the
 * nearest parent user control. The button handlers switch mode, swap the visible buttons and
 * reload the form.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditAnalysis.Bll;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
    public partial class CA_Recommendation : CA_EntityForm<Header>, ICAControl, IChangeableModeControl
    {
		protected void LoadResources()
		{
			lblRecommendation.Text = GetLocalizedString("Recommendation_lblRecommendation");
			btnCancel.Text = GetLocalizedString("Btn_Cancel");
			btnSave.Text = GetLocalizedString("Btn_Save");
			btnModify.Text = GetLocalizedString("Btn_Modify");
			btnPrint.Text = GetLocalizedString("Btn_Print");
		}

		public void FirstShow()
		{
			FirstShow(true);
		}

		/// <summary>
		/// Kept in ViewState so it survives postbacks; it is false until FirstShow sets it.
		/// </summary>
		public bool CanModify
		{
			get 
			{ 
				if(ViewState["CanModify"] != null)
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

        protected void Page_Load(object sender, EventArgs e)
        {
			if (!IsPostBack)
			{
				LoadResources();
			}
			// Registered on every load so the print click always makes a full postback rather than
			// a partial one.
			ScriptManager.GetCurrent(Page).RegisterPostBackControl(this.btnPrint);
		}

        public override void Bind()
        {
            tbRecommendation.Text = Instance.Recommendations;
            base.Bind();
        }

        public override void UpdateData()
		{
			if (tbRecommendation.OverMaxLength)
			{
				// Text longer than MaxLength is cut to fit: with MaxLength 2000, a 2100-character
				// entry keeps its first 2000 characters.
				tbRecommendation.Text = tbRecommendation.Text.Substring(0, tbRecommendation.MaxLength);
			}
			Instance.Recommendations = tbRecommendation.Text;
			base.UpdateData();
        }

		public void SaveCurrentForm()
		{			
			Save();
		}

		public IChangeableModeControl ParentModeControl
		{
			get
			{
				return this.FindFirstParentOfType<UserControl>() as IChangeableModeControl;
			}
		}

		/// <summary>
		/// Without modify rights the mode is always Default, whatever the parent reports. The
		/// nearest parent UserControl must implement IChangeableModeControl.
		/// </summary>
		public ControlMode Mode
		{
			get 
			{
				if(this.CanModify)
				{
					return ParentModeControl.Mode;
				}
				else
				{
					return ControlMode.Default;
				}
			}
			set 
			{
				ParentModeControl.Mode = value;
			}
		}

		protected override void LoadData()
        {
            Instance = AnalysisBll.GetAnalysisHeaderByDocumentId(IdDocument);
            base.LoadData();
        }

        public override void Save()
        {	
            // Reloads the header from the database first, so only the Recommendations change is
            // applied on top of the stored values before saving.
            LoadData();
            UpdateData();
            AnalysisEventBll.SaveHeader(this.Instance, this.CurrentIdUser);
            base.Save();
        }

		protected void btnModify_Click(object sender, EventArgs e)
		{
			ProcessChange();
		}

		protected void btnSave_Click(object sender, EventArgs e)
		{
			// After saving, the form returns to default mode and shows the stored values.
			ProcessSave();
			ProcessBack();
		}

		protected void btnCancel_Click(object sender, EventArgs e)
		{
			ProcessBack();
		}

		public void SetDefaultButtons()
		{
			btnModify.Visible = this.CanModify;
			btnCancel.Visible = btnSave.Visible = false;
		}

		public void SetEditButtons()
		{			
			btnModify.Visible = false;
			btnCancel.Visible = btnSave.Visible = true;
		}

		public void FirstShow(bool canModify)
		{
			this.CanModify = canModify;
			LoadForm();
			if (this.Mode == ControlMode.Default)
			{
				SetDefaultButtons();
			}
			else
			{
				SetEditButtons();
			}
		}

		public void ProcessSave()
		{
			SaveCurrentForm();
			LoadForm();
		}

		public void ProcessBack()
		{
			this.Mode = ControlMode.Default;
			SetDefaultButtons();
			LoadForm();
		}

		public void ProcessChange()
		{
			this.Mode = ControlMode.Edit;		
			SetEditButtons();
			LoadForm();
		}

		protected void btnPrint_Click(object sender, EventArgs e)
		{
			Response.Redirect(string.Format("{0}app/CreditAnalysis/Export.ashx?IdFolder={1}", cz.belletix.isor.Utils.Util.AppPathWithSlash(), IdFolderX), false);
		}
    }
}
