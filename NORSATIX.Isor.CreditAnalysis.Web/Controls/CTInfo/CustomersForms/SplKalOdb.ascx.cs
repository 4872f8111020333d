/*
 * Read-only detail of one repayment-calendar record: LoadResources fills the captions from
 * localized strings, and Bind(id) loads the record through the business layer and copies its
 * fields into the display controls. The two calls touch different controls, so neither depends on
 * the other having run.
 */
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.CustomersForms
{
    /// <summary>
    /// Detail splatkoveho kalendare odberatele (jen ke cteni).
    /// </summary>
    public class SplKalOdb : CTInfoDetailBase
    {
        /// <summary>
        /// ASP.NET fills these fields from the controls with matching IDs in the markup, so the IDs
        /// there and the names here must agree.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lblKomu;
        protected System.Web.UI.WebControls.Label lblIcRc;
        protected TextBoxExt tbNazev;
        protected TextBoxExt tbIcRc;
        protected System.Web.UI.WebControls.Label lblZustatek;
        protected System.Web.UI.WebControls.Label lblSplatka;
        protected System.Web.UI.WebControls.Label lblFrekvenceSpl;
        protected TextBoxExt tbZustatek;
        protected TextBoxExt tbSplatka;
        protected TextBoxExt tbFrekvenceSpl;
        protected System.Web.UI.WebControls.Label lblSplatnost;
        protected System.Web.UI.WebControls.Label lblSazba;
        protected TextBoxExt tbSplatnost;
        protected TextBoxExt tbSazba;
        protected System.Web.UI.WebControls.Label lblZajisteni;
        protected MemoBoxExt mbZajisteni;
        protected System.Web.UI.WebControls.Label lblKomentar;
        protected MemoBoxExt mbKomentar;
        protected RecordInfo ucRCI;

        /// <summary>
        /// Each caption has its own resource key, and the title uses the lblSplKalOdbTitle key
        /// rather than one named after its label. The base implementation runs last, after these
        /// captions are set.
        /// </summary>
        public override void LoadResources()
        {
            lblFrekvenceSpl.Text = GetLocalizedString("CustomersForms_SplKalOdb_lblFrekvenceSpl");
            lblIcRc.Text = GetLocalizedString("CustomersForms_SplKalOdb_lblIcRc");
            lblKomentar.Text = GetLocalizedString("CustomersForms_SplKalOdb_lblKomentar");
            lblKomu.Text = GetLocalizedString("CustomersForms_SplKalOdb_lblKomu");
            lblSazba.Text = GetLocalizedString("CustomersForms_SplKalOdb_lblSazba");
            lblSplatka.Text = GetLocalizedString("CustomersForms_SplKalOdb_lblSplatka");
            lblSplatnost.Text = GetLocalizedString("CustomersForms_SplKalOdb_lblSplatnost");
            lblTitle.Text = GetLocalizedString("CustomersForms_SplKalOdb_lblSplKalOdbTitle");
            lblZajisteni.Text = GetLocalizedString("CustomersForms_SplKalOdb_lblZajisteni");
            lblZustatek.Text = GetLocalizedString("CustomersForms_SplKalOdb_lblZustatek");
            base.LoadResources();
        }

        public void Bind(long id)
        {
            NORSATIX.Isor.CreditTool.DAL.ZadSplKalOdb data = NORSATIX.Isor.CreditTool.Bll.ZadSplKalOdbBll.GetById(id);
            // An unknown id leaves every control as it was, without an error.
            if (data != null)
            {
                // The frequency is stored as a code-book id and shown by its name; with no id set,
                // the field keeps its previous value.
                if (data.IdFrekvenceSpl.HasValue)
                    tbFrekvenceSpl.Value = NORSATIX.Isor.CreditTool.Bll.CodeBookBll.GetById(data.IdFrekvenceSpl.Value).Name;
                tbIcRc.Value = data.IcRc;
                tbNazev.Value = data.Nazev;
                tbSazba.Value = data.UrokSazba;
                tbSplatka.Value = data.Splatka;
                tbSplatnost.Value = data.KonSplatnost;
                tbZustatek.Value = data.Zustatek;
                mbKomentar.Text = data.Komentar;
                mbZajisteni.Text = data.Zajisteni;
                // Passes the creator, creation time, last modifier and modification time to the
                // record-info control.
                ucRCI.SetData(data.CreatedBy, data.Created, data.ModifiedBy, data.Modified);
            }
        }
    }
}
