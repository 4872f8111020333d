namespace NORSATIX.Isor.KartaZajisteni.Web
{
  public partial class KZ_Filtr
  {
    protected global::NORSATIX.Isor.Web.UI.Controls.Styles Styles;
    protected global::System.Web.UI.WebControls.Panel Panel_KZ_Filtr;
    protected global::System.Web.UI.UpdatePanel UpdatePanel_KZ_Filtr;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_kz_page;
    protected global::System.Web.UI.WebControls.PlaceHolder phFilter;
    protected global::System.Web.UI.WebControls.Label lblTitulek;
    protected global::System.Web.UI.WebControls.Label lblDluznik;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.IdentifikaceOsoby ucIdentifikaceOsobyDluznika;
    protected global::System.Web.UI.WebControls.Label lblPoskytovatel;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.IdentifikaceOsoby ucIdentifikaceOsobyPoskytovatele;
    protected global::System.Web.UI.WebControls.Label lblKartaZajisteni;
    protected global::System.Web.UI.WebControls.Label lblNazev;
    protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbNazev;
    protected global::System.Web.UI.WebControls.Label lblSkupinaZajisteni;
    protected global::System.Web.UI.WebControls.Label lblTypZajisteni;
    protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlSkupinaZajisteni;
    protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlTypZajisteni;
    protected global::System.Web.UI.WebControls.Label lblKodZajisteni;
    protected global::System.Web.UI.WebControls.Label lblCisloZajisteni;
    protected global::System.Web.UI.WebControls.Label lblIDKZ;
    protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbKodZajisteni;
    protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbCisloZajisteni;
    protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbIDKZ;
    protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox cbVcetneZneplatnenychASparovanych;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Nemovitost ucFiltrNemovitost;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_FinancniZajisteni_BU ucFiltrFinancniZajisteniBU;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_FinancniZajisteni_CP ucFiltrFinancniZajisteniCP;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_FinancniZajisteni_Spoluucast ucFiltrFinancniZajisteniSpoluucast;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Pohledavka ucFiltrPohledavka;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Pojisteni ucFiltrPojisteni;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Smenka_Vystavce ucFiltrSmenkaVystavce;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Smenka_Avalista ucFiltrSmenkaAvalista;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_VecMovita ucFiltrVecMovita;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Zaruka_Banka ucFiltrZarukaBanka;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Zaruka_Rucitel ucFiltrZarukaRucitel;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Zaruka_Spoludluznik ucFiltrZarukaSpoludluznik;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Zaruka_Financni ucFiltrZarukaFinancni;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Zaruka_Statni ucFiltrZarukaStatni;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Zaruka_StatniInstituce ucFiltrZarukaStatniInstituce;
    protected global::System.Web.UI.WebControls.Label lblMess;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Button btnNova;
    protected global::System.Web.UI.WebControls.Button btnZpet;
    protected global::System.Web.UI.WebControls.PlaceHolder phPrehled;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Prehled kz_prehled;
    protected global::System.Web.UI.WebControls.Label lblMessPrehled;
    protected global::System.Web.UI.UpdateProgress UpdateProgress_KZ_Filtr;
  }
}
