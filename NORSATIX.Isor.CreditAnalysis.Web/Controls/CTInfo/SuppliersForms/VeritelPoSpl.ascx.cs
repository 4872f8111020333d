/*
 * Detail control for one ZadVeritelPoSpl record. LoadResources localizes the title and the field
 * captions and then runs the base step. Bind(id) loads the record through ZadVeritelPoSplBll and,
 * when one is found, copies Castka, DnyPoSpl, IcRc and Dodavatel into the boxes and passes the
 * audit fields to ucRCI.
 */
using NORSATIX.Isor.Web.UI;
using cz.belletix.isor.Frame;

using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI.Controls;



namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.SuppliersForms
{
	public class VeritelPoSpl : CTInfoDetailBase
	{
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lblNazev;
        protected System.Web.UI.WebControls.Label lblIcRc;
        protected TextBoxExt tbNazev;
        protected TextBoxExt tbIcRc;
        protected System.Web.UI.WebControls.Label lblCastka;
        protected System.Web.UI.WebControls.Label lblDnyPoSpl;
        protected TextBoxExt tbCastka;
        protected TextBoxExt tbDnyPoSpl;
        protected System.Web.UI.WebControls.Label lblKomentar;
        protected MemoBoxExt mbKomentar;
        protected RecordInfo ucRCI;

		public override void LoadResources()
		{
            

            lblCastka.Text = GetLocalizedString("SuppliersForms_VeritelPoSpl_lblCastka");
            lblDnyPoSpl.Text = GetLocalizedString("SuppliersForms_VeritelPoSpl_lblDnyPoSpl");
            lblIcRc.Text = GetLocalizedString("SuppliersForms_VeritelPoSpl_lblIcRc");
            lblKomentar.Text = GetLocalizedString("SuppliersForms_VeritelPoSpl_lblKomentar");
            lblNazev.Text = GetLocalizedString("SuppliersForms_VeritelPoSpl_lblNazev");
            lblTitle.Text = GetLocalizedString("SuppliersForms_VeritelPoSpl_lblVeritelPoSplTitle");
            
			base.LoadResources();
		}


        public void Bind(long id)
        {
            NORSATIX.Isor.CreditTool.DAL.ZadVeritelPoSpl data = NORSATIX.Isor.CreditTool.Bll.ZadVeritelPoSplBll.GetById(id);

            // With no record for the id, nothing is written and the boxes keep whatever they held
            // before.
            if (data != null)
            {
                tbCastka.Value = data.Castka;
                tbDnyPoSpl.Value = data.DnyPoSpl;
                tbIcRc.Value = data.IcRc;
                // The record's Dodavatel field is the value that fills the name box.
                tbNazev.Value = data.Dodavatel;
                // The record-info control receives who created and last modified the record, and
                // when.
                ucRCI.SetData(data.CreatedBy, data.Created, data.ModifiedBy, data.Modified);
            }
        }
	}
}
