namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_ZakladniInformace
	{
		protected ShowHidePanel shPanel;

		protected KZ_Detail_Nemovitost kz_detail_nemovitost;

		protected KZ_Detail_VeciMovite kz_detail_vecimovite;

		protected KZ_Detail_Pohledavky kz_detail_pohledavky;

		protected KZ_Detail_Pojisteni kz_detail_pojisteni;

		protected KZ_Detail_Smenky kz_detail_smenky;

		protected KZ_Detail_FinancniZajisteni kz_detail_financnizajisteni;

		protected KZ_Detail_Zaruka kz_detail_zaruka;

		protected KZ_Detail_Ostatni kz_detail_ostatni;

		protected KZ_Detail_ZakladniInformace_RealizovanaHodnota kz_detail_zakladniinformace_realizovanahodnota;

		protected global::System.Web.UI.WebControls.PlaceHolder phEditace;

		protected KZ_Detail_ZakladniInformace_Midas_EditMod kz_detail_zakladniinformace_midas_editmod;

		protected global::System.Web.UI.WebControls.PlaceHolder phPohled;

		protected KZ_Detail_ZakladniInformace_Midas_ViewMod kz_detail_zakladniinformace_midas_viewmod;
	}
}
