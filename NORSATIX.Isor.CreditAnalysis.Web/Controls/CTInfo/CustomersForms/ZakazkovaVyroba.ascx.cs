/*
 * Read-only detail of one custom-manufacturing order: LoadResources puts localized captions on the
 * labels, and Bind(id) reads the order through the business layer and copies the customer, order
 * name, price, signing and completion dates and invoicing figures into the text boxes. Captions
 * and values touch different controls, so the two calls work in either order.
 */
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.CustomersForms
{
    /// <summary>
    /// Detail zakazky zakazkove vyroby (jen ke cteni).
    /// </summary>
    public class ZakazkovaVyroba : CTInfoDetailBase
    {
        /// <summary>
        /// ASP.NET fills these fields from the controls with matching IDs in the markup, so the IDs
        /// there and the names here must agree.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lblObjednatel;
        protected System.Web.UI.WebControls.Label lblIcRc;
        protected System.Web.UI.WebControls.Label lblNazevZakazky;
        protected System.Web.UI.WebControls.Label lblCena;
        protected System.Web.UI.WebControls.Label lblDatumPodpisu;
        protected System.Web.UI.WebControls.Label lblDatumRealizace;
        protected System.Web.UI.WebControls.Label lblFakturaceAkt;
        protected System.Web.UI.WebControls.Label lblFakturacePristiRok;
        protected System.Web.UI.WebControls.Label lblFakturaceVPristichLetech;
        protected TextBoxExt tbObjednatel;
        protected TextBoxExt tbIcRc;
        protected TextBoxExt tbNazevZakazky;
        protected TextBoxExt tbCena;
        protected TextBoxExt tbDatumPodpisu;
        protected TextBoxExt tbDatumRealizace;
        protected TextBoxExt tbFakturaceAkt;
        protected TextBoxExt tbFakturacePristiRok;
        protected TextBoxExt tbFakturaceVPristichLetech;
        protected RecordInfo ucRCI;

        /// <summary>
        /// The title caption uses the lblZakazkovaVyrobaTitle key, and each other caption uses the
        /// key named after its label; base LoadResources runs after them.
        /// </summary>
        public override void LoadResources()
        {
            lblCena.Text = GetLocalizedString("CustomersForms_ZakazkovaVyroba_lblCena");
            lblDatumPodpisu.Text = GetLocalizedString("CustomersForms_ZakazkovaVyroba_lblDatumPodpisu");
            lblDatumRealizace.Text = GetLocalizedString("CustomersForms_ZakazkovaVyroba_lblDatumRealizace");
            lblFakturaceAkt.Text = GetLocalizedString("CustomersForms_ZakazkovaVyroba_lblFakturaceAkt");
            lblFakturacePristiRok.Text = GetLocalizedString("CustomersForms_ZakazkovaVyroba_lblFakturacePristiRok");
            lblFakturaceVPristichLetech.Text = GetLocalizedString("CustomersForms_ZakazkovaVyroba_lblFakturaceVPristichLetech");
            lblIcRc.Text = GetLocalizedString("CustomersForms_ZakazkovaVyroba_lblIcRc");
            lblNazevZakazky.Text = GetLocalizedString("CustomersForms_ZakazkovaVyroba_lblNazevZakazky");
            lblObjednatel.Text = GetLocalizedString("CustomersForms_ZakazkovaVyroba_lblObjednatel");
            lblTitle.Text = GetLocalizedString("CustomersForms_ZakazkovaVyroba_lblZakazkovaVyrobaTitle");
            base.LoadResources();
        }

        public void Bind(long id)
        {
            NORSATIX.Isor.CreditTool.DAL.ZadZakVyrDetail data = NORSATIX.Isor.CreditTool.Bll.ZadZakVyrDetailBll.GetById(id);
            // No record for the id leaves the form unchanged, with no error.
            if (data != null)
            {
                tbObjednatel.Value = data.Objednatel;
                tbIcRc.Value = data.IcRc;
                tbNazevZakazky.Value = data.NazevZakazky;
                tbCena.Value = data.Cena;
                tbDatumPodpisu.Value = data.DatumPodpisu;
                tbDatumRealizace.Value = data.DatumRealizace;
                tbFakturaceAkt.Value = data.FakturaceAkt;
                tbFakturacePristiRok.Value = data.FakturacePristiRok;
                // The text box for invoicing in later years takes the FakturaceVDalsichLetech
                // property, whose name differs from the box's.
                tbFakturaceVPristichLetech.Value = data.FakturaceVDalsichLetech;
                // Shows who created and last changed the order, and when.
                ucRCI.SetData(data.CreatedBy, data.Created, data.ModifiedBy, data.Modified);
            }
        }
    }
}
