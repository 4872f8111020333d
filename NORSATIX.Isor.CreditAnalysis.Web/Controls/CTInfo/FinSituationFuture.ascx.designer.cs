namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public partial class FinSituationFuture
    {
        protected global::System.Web.UI.WebControls.Label lblVykaziKDispozici;
        protected global::System.Web.UI.WebControls.Image img1;
        protected global::System.Web.UI.WebControls.PlaceHolder phRows;
        protected global::System.Web.UI.WebControls.Label lblDatumAkt;
        protected global::System.Web.UI.WebControls.Label lblDatumPristi;
        protected global::System.Web.UI.WebControls.Label lbl2Nazev;
        protected global::System.Web.UI.WebControls.Label lbl2Akt;
        protected global::System.Web.UI.WebControls.Label lbl2Pristi;
        protected global::System.Web.UI.WebControls.Label lbl2Komentar;
        protected global::System.Web.UI.WebControls.Label lbl3Nazev;
        protected global::System.Web.UI.WebControls.Label lbl3Akt;
        protected global::System.Web.UI.WebControls.Label lbl3Pristi;
        protected global::System.Web.UI.WebControls.Label lbl3Komentar;
        protected global::System.Web.UI.WebControls.Label lbl4Nazev;
        protected global::System.Web.UI.WebControls.Label lbl4Akt;
        protected global::System.Web.UI.WebControls.Label lbl4Pristi;
        protected global::System.Web.UI.WebControls.Label lbl4Komenar;
        protected global::System.Web.UI.WebControls.Label lbl5Nazev;
        protected global::System.Web.UI.WebControls.Label lbl5Akt;
        protected global::System.Web.UI.WebControls.Label lbl5Pristi;
        protected global::System.Web.UI.WebControls.Label lbl5Komentar;
        protected global::System.Web.UI.WebControls.Label lbl6Nazev;
        protected global::System.Web.UI.WebControls.Label lbl6Akt;
        protected global::System.Web.UI.WebControls.Label lbl6Pristi;
        protected global::System.Web.UI.WebControls.Label lbl6Komentar;
        protected global::System.Web.UI.WebControls.Label lbl7Nazev;
        protected global::System.Web.UI.WebControls.Label lbl7Akt;
        protected global::System.Web.UI.WebControls.Label lbl7Pristi;
        protected global::System.Web.UI.WebControls.Label lbl7Komentar;
        protected global::System.Web.UI.WebControls.Label lbl8Nazev;
        protected global::System.Web.UI.WebControls.Label lbl8Akt;
        protected global::System.Web.UI.WebControls.Label lbl8Pristi;
        protected global::System.Web.UI.WebControls.Label lbl8Komentar;
        protected global::System.Web.UI.WebControls.Label lbl9Nazev;
        protected global::System.Web.UI.WebControls.Label lbl9Akt;
        protected global::System.Web.UI.WebControls.Label lbl9Pristi;
        protected global::System.Web.UI.WebControls.Label lbl9Komentar;
        protected global::System.Web.UI.WebControls.Label lbl10Nazev;
        protected global::System.Web.UI.WebControls.Label lbl10Akt;
        protected global::System.Web.UI.WebControls.Label lbl10Pristi;
        protected global::System.Web.UI.WebControls.Label lbl10Komentar;
        protected global::System.Web.UI.WebControls.Label lbl11Nazev;
        protected global::System.Web.UI.WebControls.Label lbl11Akt;
        protected global::System.Web.UI.WebControls.Label lbl11Pristi;
        protected global::System.Web.UI.WebControls.Label lbl11Komentar;
        protected global::System.Web.UI.WebControls.Image img2;
        protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbNutneInvestice;
    }
}
