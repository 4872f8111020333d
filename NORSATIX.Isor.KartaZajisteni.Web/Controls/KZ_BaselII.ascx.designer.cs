namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
  public partial class KZ_BaselII
  {
    protected global::System.Web.UI.UpdatePanel upMain;
    protected global::System.Web.UI.WebControls.PlaceHolder phNoBaselII;
    protected global::System.Web.UI.WebControls.Label lblNoBaselII;
    protected global::System.Web.UI.WebControls.PlaceHolder phBaselII;
    protected global::System.Web.UI.WebControls.Panel panTvrdeOtazky;
    protected global::System.Web.UI.WebControls.Label lblTvrdeOtazky;
    protected global::NORSATIX.Isor.Web.UI.Controls.ControlModeOverrider cmoTvrdeOtazky;
    protected global::NORSATIX.Isor.Web.UI.Controls.GridViewExtended gvTvrdeOtazky;
    protected global::System.Web.UI.WebControls.Label lblTORes;
    protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnUlozitTvrdeOtazky;
    protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnZmenitTvrdeOtazky;
    protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnZpetTvrdeOtazky;
    protected global::System.Web.UI.WebControls.Panel panLimity;
    protected global::System.Web.UI.WebControls.Label lblLimity;
    protected global::NORSATIX.Isor.Web.UI.Controls.GridViewExtended gvLimity;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblButtonsLimit;
    protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnCreateLimit;
    protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnDeleteLimits;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblButtons;
    protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnPrintLimits;
    protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnOverit;
    protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnBack;
    protected global::System.Web.UI.WebControls.HiddenField hfIdLimit;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne.MessageBox msg;
    protected global::System.Web.UI.WebControls.Panel panLimit;
    protected global::System.Web.UI.UpdatePanel upLimit;
    protected global::NORSATIX.Isor.Web.UI.Controls.ControlModeOverrider cmoLimit;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.ImageButton ibCancel;
    protected global::System.Web.UI.UpdatePanel upInnerLimit;
    protected global::System.Web.UI.UpdatePanel upPartneri;
    protected global::NORSATIX.Isor.Web.UI.Controls.GridViewExtended gvPartneri;
    protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnRemovePartner;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow popupWindowPartner;
    protected global::System.Web.UI.WebControls.Label lblNazev;
    protected global::System.Web.UI.WebControls.Label lblCastka;
    protected global::System.Web.UI.WebControls.Label lblMena;
    protected global::System.Web.UI.WebControls.Label lblMaturita;
    protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbNazev;
    protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCastka;
    protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlMena;
    protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbMaturita;
    protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnSaveLimit;
    protected global::System.Web.UI.UpdateProgress uprgLimit;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton Dummy_Button;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton Dummy_ButtonC;
    protected global::AjaxControlToolkit.ModalPopupExtender mpeLimit;
    protected global::System.Web.UI.WebControls.Panel panOtazkyLimit;
    protected global::System.Web.UI.UpdatePanel upOtazkyLimit;
    protected global::NORSATIX.Isor.Web.UI.Controls.ControlModeOverrider cmoOtazkyLimit;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.ImageButton ibCancel1;
    protected global::System.Web.UI.UpdatePanel upInnerOtazky;
    protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_OtazkyLimit otazkyLimit;
    protected global::System.Web.UI.UpdateProgress uprgOtazkyLimit;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton Dummy_Button1;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton Dummy_ButtonC1;
    protected global::AjaxControlToolkit.ModalPopupExtender mpeOtazkyLimit;
  }
}
