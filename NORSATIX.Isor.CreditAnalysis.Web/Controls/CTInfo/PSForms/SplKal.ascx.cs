/*
 * Detail control for one ZadVnitroskupPolozky record that links a row partner and a column
 * partner. Bind(id) loads the record and resolves IdFrekvenceSpl through CodeBookBll. It asks the
 * enclosing ProprietaryStructure for each partner's name and IcRc text, copies the remaining
 * values and memo texts straight across, and sends the audit fields to ucRCI. Bind therefore
 * relies on a ProprietaryStructure ancestor being found. LoadResources only localizes captions.
 */
using NORSATIX.Isor.Web.UI;
using cz.belletix.isor.Frame;

using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.PSForms
{
    public class SplKal : CTInfoDetailBase
    {
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lblPujckaOdKoho;
        protected System.Web.UI.WebControls.Label lblRNazev;
        protected System.Web.UI.WebControls.Label lbRlIcRc;
        protected TextBoxExt tbRNazev;
        protected TextBoxExt tbRIcRc;
        protected System.Web.UI.WebControls.Label lblPujckaKomu;
        protected System.Web.UI.WebControls.Label lblSNazev;
        protected System.Web.UI.WebControls.Label lblSIcRc;
        protected TextBoxExt tbSNazev;
        protected TextBoxExt tbSIcRc;
        protected System.Web.UI.WebControls.Label lblSplKalZustatek;
        protected System.Web.UI.WebControls.Label lblSplKalSplatka;
        protected System.Web.UI.WebControls.Label lblFrekvenceSpl;
        protected TextBoxExt tbSplKalZustatek;
        protected TextBoxExt tbSplKalSplatka;
        protected TextBoxExt tbFrekvenceSpl;
        protected System.Web.UI.WebControls.Label lblSplatnost;
        protected System.Web.UI.WebControls.Label lblUrokSazba;
        protected TextBoxExt tbSplatnost;
        protected TextBoxExt tbUrokSazba;
        protected System.Web.UI.WebControls.Label lblZajisteni;
        protected MemoBoxExt mbZajisteni;
        protected System.Web.UI.WebControls.Label lblPlatMoralka;
        protected MemoBoxExt mbPlatMoralka;
        protected RecordInfo ucRCI;

        public override void LoadResources()
        {
            lblFrekvenceSpl.Text = GetLocalizedString("PSForms_SplKal_lblFrekvenceSpl");
            lblPlatMoralka.Text = GetLocalizedString("PSForms_SplKal_lblPlatMoralka");
            lblPujckaKomu.Text = GetLocalizedString("PSForms_SplKal_lblPujckaKomu");
            lblPujckaOdKoho.Text = GetLocalizedString("PSForms_SplKal_lblPujckaOdKoho");
            lblRNazev.Text = GetLocalizedString("PSForms_SplKal_lblRNazev");
            lblSIcRc.Text = GetLocalizedString("PSForms_SplKal_lblSIcRc");
            lblSNazev.Text = GetLocalizedString("PSForms_SplKal_lblSNazev");
            lblSplatnost.Text = GetLocalizedString("PSForms_SplKal_lblSplatnost");
            lblSplKalSplatka.Text = GetLocalizedString("PSForms_SplKal_lblSplKalSplatka");
            lblTitle.Text = GetLocalizedString("PSForms_SplKal_lblSplKalTitle");
            lblSplKalZustatek.Text = GetLocalizedString("PSForms_SplKal_lblSplKalZustatek");
            lblUrokSazba.Text = GetLocalizedString("PSForms_SplKal_lblUrokSazba");
            lblZajisteni.Text = GetLocalizedString("PSForms_SplKal_lblZajisteni");
            lbRlIcRc.Text = GetLocalizedString("PSForms_SplKal_lbRlIcRc");


            base.LoadResources();
        }
        
        
        /// <summary>
        /// Calls FindFirstParentOfType on every read and does not cache the result, so the four
        /// reads in Bind repeat the lookup.
        /// </summary>
        protected ProprietaryStructure ParentFrame
        {
            get { return this.FindFirstParentOfType<ProprietaryStructure>(); }
        }



        public void Bind(long id)
        {
            NORSATIX.Isor.CreditTool.DAL.ZadVnitroskupPolozky data = NORSATIX.Isor.CreditTool.Bll.ZadVnitroskupPolozkyBll.GetById(id);
            
            if (data != null)
            {
                // A null IdFrekvenceSpl becomes 0 through GetValueOrDefault, so id 0 is looked up.
                // The box is filled only when the code book returns an entry, and otherwise keeps
                // its previous value.
                var frq = NORSATIX.Isor.CreditTool.Bll.CodeBookBll.GetById(data.IdFrekvenceSpl.GetValueOrDefault());
                if (frq != null)
                {  
                    tbFrekvenceSpl.Value = frq.Name;
                }

                // The R boxes show the row partner (IdPartnerRadek) and the S boxes show the
                // column partner (IdPartnerSloupec). Each id is passed with its matching ZEssk
                // flag. The last argument is true for the name boxes and false for the IcRc boxes,
                // so each partner takes two calls.
                tbRNazev.Value = ParentFrame.GetPartnerString((long)data.IdPartnerRadek, (bool)data.PartnerRadekZEssk, true);
                tbRIcRc.Value = ParentFrame.GetPartnerString((long)data.IdPartnerRadek, (bool)data.PartnerRadekZEssk, false);
                tbSNazev.Value = ParentFrame.GetPartnerString((long)data.IdPartnerSloupec, (bool)data.PartnerSloupecZEssk, true);
                tbSIcRc.Value = ParentFrame.GetPartnerString((long)data.IdPartnerSloupec, (bool)data.PartnerSloupecZEssk, false);

                // These values go to their boxes unchanged, and the two memo texts are set through
                // Text.
                tbSplatnost.Value = data.Splatnost;
                tbSplKalSplatka.Value = data.SplKalSplatka;
                tbSplKalZustatek.Value = data.SplKalZustatek;
                tbUrokSazba.Value = data.UrokSazba;
                mbPlatMoralka.Text = data.PlatMoralka;
                mbZajisteni.Text = data.Zajisteni;
                // The record-info control receives the creation and last-modification author and
                // time.
                ucRCI.SetData(data.CreatedBy, data.Created, data.ModifiedBy, data.Modified);
            }
        }
    }
}
