/*
 * Shows one ZadLeaBll record in a CTInfoDetailBase user control. LoadResources sets localized
 * captions. Bind loads the record by id and fills the text boxes through Value and the two memo
 * boxes through Text. It then hands the created and modified audit data to ucRCI.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class Leas : CTInfoDetailBase {
		/// <summary>
		/// Thirteen captions come from FSAForms_Leas_ keys before base.LoadResources.
		/// lblDatumPorizeni and lblKonecnaSpl each caption a pair of boxes rather than one.
		/// </summary>
		public override void LoadResources() {
			lblDatumPorizeni.Text = GetLocalizedString("FSAForms_Leas_lblDatumPorizeni");
			lblIcRc.Text = GetLocalizedString("FSAForms_Leas_lblIcRc");
			lblKomentar.Text = GetLocalizedString("FSAForms_Leas_lblKomentar");
			lblKonecnaSpl.Text = GetLocalizedString("FSAForms_Leas_lblKonecnaSpl");
			lblLeasingovaSpol.Text = GetLocalizedString("FSAForms_Leas_lblLeasingovaSpol");
			lblTitle.Text = GetLocalizedString("FSAForms_Leas_lblLeasTitle");
			lblMena.Text = GetLocalizedString("FSAForms_Leas_lblMena");
			lblPredmet.Text = GetLocalizedString("FSAForms_Leas_lblPredmet");
			lblPuvodniVyse.Text = GetLocalizedString("FSAForms_Leas_lblPuvodniVyse");
			lblSplatnostAktRok.Text = GetLocalizedString("FSAForms_Leas_lblSplatnostAktRok");
			lblSplatnostDalsiRoky.Text = GetLocalizedString("FSAForms_Leas_lblSplatnostDalsiRoky");
			lblSplatnostNaslRok.Text = GetLocalizedString("FSAForms_Leas_lblSplatnostNaslRok");
			lblZajisteni.Text = GetLocalizedString("FSAForms_Leas_lblZajisteni");
			base.LoadResources();
		}

		/// <summary>
		/// Nothing is written when GetById returns null, so earlier contents stay.
		/// </summary>
		public void Bind(long id) {
			var p = ZadLeaBll.GetById(id);
			if (p != null) {
				// DatumPorizeni arrives as separate Mesic and Rok values, and each is bound to its
				// own box under the single lblDatumPorizeni caption.
				tbDatumPorizeniMesic.Value = p.DatumPorizeniMesic;
				tbDatumPorizeniRok.Value = p.DatumPorizeniRok;
				tbIcRc.Value = p.IcRc;
				// KonecnaSpl is split into Mesic and Rok boxes in the same way.
				tbKonecnaSplMesic.Value = p.KonecnaSplMesic;
				tbKonecnaSplRok.Value = p.KonecnaSplRok;
				tbLeasingovaSpol.Value = p.LeasingovaSpol;
				tbMena.Value = p.Mena;
				tbPredmet.Value = p.Predmet;
				tbPuvodniVyse.Value = p.PuvodniVyse;
				tbSplatnostAktRok.Value = p.SplatnostAktRok;
				tbSplatnostDalsiRoky.Value = p.SplatnostDalsiRoky;
				tbSplatnostNaslRok.Value = p.SplatnostNaslRok;
				// Komentar and Zajisteni go to MemoBoxExt controls through Text, while every field
				// above uses Value.
				mbKomentar.Text = p.Komentar;
				mbZajisteni.Text = p.Zajisteni;
				ucRCI.SetData(p.CreatedBy, p.Created, p.ModifiedBy, p.Modified);
			}
		}
	}
}
