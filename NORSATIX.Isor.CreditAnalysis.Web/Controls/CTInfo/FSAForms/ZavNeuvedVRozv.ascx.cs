/*
 * Shows one ZadZavNeuvedVRozvBll record in a CTInfoDetailBase user control. LoadResources sets six
 * localized captions. Bind loads the record by id, copies its amount, currency, counterparty and
 * identifier into text boxes and the comment into a memo box, then passes the audit data to ucRCI.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;
namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class ZavNeuvedVRozv : CTInfoDetailBase {
		/// <summary>
		/// The title uses the key ending lblZavNeuvedVRozvTitle, while every other label uses its
		/// own name. base.LoadResources is called last.
		/// </summary>
		public override void LoadResources() {
			lblCastka.Text = GetLocalizedString("FSAForms_ZavNeuvedVRozv_lblCastka");
			lblIcRc.Text = GetLocalizedString("FSAForms_ZavNeuvedVRozv_lblIcRc");
			lblKomentar.Text = GetLocalizedString("FSAForms_ZavNeuvedVRozv_lblKomentar");
			lblMena.Text = GetLocalizedString("FSAForms_ZavNeuvedVRozv_lblMena");
			lblProtistrana.Text = GetLocalizedString("FSAForms_ZavNeuvedVRozv_lblProtistrana");
			lblTitle.Text = GetLocalizedString("FSAForms_ZavNeuvedVRozv_lblZavNeuvedVRozvTitle");
			base.LoadResources();
		}

		/// <summary>
		/// A null record leaves all controls untouched.
		/// </summary>
		public void Bind(long id) {
			var p = ZadZavNeuvedVRozvBll.GetById(id);
			if (p != null) {
				tbCastka.Value = p.Castka;
				tbIcRc.Value = p.IcRc;
				tbMena.Value = p.Mena;
				tbProtistrana.Value = p.Protistrana;
				mbKomentar.Text = p.Komentar;
				ucRCI.SetData(p.CreatedBy, p.Created, p.ModifiedBy, p.Modified);
			}
		}
	}
}
