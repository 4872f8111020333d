/*
 * Detail control for one ZadVlastStrukt record. LoadResources sets the field captions. Bind(id)
 * loads the record through ZadVlastStruktBll and copies IcRc, Nazev, PodilHlasPrava, PodilZaklKap
 * and Komentar into the form. It then picks one of two titles from TypOsoby, calls SetTitle and
 * fills ucRCI. When no record is found, the title and all boxes stay untouched.
 */
using NORSATIX.Isor.Web.UI;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI.Controls;



namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.PSForms
{
    public class VlastStrukt : CTInfoDetailBase
    {
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lblNazev;
        protected System.Web.UI.WebControls.Label lblIcRc;
        protected TextBoxExt tbNazev;
        protected TextBoxExt tbIcRc;
        protected System.Web.UI.WebControls.Label lblPodilZaklKap;
        protected System.Web.UI.WebControls.Label lblPodilHlasPrava;
        protected TextBoxExt tbPodilZaklKap;
        protected TextBoxExt tbPodilHlasPrava;
        protected System.Web.UI.WebControls.Label lblKomentar;
        protected MemoBoxExt mbKomentar;
        protected RecordInfo ucRCI;

        /// <summary>
        /// The title is not set here because it depends on the record and is chosen in Bind.
        /// </summary>
        public override void LoadResources()
        {
            lblIcRc.Text = GetLocalizedString("PSForms_VlastStrukt_lblIcRc");
            lblKomentar.Text = GetLocalizedString("PSForms_VlastStrukt_lblKomentar");
            lblNazev.Text = GetLocalizedString("PSForms_VlastStrukt_lblNazev");
            lblPodilHlasPrava.Text = GetLocalizedString("PSForms_VlastStrukt_lblPodilHlasPrava");
            lblPodilZaklKap.Text = GetLocalizedString("PSForms_VlastStrukt_lblPodilZaklKap");
        }

        public void Bind(long id)
        {
            NORSATIX.Isor.CreditTool.DAL.ZadVlastStrukt data = NORSATIX.Isor.CreditTool.Bll.ZadVlastStruktBll.GetById(id);

            if (data != null)
            {
                tbIcRc.Value = data.IcRc;
                tbNazev.Value = data.Nazev;
                tbPodilHlasPrava.Value = data.PodilHlasPrava;
                tbPodilZaklKap.Value = data.PodilZaklKap;
                mbKomentar.Value = data.Komentar;

                // The comparison ignores case, so "V" and "v" both give the first title and any
                // other value gives the second.
                if (data.TypOsoby.Equals("V",System.StringComparison.InvariantCultureIgnoreCase))
                {
                    lblTitle.Text = GetLocalizedString("PSForms_VlastStrukt_lblVlastStruktTitle1");
                }
                else
                {
                    lblTitle.Text = GetLocalizedString("PSForms_VlastStrukt_lblVlastStruktTitle2");
                }
                // Called only after lblTitle holds its final, type-dependent text.
                SetTitle();
                
                // The creation and last-change author and time go to the record-info control.
                ucRCI.SetData(data.CreatedBy, data.Created, data.ModifiedBy, data.Modified);
            }
        }
    }
}
