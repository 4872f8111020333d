/*
 * Shows the Poskytovatele collection of a Zajisteni entity in a grid; both Bind overloads hand
 * that collection to gvPoskytovatele and rebind it, so no old-versus-new comparison is drawn.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public class KZ_H_Detail_Poskytovatele : KZ_H_AppUserControl<Zajisteni>
{
	protected GridView gvPoskytovatele;

	protected void Page_Load(object sender, EventArgs e)
	{

	}

	/// <summary>
	/// Empty, so the control looks the same in every screen mode.
	/// </summary>
	public void SetScreenMode(KZ_ScreenMode screenMode)
	{
		//Nic nedelam ..Pouze pobivam
	}

	public override void Bind(Zajisteni actualEntity, Zajisteni oldEntity)
	{
		gvPoskytovatele.DataSource = actualEntity.Poskytovatele;
		gvPoskytovatele.DataBind();
	}

	public override void Bind(Zajisteni entity)
	{
		gvPoskytovatele.DataSource = entity.Poskytovatele;
		gvPoskytovatele.DataBind();
	}
}
}
