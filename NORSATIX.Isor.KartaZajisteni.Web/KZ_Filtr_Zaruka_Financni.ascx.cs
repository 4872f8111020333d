/*
 * Filter control for financial guarantees with surname, first name and RCICO text boxes; GetData
 * copies them into a ZajisteniFiltr and BindFiltr fills them back from one.
 */
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public class KZ_Filtr_Zaruka_Financni : Controls.KZ_Filtr_AppUserControl<FinancniZaruka>
    {
        public override void GetData(ref FinancniZaruka entity)
        {
        }

        protected System.Web.UI.WebControls.Label lblPrijmeni;
        protected System.Web.UI.WebControls.Label lblJmeno;
        protected System.Web.UI.WebControls.Label lblRCICO;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbPrijmeni;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbJmeno;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbRCICO;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #region IWithEntityDataControl

        public override void Bind(FinancniZaruka entity)
        {
        }

        /// <summary>
        /// An empty box becomes null, so an untouched field is passed as unset rather than as an
        /// empty string.
        /// </summary>
        public override void GetData(ref ZajisteniFiltr filtr)
        {
            filtr.Prijmeni = tbPrijmeni.Text == "" ? null : tbPrijmeni.Text;
            filtr.Jmeno = tbJmeno.Text == "" ? null : tbJmeno.Text;
            filtr.RCICO = tbRCICO.Text == "" ? null : tbRCICO.Text;
        }

        /// <summary>
        /// Restores the boxes from a saved filter, the reverse of GetData.
        /// </summary>
        public void BindFiltr(ZajisteniFiltr filtr)
        {
            tbPrijmeni.Text = filtr.Prijmeni;
            tbJmeno.Text = filtr.Jmeno;
            tbRCICO.Text = filtr.RCICO;
        }

        #endregion IWithEntityDataControl
    }
}
