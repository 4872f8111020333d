/*
 * Routes a Smenka to one of two nested detail controls. ShowControlsBy toggles their visibility
 * from a control type. Bind asks ControlTypeHelper for the type derived from the entity's group
 * and type ids, then binds only the matching child; for any other type neither child is bound.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public class KZ_H_Detail_Smenky : KZ_H_AppUserControl<Smenka>
	{
	protected KZ_H_Detail_Smenka Kz_detail_smenka;
	protected KZ_H_Detail_Smenka_Vystavce kz_detail_smenka_vystavce;

	protected void Page_Load(object sender, EventArgs e)
	{

	}

	public void ShowControlsBy(KZ_ControlType typControlu)
	{
		Kz_detail_smenka.Visible = typControlu == NORSATIX.Isor.KartaZajisteni.Web.Core.KZ_ControlType.Smenka_Avaliste;
		kz_detail_smenka_vystavce.Visible = typControlu == NORSATIX.Isor.KartaZajisteni.Web.Core.KZ_ControlType.Smenka_Vystavce;
	}

	public override void Bind(Smenka actualEntity, Smenka oldEntity)
	{
		// Reads Value on both nullable ids, so the current entity must carry a group id and a type
		// id or InvalidOperationException is thrown.
		var typKontrolu = NORSATIX.Isor.KartaZajisteni.Web.Core.ControlTypeHelper.GetControlTypeBySkupinaATyp((SkupinyZajisteni)actualEntity.SkupinaZajisteniId.Value, (SkupinyZajisteni_Typy)actualEntity.TypZajisteniId.Value);

		if(typKontrolu == KZ_ControlType.Smenka_Avaliste)
		{
			this.Kz_detail_smenka.Bind(actualEntity, oldEntity);
		}

		if(typKontrolu == KZ_ControlType.Smenka_Vystavce)
		{
			this.kz_detail_smenka_vystavce.Bind(actualEntity, oldEntity);
		}
		
	}
}
}
