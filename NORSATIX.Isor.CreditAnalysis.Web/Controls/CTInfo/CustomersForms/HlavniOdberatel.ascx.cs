/*
 * Shows one ZadOdberatelBll record in a CTInfoDetailBase user control. LoadResources sets
 * localized captions for the labels. Bind fetches the record by id, writes its string fields
 * straight into text boxes, and turns its nullable fields into text. The comment goes to a memo
 * box, and the created and modified audit data goes to ucRCI.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.CustomersForms {
	public partial class HlavniOdberatel : CTInfoDetailBase {
		/// <summary>
		/// Nine captions come from CustomersForms_HlavniOdberatel_ keys, and the title uses the key
		/// ending in lblHlavniDodavatelTitle. base.LoadResources is called only after all of them
		/// are set.
		/// </summary>
		public override void LoadResources() {
			lblTitle.Text = GetLocalizedString("CustomersForms_HlavniOdberatel_lblHlavniDodavatelTitle");
			lblIcRc.Text = GetLocalizedString("CustomersForms_HlavniOdberatel_lblIcRc");
			lblKomentar.Text = GetLocalizedString("CustomersForms_HlavniOdberatel_lblKomentar");
			lblKomodita.Text = GetLocalizedString("CustomersForms_HlavniOdberatel_lblKomodita");
			lblMena.Text = GetLocalizedString("CustomersForms_HlavniOdberatel_lblMena");
			lblNazev.Text = GetLocalizedString("CustomersForms_HlavniOdberatel_lblNazev");
			lblPodil.Text = GetLocalizedString("CustomersForms_HlavniOdberatel_lblPodil");
			lblSplatnost.Text = GetLocalizedString("CustomersForms_HlavniOdberatel_lblSplatnost");
			lblTrzby.Text = GetLocalizedString("CustomersForms_HlavniOdberatel_lblTrzby");
			base.LoadResources();
		}
		/// <summary>
		/// A null result from GetById skips every assignment, leaving the boxes and ucRCI as they
		/// were.
		/// </summary>
		public void Bind(long id) {
			var p = ZadOdberatelBll.GetById(id);
			if (p != null) {
				tbIcRc.Text = p.IcRc;
				tbKomodita.Text = p.Komodita;
				tbMena.Text = p.Mena;
				tbNazev.Text = p.Nazev;
				// A missing value shows as an empty box and a present one as its ToString text;
				// for example, Podil 40 gives "40". Splatnost and Trzby follow the same rule.
				tbPodil.Text = !p.Podil.HasValue ? string.Empty : p.Podil.Value.ToString();
				tbSplatnost.Text = !p.Splatnost.HasValue ? string.Empty : p.Splatnost.Value.ToString();
				tbTrzby.Text = !p.Trzby.HasValue ? string.Empty : p.Trzby.Value.ToString();
				mbKomentar.Text = p.Komentar;
				ucRCI.SetData(p.CreatedBy, p.Created, p.ModifiedBy, p.Modified);
			}
		}
	}
}
