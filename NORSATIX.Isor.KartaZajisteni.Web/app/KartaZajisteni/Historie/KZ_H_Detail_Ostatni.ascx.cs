/*
 * Shows an other-security record (OstatniZajisteni) as current and previous values and adjusts
 * which parts of the form are visible for the chosen security type. Bind writes the dates in
 * dd.MM.yyyy form, along with the contract number, description and account, into ActualValue. When
 * an old entity is given, its values go into HistoryValue. PerformActionAfterControlTypeSelection
 * toggles the contract-number pair and the smlouva, popis and ucet placeholders according to the
 * type.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Historie
{
	public class KZ_H_Detail_Ostatni : KZ_H_AppUserControl<OstatniZajisteni>, IKZControl
{
	protected PlaceHolder phSmlouva;
	protected Label lblDatumUzavreniZarucniSmlouvy;
	protected Label lblDatumUkonceniZarucniSmlouvy;
	protected Label lblCisloSmlouvy;
	protected HistoryTextBox txtDatumUzavreniZarucniSmlouvy;
	protected HistoryTextBox txtDatumUkonceniZarucniSmlouvy;
	protected HistoryTextBox txtCisloSmlouvy;
	protected PlaceHolder phPopis;
	protected Label lblPopis;
	protected HistoryTextBox txtPopis;
	protected PlaceHolder phUcet;
	protected Label lblCisloUctu;
	protected HistoryTextBox txtCisloUctuCDCP;

	protected void Page_Load(object sender, EventArgs e)
	{

	}

	public override void Bind(OstatniZajisteni actualEntity, OstatniZajisteni oldEntity)
	{
		// A null date leaves the box's ActualValue untouched rather than clearing it; the format
		// pads day and month to two digits and separates them with dots.
		if (actualEntity.DatumUkonceni != null)
		{
			this.txtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.Value.ToString("dd.MM.yyyy");
		}

		if (actualEntity.DatumUzavreni != null)
		{
			this.txtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.Value.ToString("dd.MM.yyyy");
		}

		this.txtCisloSmlouvy.ActualValue = actualEntity.CisloSmlouvy;
		this.txtPopis.ActualValue = actualEntity.Popis2;
		this.txtCisloUctuCDCP.ActualValue = actualEntity.CisloUctuCDCP;

		// History values are written only when an old entity exists, and they follow the same rule
		// for null dates.
		if (oldEntity != null)
		{
			if (oldEntity.DatumUkonceni != null)
			{
				this.txtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.Value.ToString("dd.MM.yyyy");
			}

			if (oldEntity.DatumUzavreni != null)
			{
				this.txtDatumUzavreniZarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.Value.ToString("dd.MM.yyyy");
			}

			this.txtCisloSmlouvy.HistoryValue = oldEntity.CisloSmlouvy;
			this.txtPopis.HistoryValue = oldEntity.Popis2;
			this.txtCisloUctuCDCP.HistoryValue = oldEntity.CisloUctuCDCP;
		}


	}

	/// <summary>
	/// The contract-number pair is set on every call. phSmlouva and phPopis change only for the six
	/// listed types, and phUcet is only ever made visible, so for any other type they keep their
	/// earlier or markup-defined state.
	/// </summary>
	public void PerformActionAfterControlTypeSelection(NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy typ, NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni skupina)
	{
		//Číslo smlouvy se naplní u dodavatelů, zárukčních,výrobců
		if (typ == NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.Dodavatel_UJOX_ÚJOBA
			|| typ == NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.Výrobce_prodávaných_nemovitostí_UJOX_PRO_NABMH
			|| typ == NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.Záruční_smlouvy_U_JOX___ZMHT)
		{
			// The chained assignment gives the label and the box the same visibility.
			this.lblCisloSmlouvy.Visible = this.txtCisloSmlouvy.Visible = true;
		}
		else
		{
			this.lblCisloSmlouvy.Visible = this.txtCisloSmlouvy.Visible = false;
		}
		//Typy úvérů pro dceřiné banky
		switch (typ)
		{
			case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.Dceřiné_banky_U_UKON:
			case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.OPZZ___MHZ:
			case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.Závody_OPZZ___OPRC:
			case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.SPVS:
			case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.NBER:
			case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.MV_ČR:
				//z formuláře se musí skrýt contro SMLOUVY
				phSmlouva.Visible = false;
				//vyžaduje se vyplnění Popisu
				phPopis.Visible = true;
				break;
			default:
				break;
		}

		if(typ == NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.Konsignační_sklady_U_JJCA)
		{
			//následujicí parametery aplikace vyžaduje
			phUcet.Visible = true;
		}
	}
}
}
