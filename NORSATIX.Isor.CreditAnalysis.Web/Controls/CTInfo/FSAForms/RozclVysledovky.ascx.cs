/*
 * Shows one ZadRozclVysledovkyBll record in a CTInfoDetailBase user control. LoadResources
 * captions three labels. Bind fills the boxes, calls SetTitle and then passes the audit data to
 * ucRCI.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class RozclVysledovky : CTInfoDetailBase {
		/// <summary>
		/// lblTitle is given no text in this method.
		/// </summary>
		public override void LoadResources() {
			lblKDatu.Text = GetLocalizedString("FSAForm_RoczlVysledovky_lblKDatu");
			lblKeKonciRoku.Text = GetLocalizedString("FSAForm_RoczlVysledovky_lblKeKonciRoku");
			lblNazevPolozky.Text = GetLocalizedString("FSAForm_RoczlVysledovky_lblNazevPolozky");
			base.LoadResources();
		}

		public void Bind(long id) {
			var p = ZadRozclVysledovkyBll.GetById(id);
			if (p != null) {
				tbKDatu.Value = p.KDatu;
				tbKeKonciRoku.Value = p.KeKonciRoku;
				tbNazevPolozky.Value = p.NazevPolozky;
                // SetTitle is reached only when a record was found, and it runs before ucRCI is
                // filled.
                SetTitle();
                ucRCI.SetData(p.CreatedBy, p.Created, p.ModifiedBy, p.Modified);
            }
		}
	}
}
