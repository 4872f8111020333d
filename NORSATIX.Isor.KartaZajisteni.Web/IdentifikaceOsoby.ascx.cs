/*
 * Collects a person's surname, first name and RC in three text boxes, exposed as string properties
 * that read and write the boxes directly. Bind and GetData do nothing, so values pass only through
 * these properties and SetICO.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public class IdentifikaceOsoby : Controls.KZ_AppUserControl<KZ_ZakladniEntita>
    {
        /// <summary>
        /// The base entity contract is satisfied with empty bodies. Callers set and read the fields
        /// through Prijmeni, Jmeno and RC.
        /// </summary>
        public override void Bind(KZ_ZakladniEntita entity)
        {
        }

        public override void GetData(ref KZ_ZakladniEntita entity)
        {
        }

        protected Label lblPrijmeni;
        protected Label lblJmeno;
        protected Label lblRC;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbPrijmeni;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbJmeno;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbRC;

        public string Prijmeni
        {
            get
            {
                return tbPrijmeni.Text;
            }
            set
            {
                tbPrijmeni.Text = value;
            }
        }

        public string Jmeno
        {
            get
            {
                return tbJmeno.Text;
            }
            set
            {
                tbJmeno.Text = value;
            }
        }

        public string RC
        {
            get
            {
                return tbRC.Text;
            }
            set
            {
                tbRC.Text = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public override void DataBind()
        {
            base.DataBind();
        }

        /// <summary>
        /// SetICO writes to the same box as the RC setter, so after this call RC returns the ico
        /// that was passed in.
        /// </summary>
        public void SetICO(String ico)
        {
            tbRC.Text = ico;
        }
    }
}
