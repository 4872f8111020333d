/*
 * Shows one ZadDluznikBll record in a CTInfoDetailBase user control. LoadResources puts localized
 * captions on the labels. Bind loads the record by id, copies its fields into the text and memo
 * boxes, and passes its audit data to ucRCI.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditTool.Bll;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.CustomersForms {
	public partial class HlavniDluznik : CTInfoDetailBase {
		/// <summary>
		/// Each caption key is the form prefix plus the label's own name, except lblTitle, which
		/// uses lblHlavniDluznikTitle. base.LoadResources runs after these labels are set.
		/// </summary>
		public override void LoadResources() {
			lblCastka.Text = GetLocalizedString("CustomersForms_HlavniDluznik_lblCastka");
			lblDnyPoSpl.Text = GetLocalizedString("CustomersForms_HlavniDluznik_lblDnyPoSpl");
			lblTitle.Text = GetLocalizedString("CustomersForms_HlavniDluznik_lblHlavniDluznikTitle");
			lblIcRc.Text = GetLocalizedString("CustomersForms_HlavniDluznik_lblIcRc");
			lblKomentar.Text = GetLocalizedString("CustomersForms_HlavniDluznik_lblKomentar");
			lblNazev.Text = GetLocalizedString("CustomersForms_HlavniDluznik_lblNazev");
			base.LoadResources();
		}

		/// <summary>
		/// If GetById returns null, nothing is written, so the boxes and ucRCI keep whatever they
		/// held before.
		/// </summary>
		public void Bind(long id) {
			var p = ZadDluznikBll.GetById(id);
			if (p != null) {
				tbCastka.Value = p.Castka;
				tbDnyPoSpl.Value = p.DnyPoSpl;
				tbIcRc.Value = p.IcRc;
				tbNazev.Value = p.Nazev;
				mbKomentar.Text = p.Komentar;
				ucRCI.SetData(p.CreatedBy, p.Created, p.ModifiedBy, p.Modified);
			}
		}
	}
}
