/*
 * Maps three text boxes to the Prijmeni, Jmeno and RCICO criteria of a ZajisteniFiltr and back.
 * GetData stores empty text as null, and BindFiltr copies the saved values into the boxes.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Filtr_FinancniZajisteni_CP : KZ_Filtr_AppUserControl<FinancniZajisteniCennePapiry>
    {
        #region Abstraktni vlastnosti
        public override string Subsystem { get { throw new NotImplementedException(); } }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        { }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The entity is not used; the boxes are filled only through BindFiltr.
        /// </summary>
        public override void Bind(FinancniZajisteniCennePapiry entity)
        {
        }

        public override void GetData(ref ZajisteniFiltr filtr)
        {

            // Each empty box overwrites its criterion with null, so a cleared box removes an
            // earlier value from filtr.
            filtr.Prijmeni = tbPrijmeni.Text == "" ? null : tbPrijmeni.Text;
            filtr.Jmeno = tbJmeno.Text == "" ? null : tbJmeno.Text;
            filtr.RCICO = tbRCICO.Text == "" ? null : tbRCICO.Text;
        }

        /// <summary>
        /// A null criterion leaves its box empty, since TextBox.Text reads back as an empty string,
        /// and GetData turns that back into null.
        /// </summary>
        public void BindFiltr(ZajisteniFiltr filtr)
        {
            tbPrijmeni.Text = filtr.Prijmeni;
            tbJmeno.Text = filtr.Jmeno;
            tbRCICO.Text = filtr.RCICO;
        }


        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref FinancniZajisteniCennePapiry entity)
        {
            throw new NotImplementedException();
        }
    }
}
