/*
 * Holds the co-debtor search fields of a security filter: surname, first name and the RCICO text.
 * GetData copies them into a ZajisteniFiltr and turns empty text into null, and BindFiltr writes
 * the filter values back into the text boxes. Bind does nothing, so BindFiltr can be called on its
 * own.
 */
using System;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public class KZ_Filtr_Zaruka_Spoludluznik : KZ_Filtr_AppUserControl<Spoludluznik>
    {
        protected System.Web.UI.WebControls.Label lblPrijmeni;
        protected System.Web.UI.WebControls.Label lblJmeno;
        protected System.Web.UI.WebControls.Label lblRCICO;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbPrijmeni;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbJmeno;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbRCICO;

        public override string Subsystem
        {
            get { throw new System.NotImplementedException(); }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new System.NotImplementedException();
        }

        public override void Bind(Spoludluznik entity)
        {
        }

        public override void GetData(ref ZajisteniFiltr filtr)
        {
            // Only an exact empty string becomes null. For example, "" gives null, while " " is
            // stored as a single space.
            filtr.Prijmeni = tbPrijmeni.Text == "" ? null : tbPrijmeni.Text;
            filtr.Jmeno = tbJmeno.Text == "" ? null : tbJmeno.Text;
            filtr.RCICO = tbRCICO.Text == "" ? null : tbRCICO.Text;
        }

        public void BindFiltr(ZajisteniFiltr filtr)
        {
            // The values are copied as they are, so a null in the filter is assigned directly to
            // Text.
            tbPrijmeni.Text = filtr.Prijmeni;
            tbJmeno.Text = filtr.Jmeno;
            tbRCICO.Text = filtr.RCICO;
        }

        public override bool Validate()
        {
            throw new System.NotImplementedException();
        }

        public override void GetData(ref Spoludluznik entity)
        {
            throw new System.NotImplementedException();
        }
    }
}
