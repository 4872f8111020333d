namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
	public partial class CA_Graphs
	{
		protected global::NORSATIX.Isor.Web.UI.Controls.Styles cssCa;
		protected global::System.Web.UI.WebControls.ImageButton img0;
		protected global::System.Web.UI.WebControls.Panel pan0;
		protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbl0;
		protected global::System.Web.UI.WebControls.Label lblX0;
		protected global::System.Web.UI.WebControls.ImageButton img1;
		protected global::System.Web.UI.WebControls.Panel pan1;
		protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbl1;
		protected global::System.Web.UI.WebControls.Label lblX1;
		protected global::System.Web.UI.WebControls.ImageButton img2;
		protected global::System.Web.UI.WebControls.Panel pan2;
		protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbl2;
		protected global::System.Web.UI.WebControls.Label lblX2;
		protected global::System.Web.UI.WebControls.ImageButton img3;
		protected global::System.Web.UI.WebControls.Panel pan3;
		protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbl3;
		protected global::System.Web.UI.WebControls.Label lblX3;
		protected global::System.Web.UI.WebControls.ImageButton img4;
		protected global::System.Web.UI.WebControls.Panel pan4;
		protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbl4;
		protected global::System.Web.UI.WebControls.Label lblX4;
		protected global::System.Web.UI.WebControls.ImageButton img5;
		protected global::System.Web.UI.WebControls.Panel pan5;
		protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbl5;
		protected global::System.Web.UI.WebControls.Label lblX5;
		protected global::System.Web.UI.WebControls.ImageButton img6;
		protected global::System.Web.UI.WebControls.Panel pan6;
		protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbl6;
		protected global::System.Web.UI.WebControls.Label lblX6;
		protected global::System.Web.UI.WebControls.ImageButton img7;
		protected global::System.Web.UI.WebControls.Panel pan7;
		protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbl7;
		protected global::System.Web.UI.WebControls.Label lblX7;
		protected global::System.Web.UI.UpdatePanel up;
		protected global::System.Web.UI.WebControls.Panel panButtons;
		protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnPrintCharts;
		protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnPrint;
	}
}
