/*
 * Shows one LoanBll record in a CTInfoDetailBase user control. LoadResources gives the labels
 * localized captions. Bind loads the record by id, copies each field into the Value of its
 * TextBoxExt, and sends the record's audit fields to ucRCI.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FIForms {
	public partial class Loan : CTInfoDetailBase {
		/// <summary>
		/// Eleven captions come from FIForms_Loan_ keys, with lblTitle reading lblLoanTitle.
		/// base.LoadResources runs last.
		/// </summary>
		public override void LoadResources() {
			lblActualLimit.Text = GetLocalizedString("FIForms_Loan_lblActualLimit");
			lblActualPumping.Text = GetLocalizedString("FIForms_Loan_lblActualPumping");
			lblAnnuity.Text = GetLocalizedString("FIForms_Loan_lblAnnuity");
			lblCreditor.Text = GetLocalizedString("FIForms_Loan_lblCreditor");
			lblCurrencyCode.Text = GetLocalizedString("FIForms_Loan_lblCurrencyCode");
			lblIcRc.Text = GetLocalizedString("FIForms_Loan_lblIcRc");
			lblTitle.Text = GetLocalizedString("FIForms_Loan_lblLoanTitle");
			lblMaturityOfCredit.Text = GetLocalizedString("FIForms_Loan_lblMaturityOfCredit");
			lblProductType.Text = GetLocalizedString("FIForms_Loan_lblProductType");
			lblProductTypeCompletion.Text = GetLocalizedString("FIForms_Loan_lblProductTypeCompletion");
			lblVyseSplatek.Text = GetLocalizedString("FIForms_Loan_lblVyseSplatek");

			base.LoadResources();
		}
		public void Bind(long id) {
			// When no record matches the id, the method writes nothing and the controls keep their
			// previous contents.
			var p = LoanBll.GetById(id);
			if (p != null) {
				tbActualLimit.Value = p.Actuallimit;
				tbActualPumping.Value = p.Actualpumping;
				tbAnnuity.Value = p.Annuity;
				tbCreditor.Value = p.Creditor;
				tbCurrencyCode.Value = p.Currencycode;
				tbIcRc.Value = p.Icrc;
				tbMaturityOfCredit.Value = p.Maturityofcredit;
				// The product type box receives the record's ProductTypeName.
				tbProductType.Value = p.ProductTypeName;
				tbProductTypeCompletion.Value = p.Producttypecompletion;
				tbVyseSplatek.Value = p.VyseSplatek;

				// This record spells its audit fields Createdby, Modifyby and Modifydate, unlike
				// the CreatedBy, ModifiedBy and Modified used by the Zad records in the sibling
				// forms.
				ucRCI.SetData(p.Createdby, p.Created, p.Modifyby, p.Modifydate);
			}
		}
	}
}
