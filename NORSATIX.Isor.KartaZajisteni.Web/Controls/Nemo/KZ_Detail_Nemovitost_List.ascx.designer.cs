namespace NORSATIX.Isor.KartaZajisteni.Web.Controls.Nemo
{
  public partial class KZ_Detail_Nemovitost_List
  {
    protected global::NORSATIX.Isor.Web.UI.Controls.Styles Styles;
    protected global::System.Web.UI.UpdatePanel upNemList;
    protected global::System.Web.UI.WebControls.Repeater repNemList;
    protected global::System.Web.UI.WebControls.Label lInvaalidParcels;
    protected global::System.Web.UI.WebControls.Button btnAddLv;
    protected global::System.Web.UI.WebControls.Button btnCheckCadastre;
    protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDatePicker dpFake;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Nemovitost_LVpopup KZ_LV_popup;
  }
}
