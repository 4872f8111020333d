/*
 * Maps three text boxes to the PrijmeniAval, JmenoAval and IcoRcAval criteria of a ZajisteniFiltr
 * and back. GetData stores empty text as null, and BindFiltr copies the saved values into the
 * boxes. These fields are separate from the Prijmeni, Jmeno and RCICO fields that the Vystavce
 * control writes, so both sets can live in one filter.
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
    public partial class KZ_Filtr_Smenka_Avalista : KZ_Filtr_AppUserControl<Smenka>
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
        public override void Bind(Smenka entity)
        {
        }

        public override void GetData(ref ZajisteniFiltr filtr)
        {

            // Empty text becomes null, so clearing a box also clears that criterion in filtr.
            filtr.PrijmeniAval = tbPrijmeni.Text == "" ? null : tbPrijmeni.Text;
            filtr.JmenoAval = tbJmeno.Text == "" ? null : tbJmeno.Text;
            filtr.IcoRcAval = tbRCICO.Text == "" ? null : tbRCICO.Text;;
        }

        /// <summary>
        /// A null value leaves its box empty, and GetData turns that empty text back into null.
        /// </summary>
        public void BindFiltr(ZajisteniFiltr filtr)
        {
            tbPrijmeni.Text = filtr.PrijmeniAval;
            tbJmeno.Text = filtr.JmenoAval;
            tbRCICO.Text = filtr.IcoRcAval;
        }
        
        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref Smenka entity)
        {
            throw new NotImplementedException();
        }
    }
}
