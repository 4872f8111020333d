/*
 * Detail control for one ZadOvladanaOsoba record. LoadResources localizes the title and seven
 * field captions before the base step runs. Bind(id) reads the record through ZadOvladanaOsobaBll
 * and, when one is found, copies Nazev, IcRc, PodilZakKap, PodilHlasPrava, CenaPorizeni,
 * SoucasnaHodnota and Komentar into the form. The audit fields go to ucRCI. A missing record
 * leaves every control as it was.
 */
using NORSATIX.Isor.Web.UI;
using cz.belletix.isor.Frame;

using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI.Controls;



namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.PSForms
{
    public class OvladanaOsoba : CTInfoDetailBase
    {
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lblNazev;
        protected System.Web.UI.WebControls.Label lblIcRc;
        protected TextBoxExt tbNazev;
        protected TextBoxExt tbIcRc;
        protected System.Web.UI.WebControls.Label lblPodilZakKap;
        protected System.Web.UI.WebControls.Label lblPodilHlasPrava;
        protected TextBoxExt tbPodilZakKap;
        protected TextBoxExt tbPodilHlasPrava;
        protected System.Web.UI.WebControls.Label lblCenaPorizeni;
        protected System.Web.UI.WebControls.Label lblSoucasnaHodnota;
        protected TextBoxExt tbCenaPorizeni;
        protected TextBoxExt tbSoucasnaHodnota;
        protected System.Web.UI.WebControls.Label lblKomentar;
        /// <summary>
        /// Despite its tb prefix this field is a memo box, so Bind fills it through Text rather
        /// than Value.
        /// </summary>
        protected MemoBoxExt tbKomentar;
        protected RecordInfo ucRCI;

        /// <summary>
        /// All eight captions, the title included, are fixed here, and none of them depends on the
        /// record being shown.
        /// </summary>
        public override void LoadResources()
        {
            lblCenaPorizeni.Text = GetLocalizedString("PSForms_OvladanaOsoba_lblCenaPorizeni");
            lblIcRc.Text = GetLocalizedString("PSForms_OvladanaOsoba_lblIcRc");
            lblKomentar.Text = GetLocalizedString("PSForms_OvladanaOsoba_lblKomentar");
            lblTitle.Text = GetLocalizedString("PSForms_OvladanaOsoba_lblOvladanaOsobaTitle");
            lblPodilHlasPrava.Text = GetLocalizedString("PSForms_OvladanaOsoba_lblPodilHlasPrava");
            lblPodilZakKap.Text = GetLocalizedString("PSForms_OvladanaOsoba_lblPodilZakKap");
            lblSoucasnaHodnota.Text = GetLocalizedString("PSForms_OvladanaOsoba_lblSoucasnaHodnota");
            lblNazev.Text = GetLocalizedString("PSForms_OvladanaOsoba_lblNazev");

            base.LoadResources();
        }


        public void Bind(long id)
        {
            NORSATIX.Isor.CreditTool.DAL.ZadOvladanaOsoba data = NORSATIX.Isor.CreditTool.Bll.ZadOvladanaOsobaBll.GetById(id);

            if (data != null)
            {
                // The values are handed to the boxes as the record holds them, and any display
                // formatting is left to TextBoxExt.Value.
                tbCenaPorizeni.Value = data.CenaPorizeni;
                tbIcRc.Value = data.IcRc;
                tbKomentar.Text = data.Komentar;
                tbNazev.Value = data.Nazev;
                tbPodilHlasPrava.Value = data.PodilHlasPrava;
                tbPodilZakKap.Value = data.PodilZakKap;
                tbSoucasnaHodnota.Value = data.SoucasnaHodnota;
                // The creation and modification author and time are shown by the record-info
                // control.
                ucRCI.SetData(data.CreatedBy, data.Created, data.ModifiedBy, data.Modified);
            }
        }
    }
}
