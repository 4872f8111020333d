/*
 * Detail control for one ZadManagement record. LoadResources fills the title and the five field
 * captions and then calls the base step. Bind(id) reads the record through
 * ZadostManagementUcetnictviBll and copies Pozice, PrijmeniAJmeno, Rc, VeFunkciOd and Znalosti
 * into the boxes, and the audit fields go to the record-info control. A null result leaves the
 * form as it was.
 */
using NORSATIX.Isor.Web.UI;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI.Controls;



namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.ManagementForms
{
    public class ManagementOsoba : CTInfoDetailBase
    {
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lblPrijmeniAJmeno;
        protected System.Web.UI.WebControls.Label lblRc;
        protected TextBoxExt tbPrijmenoAJmeno;
        protected TextBoxExt tbRc;
        protected System.Web.UI.WebControls.Label lblPozice;
        protected System.Web.UI.WebControls.Label lblVeFunkciOd;
        protected TextBoxExt tbPozice;
        protected TextBoxExt tbVeFunkiOd;
        protected System.Web.UI.WebControls.Label lblZnalosti;
        protected MemoBoxExt mbZnalosti;
        protected RecordInfo ucRCI;

        /// <summary>
        /// The title is fixed here and not chosen per record, so Bind does not need to call
        /// SetTitle.
        /// </summary>
        public override void LoadResources()
        {
            lblTitle.Text = GetLocalizedString("ManagementForms_ManagementOsoba_lblManagementOsobaTitle");
            lblPozice.Text = GetLocalizedString("ManagementForms_ManagementOsoba_lblPozice");
            lblPrijmeniAJmeno.Text = GetLocalizedString("ManagementForms_ManagementOsoba_lblPrijmeniAJmeno");
            lblRc.Text = GetLocalizedString("ManagementForms_ManagementOsoba_lblRc");
            lblVeFunkciOd.Text = GetLocalizedString("ManagementForms_ManagementOsoba_lblVeFunkciOd");
            lblZnalosti.Text = GetLocalizedString("ManagementForms_ManagementOsoba_lblZnalosti");

            base.LoadResources();
        }

        public void Bind(long id)
        {
            NORSATIX.Isor.CreditTool.DAL.ZadManagement data = NORSATIX.Isor.CreditTool.Bll.ZadostManagementUcetnictviBll.GetById(id);

            // With no record for the id, nothing is written and the boxes keep their earlier
            // values.
            if (data != null)
            {
                tbPozice.Value = data.Pozice;
                tbPrijmenoAJmeno.Value = data.PrijmeniAJmeno;
                tbRc.Value = data.Rc;
                tbVeFunkiOd.Value = data.VeFunkciOd;
                mbZnalosti.Value = data.Znalosti;
                // The creation and last-change author and time go to the shared record-info
                // control.
                ucRCI.SetData(data.CreatedBy, data.Created, data.ModifiedBy, data.Modified);
            }
        }
    }
}
