/*
 * Shows one ZadSpolupracBankaBll record in a CTInfoDetailBase user control. LoadResources captions
 * four labels, and Bind copies the record's fields into the boxes and its audit data into ucRCI.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditTool.Bll;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FIForms {
	public partial class SpolupracBanka : CTInfoDetailBase {
		public override void LoadResources() {
			lblBanka.Text = GetLocalizedString("FIForms_SpolupracBanka_lblBanka");
			lblKomentar.Text = GetLocalizedString("FIForms_SpolupracBanka_lblKomentar");
			lblObrat.Text = GetLocalizedString("FIForms_SpolupracBanka_lblObrat");
			lblTitle.Text = GetLocalizedString("FIForms_SpolupracBanka_lblSpolupracBankaTitle");
			base.LoadResources();
		}

		/// <summary>
		/// A null record leaves every control unchanged.
		/// </summary>
		public void Bind(long id) {
			var p = ZadSpolupracBankaBll.GetById(id);
			if (p != null) {
				// tbBanka is filled through Text while tbObrat takes Value, so keep each box on
				// the property it already uses.
				tbBanka.Text = p.Banka;
				tbObrat.Value = p.Obrat;
				mbKomentar.Text = p.Komentar;
				ucRCI.SetData(p.CreatedBy, p.Created, p.ModifiedBy, p.Modified);
			}
		}
	}
}
