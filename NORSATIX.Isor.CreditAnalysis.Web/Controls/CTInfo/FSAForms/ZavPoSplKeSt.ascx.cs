/*
 * Shows one ZadZavPoSplKeStBll record in a CTInfoDetailBase user control. LoadResources captions
 * three labels. Bind copies Instituce and Komentar into their boxes and the audit data into ucRCI.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class ZavPoSplKeSt : CTInfoDetailBase {
		public override void LoadResources() {
			lblInstituce.Text = GetLocalizedString("FSAForms_ZavPoSplKeSt_lblInstituce");
			lblKomentar.Text = GetLocalizedString("FSAForms_ZavPoSplKeSt_lblKomentar");
			lblTitle.Text = GetLocalizedString("FSAForms_ZavPoSplKeSt_lblZavPoSplKeStTitle");
			base.LoadResources();
		}

		/// <summary>
		/// If no record matches the id, nothing is written and the controls keep their previous
		/// contents.
		/// </summary>
		public void Bind(long id) {
			var p = ZadZavPoSplKeStBll.GetById(id);
			if (p != null) {
				tbInstituce.Value = p.Instituce;
				mbKomentar.Text = p.Komentar;
				ucRCI.SetData(p.CreatedBy, p.Created, p.ModifiedBy, p.Modified);
			}
		}
	}
}
