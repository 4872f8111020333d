/*
 * Detail control for one ZadBlizkaOsoba record. LoadResources localizes the title and the field
 * captions and then calls the base class. Bind(id) fetches the record through ZadBlizkaOsobaBll
 * and copies Nazev, IcRc, Zastupce, FunkceVeSpol and Komentar into the boxes. It also passes the
 * audit fields to the record-info control, and changes nothing when the lookup returns null.
 */
using NORSATIX.Isor.Web.UI;
using cz.belletix.isor.Frame;

using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI.Controls;



namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.PSForms
{
    public class BlizkaOsoba : CTInfoDetailBase
    {
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lbl;
        protected System.Web.UI.WebControls.Label lblNazev;
        protected System.Web.UI.WebControls.Label lblIcRc;
        protected TextBoxExt tbNazev;
        protected TextBoxExt tbIcRc;
        protected System.Web.UI.WebControls.Label lblx;
        protected System.Web.UI.WebControls.Label lblZastupce;
        protected TextBoxExt tbZastupce;
        protected System.Web.UI.WebControls.Label lblFunkceVeSpol;
        protected TextBoxExt tbFunkceVeSpol;
        protected System.Web.UI.WebControls.Label lblKomentar;
        protected MemoBoxExt mbKomentar;
        protected RecordInfo ucRCI;

        /// <summary>
        /// The title caption is set once here, so Bind does not call SetTitle.
        /// </summary>
        public override void LoadResources()
        {
            lblTitle.Text = GetLocalizedString("PSForms_BlizkaOsoba_lblBlizkaOsobaTitle");
            lblFunkceVeSpol.Text = GetLocalizedString("PSForms_BlizkaOsoba_lblFunkceVeSpol");
            lblIcRc.Text = GetLocalizedString("PSForms_BlizkaOsoba_lblIcRc");
            lblKomentar.Text = GetLocalizedString("PSForms_BlizkaOsoba_lblKomentar");
            lblNazev.Text = GetLocalizedString("PSForms_BlizkaOsoba_lblNazev");
            lblZastupce.Text = GetLocalizedString("PSForms_BlizkaOsoba_lblZastupce");

            base.LoadResources();
        }

        public void Bind(long id)
        {
            NORSATIX.Isor.CreditTool.DAL.ZadBlizkaOsoba data = NORSATIX.Isor.CreditTool.Bll.ZadBlizkaOsobaBll.GetById(id);

            if (data != null)
            {
                tbFunkceVeSpol.Value = data.FunkceVeSpol;
                tbIcRc.Value = data.IcRc;
                tbNazev.Value = data.Nazev;
                tbZastupce.Value = data.Zastupce;
                // The comment memo is filled through its Text property, while the single-line
                // boxes are filled through Value.
                mbKomentar.Text = data.Komentar;
                // The record-info control shows who created and last modified the record, and
                // when.
                ucRCI.SetData(data.CreatedBy, data.Created, data.ModifiedBy, data.Modified);
            }
        }
    }
}
