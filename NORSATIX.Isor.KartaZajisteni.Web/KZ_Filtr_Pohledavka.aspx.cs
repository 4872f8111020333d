/*
 * Filter panel for searching receivables by surname, first name and RCICO. It copies the three
 * text boxes into a ZajisteniFiltr and back, and its entity-level Bind and GetData do nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
	public partial class KZ_Filtr_Pohledavka : KZ_Filtr_AppUserControl<Pohledavka>
	{
		public override void GetData(ref Pohledavka entity)
		{
		}

		#region Events

		protected void Page_Load( object sender, EventArgs e )
		{
		}

		#endregion

		#region Override

		public override void Bind( Pohledavka entity )
		{
		}

		public override void GetData( ref ZajisteniFiltr filtr )
		{
			// An empty box becomes null, so that criterion is left unset; whitespace is kept as
			// typed.
			filtr.Prijmeni = tbPrijmeni.Text == "" ? null : tbPrijmeni.Text;
			filtr.Jmeno = tbJmeno.Text == "" ? null : tbJmeno.Text;
			filtr.RCICO = tbRCICO.Text == "" ? null : tbRCICO.Text;
		}

		#endregion

		#region Public methods 

		public void BindFiltr( ZajisteniFiltr filtr )
		{
			tbPrijmeni.Text = filtr.Prijmeni;
			tbJmeno.Text = filtr.Jmeno;
			tbRCICO.Text = filtr.RCICO;
		}

		#endregion
	}
}
