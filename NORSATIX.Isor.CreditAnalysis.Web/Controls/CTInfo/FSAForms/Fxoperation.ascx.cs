/*
 * Detail control for a single Fxoperation record. LoadResources sets the static captions and then
 * calls the base class, and Bind(id) loads the record through FXOperationBll and copies its fields
 * into the controls. If no record comes back for the id, Bind returns without touching any
 * control.
 */
using cz.belletix.isor.Frame;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;



namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms
{
    public class Fxoperation : CTInfoDetailBase
    {
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lblPrice;
        protected System.Web.UI.WebControls.Label lblCurrencycode;
        protected TextBoxExt tbPrice;
        protected TextBoxExt tbCurrencycode;
        protected System.Web.UI.WebControls.Label lblCommentary;
        protected MemoBoxExt mbCommentary;
        protected RecordInfo ucRCI;

        /// <summary>
        /// The captions are assigned first, so they are already set when base.LoadResources runs.
        /// </summary>
        public override void LoadResources()
        {
            lblCurrencycode.Text = GetLocalizedString("FSAForms_Fxoperation_lblCurrencycode");
            lblCommentary.Text = GetLocalizedString("FSAForms_Fxoperation_lblCommentary"); 
  
            base.LoadResources();
        }

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

        public void Bind(long id)
        {
            NORSATIX.Isor.CreditTool.DAL.Fxoperation data = NORSATIX.Isor.CreditTool.Bll.FXOperationBll.GetById(id);

            if (data != null)
            {
                // The match is exact and case-sensitive, so "entry", any other value and null all
                // get the second price caption.
                if (data.Operationtype == "Entry")
                {
                    lblPrice.Text = GetLocalizedString("FSAForms_Fxoperation_lblPrice1");
                }
                else
                {
                    lblPrice.Text = GetLocalizedString("FSAForms_Fxoperation_lblPrice2");
                }
                // Runs only for a found record, and only after the price caption has been chosen.
                SetTitle();

                tbCurrencycode.Value = data.Currencycode;
                // An empty price is passed on as null and shows blank.
                tbPrice.Value = data.Price;
                mbCommentary.Text = data.Commentary;
                // Passes who created and last changed the record, and when, to the record-info
                // control.
                ucRCI.SetData(data.Createdby, data.Created, data.Modifyby, data.Modifydate);
                
            }
        }
    }
}
