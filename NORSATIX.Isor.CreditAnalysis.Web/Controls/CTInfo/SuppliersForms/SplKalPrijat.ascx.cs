/*
 * Detail control for one ZadSplKalPrijat record. LoadResources localizes the title and nine field
 * captions before calling the base step. Bind(id) loads the record through ZadSplKalPrijatBll and
 * turns IdFrekvenceSpl into a code-book name when it is set. It copies Nazev, IcRc, UrokSazba,
 * Splatka, KonSplatnost, Zustatek, Komentar and Zajisteni into the form, and the audit data goes
 * to ucRCI. A null record leaves every control unchanged.
 */
using NORSATIX.Isor.Web.UI;
using cz.belletix.isor.Frame;

using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI.Controls;



namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.SuppliersForms
{
	public class SplKalPrijat : CTInfoDetailBase
	{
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
        protected MemoBoxExt mbkomentar;
        protected RecordInfo ucRCI;

		public override void LoadResources()
		{

            lblFrekvenceSpl.Text = GetLocalizedString("SuppliersForms_SplKalPrijat_lblFrekvenceSpl");
            lblIcRc.Text = GetLocalizedString("SuppliersForms_SplKalPrijat_lblIcRc");
            lblKomentar.Text = GetLocalizedString("SuppliersForms_SplKalPrijat_lblKomentar");
            lblKomu.Text = GetLocalizedString("SuppliersForms_SplKalPrijat_lblKomu");
            lblSazba.Text = GetLocalizedString("SuppliersForms_SplKalPrijat_lblSazba");
            lblSplatka.Text = GetLocalizedString("SuppliersForms_SplKalPrijat_lblSplatka");
            lblSplatnost.Text = GetLocalizedString("SuppliersForms_SplKalPrijat_lblSplatnost");
            lblTitle.Text = GetLocalizedString("SuppliersForms_SplKalPrijat_lblSplKalPrijatTitle");
            lblZajisteni.Text = GetLocalizedString("SuppliersForms_SplKalPrijat_lblZajisteni");
            lblZustatek.Text = GetLocalizedString("SuppliersForms_SplKalPrijat_lblZustatek");



            base.LoadResources();
		}




        public void Bind(long id)
        {
            NORSATIX.Isor.CreditTool.DAL.ZadSplKalPrijat data = NORSATIX.Isor.CreditTool.Bll.ZadSplKalPrijatBll.GetById(id);

            if (data != null)
            {
                // The code book is queried only when an id is present, unlike SplKal, which looks
                // up 0 for a missing id. Without an id, the frequency box keeps its previous
                // value.
                if (data.IdFrekvenceSpl.HasValue)
                {
                    tbFrekvenceSpl.Value = NORSATIX.Isor.CreditTool.Bll.CodeBookBll.GetById(data.IdFrekvenceSpl.Value).Name;
                }

                tbIcRc.Value = data.IcRc;
                tbNazev.Value = data.Nazev;
                // The record and control names differ here: UrokSazba fills tbSazba and
                // KonSplatnost fills tbSplatnost.
                tbSazba.Value = data.UrokSazba;
                tbSplatka.Value = data.Splatka;
                tbSplatnost.Value = data.KonSplatnost;
                tbZustatek.Value = data.Zustatek;
                // Both memo boxes are filled through Text, while the single-line boxes are filled
                // through Value.
                mbkomentar.Text = data.Komentar;
                mbZajisteni.Text = data.Zajisteni;
                // The creation and last-modification author and time go to the record-info
                // control.
                ucRCI.SetData(data.CreatedBy, data.Created, data.ModifiedBy, data.Modified);
            }
        }
	}
}
