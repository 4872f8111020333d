/*
 * Shows one HedgingBll record in a CTInfoDetailBase user control. LoadResources captions the
 * labels. Bind fetches the record by id, copies price, currency code, ending and commentary into
 * their boxes, and passes the audit fields to ucRCI.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditTool.Bll;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class Hedging : CTInfoDetailBase {
		public override void LoadResources() {
			lblCommentary.Text = GetLocalizedString("FSAForms_Hedging_lblCommentary");
			lblCurrencycode.Text = GetLocalizedString("FSAForms_Hedging_lblCurrencycode");
			lblEnding.Text = GetLocalizedString("FSAForms_Hedging_lblEnding");
			lblTitle.Text = GetLocalizedString("FSAForms_Hedging_lblHedgingTitle");
			lblPrice.Text = GetLocalizedString("FSAForms_Hedging_lblPrice");
			base.LoadResources();
		}
		protected void Page_Load(object sender, EventArgs e) {
		}
		/// <summary>
		/// If GetById returns null, no control is touched.
		/// </summary>
		public void Bind(long id) {
			var p = HedgingBll.GetById(id);
			if (p != null) {
				tbCurrencycode.Value = p.Currencycode;
				tbEnding.Value = p.Ending;
			    tbPrice.Value = p.Price;
				// Unlike the other memo boxes in these forms, mbCommentary is filled through Value
				// rather than Text.
				mbCommentary.Value = p.Commentary;
				ucRCI.SetData(p.Createdby, p.Created, p.Modifyby, p.Modifydate);
			}
		}
	}
}
