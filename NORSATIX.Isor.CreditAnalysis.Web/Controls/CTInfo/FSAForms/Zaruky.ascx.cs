/*
 * Shows one ZadZarukyBll record in a CTInfoDetailBase user control. LoadResources gives the labels
 * localized captions. Bind fetches the record by id, writes the amount, currency, validity and the
 * identifier and name of each party into text boxes, and puts the comment in a memo box. The
 * created and modified audit data goes to ucRCI.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class Zaruky : CTInfoDetailBase {
		/// <summary>
		/// Each label reads the FSAForms_Zaruky_ key named after it, except lblTitle, which uses
		/// lblZarukyTitle. base.LoadResources runs after all of them.
		/// </summary>
		public override void LoadResources() {
			lblCastka.Text = GetLocalizedString("FSAForms_Zaruky_lblCastka");
			lblIcoRcVeritelBeneficient.Text = GetLocalizedString("FSAForms_Zaruky_lblIcoRcVeritelBeneficient");
			lblIcoRcVeritelBeneficient.Text = GetLocalizedString("FSAForms_Zaruky_lblIcoRcVeritelBeneficient");
			lblIcRcRucitelRuceny.Text = GetLocalizedString("FSAForms_Zaruky_lblIcRcRucitelRuceny");
			lblKomentar.Text = GetLocalizedString("FSAForms_Zaruky_lblKomentar");
			lblMena.Text = GetLocalizedString("FSAForms_Zaruky_lblMena");
			lblNazevRucitelRuceny.Text = GetLocalizedString("FSAForms_Zaruky_lblNazevRucitelRuceny");
			lblNazevVeritelBeneficient.Text = GetLocalizedString("FSAForms_Zaruky_lblNazevVeritelBeneficient");
			lblPlatnostDo.Text = GetLocalizedString("FSAForms_Zaruky_lblPlatnostDo");
			lblTitle.Text = GetLocalizedString("FSAForms_Zaruky_lblZarukyTitle");
			base.LoadResources();
		}

		/// <summary>
		/// When GetById returns null, every assignment is skipped and the controls keep their
		/// earlier values.
		/// </summary>
		public void Bind(long id) {
			var p = ZadZarukyBll.GetById(id);
			if (p != null) {
				// The amount, currency, validity date, the identifiers and names of both
				// parties and the comment memo box are bound here.
				tbCastka.Value = p.Castka;
				mbKomentar.Text = p.Komentar;
				tbIcoRcVeritelBeneficient.Value = p.IcoRcVeritelBeneficient;
				tbIcRcRucitelRuceny.Value = p.IcRcRucitelRuceny;
				tbMena.Value = p.Mena;
				tbNazevRucitelRuceny.Value = p.NazevRucitelRuceny;
				tbNazevVeritelBeneficient.Value = p.NazevVeritelBeneficient;
				tbPlatnostDo.Value = p.PlatnostDo;
				// ucRCI gets CreatedBy, Created, ModifiedBy and Modified in that order.
				ucRCI.SetData(p.CreatedBy, p.Created, p.ModifiedBy, p.Modified);
			}
		}
	}
}
