<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail" %>
<%@ Register TagPrefix="kz" TagName="KZ_BaselII" Src="~/app/KartaZajisteni/Controls/KZ_BaselII.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Historie" Src="~/app/KartaZajisteni/KZ_Detail_Historie.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Hlavicka" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Hlavicka.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Pojistne" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Pojistne.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Poskytovatele" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Poskytovatele.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_ZakladniInformace" Src="~/app/KartaZajisteni/Controls/KZ_Detail_ZakladniInformace.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_LimityDluznici" Src="~/app/KartaZajisteni/KZ_LimityDluznici.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Reviews" Src="~/app/KartaZajisteni/KZ_Reviews.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Supervize" Src="~/app/KartaZajisteni/KZ_Supervize.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Trezor_List" Src="~/app/KartaZajisteni/Controls/KZ_Trezor_List.ascx" %>
<%@ Register TagPrefix="kz" TagName="MessageBox" Src="~/app/KartaZajisteni/Obecne/MessageBox.ascx" %>
<isor:Styles ID="Styles" runat="server" />
<asp:UpdatePanel ID="upDetail" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:ValidationSummary ID="vsDetail" runat="server" />
<h2><asp:Label ID="lblTitulek" runat="server" /></h2>
<div class="kz-tabs">
<span id="tabZajisteni" runat="server"><isor:LinkButtonIsor ID="lnkZajisteni" runat="server" Text="Zajisteni" CausesValidation="false" OnClick="lnkZajisteni_Click" /></span>
<span id="tabBasel2" runat="server"><isor:LinkButtonIsor ID="lnkBasel2" runat="server" Text="Basel2" CausesValidation="false" OnClick="lnkBasel2_Click" /></span>
<span id="tabLimityADluznici" runat="server"><isor:LinkButtonIsor ID="lnkLimityADluznici" runat="server" Text="LimityADluznici" CausesValidation="false" OnClick="lnkLimityADluznici_Click" /></span>
<span id="tabSupervize" runat="server"><isor:LinkButtonIsor ID="lnkSupervize" runat="server" Text="Supervize" CausesValidation="false" OnClick="lnkSupervize_Click" /></span>
<span id="tabTrezor" runat="server"><isor:LinkButtonIsor ID="lnkTrezor" runat="server" Text="Trezor" CausesValidation="false" OnClick="lnkTrezor_Click" /></span>
</div>
<asp:PlaceHolder ID="phErrorList" runat="server">
    <isor:TextBox ID="tbErrorList" runat="server" />
</asp:PlaceHolder>
<asp:PlaceHolder ID="phZajisteni" runat="server">
    <kz:KZ_Detail_Hlavicka ID="kz_detail_hlavicka" runat="server" />
<div class="kz-tabs">
<span id="tabZakladniInformace" runat="server"><isor:LinkButtonIsor ID="lnkZakladniInformace" runat="server" Text="ZakladniInformace" CausesValidation="false" OnClick="lnkZakladniInformace_Click" /></span>
<span id="tabPoskytovatele" runat="server"><isor:LinkButtonIsor ID="lnkPoskytovatele" runat="server" Text="Poskytovatele" CausesValidation="false" OnClick="lnkPoskytovatele_Click" /></span>
<span id="tabPojistne" runat="server"><isor:LinkButtonIsor ID="lnkPojistne" runat="server" Text="Pojistne" CausesValidation="false" OnClick="lnkPojistne_Click" /></span>
<span id="tabHistorie" runat="server"><isor:LinkButtonIsor ID="lnkHistorie" runat="server" Text="Historie" CausesValidation="false" OnClick="lnkHistorie_Click" /></span>
</div>
    <asp:PlaceHolder ID="phZakladniInformace" runat="server">
        <kz:KZ_Detail_ZakladniInformace ID="kz_detail_zakladniinformace" runat="server" />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phPoskytovatele" runat="server">
        <kz:KZ_Detail_Poskytovatele ID="kz_detail_poskytovatele" runat="server" />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phPojistne" runat="server">
        <kz:KZ_Detail_Pojistne ID="kz_detail_pojistne" runat="server" />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phHistorie" runat="server">
        <kz:KZ_Detail_Historie ID="kz_detail_historie" runat="server" />
    </asp:PlaceHolder>
</asp:PlaceHolder>
<asp:PlaceHolder ID="phBasel2" runat="server">
    <kz:KZ_BaselII ID="kz_basel2" runat="server" />
</asp:PlaceHolder>
<asp:PlaceHolder ID="phLimityADluznici" runat="server">
    <kz:KZ_LimityDluznici ID="kz_limitydluznici" runat="server" />
</asp:PlaceHolder>
<asp:PlaceHolder ID="phSupervize" runat="server">
<div class="kz-tabs">
<span id="tabSupervize_subtabSupervize" runat="server"><isor:LinkButtonIsor ID="lnkSubSupervize" runat="server" Text="SubSupervize" CausesValidation="false" OnClick="lnkSubSupervize_Click" /></span>
<span id="tabSupervize_subtabReview" runat="server"><isor:LinkButtonIsor ID="lnkSubReview" runat="server" Text="SubReview" CausesValidation="false" OnClick="lnkSubReview_Click" /></span>
</div>
<asp:PlaceHolder ID="phSupervize_Supervize" runat="server">
    <kz:KZ_Supervize ID="kz_supervize" runat="server" />
</asp:PlaceHolder>
<asp:PlaceHolder ID="phSupervize_Review" runat="server">
    <kz:KZ_Reviews ID="kz_reviews" runat="server" />
</asp:PlaceHolder>
</asp:PlaceHolder>
<asp:PlaceHolder ID="phTrezor" runat="server">
    <kz:KZ_Trezor_List ID="kz_trezor" runat="server" />
</asp:PlaceHolder>
<div class="kz-buttons">
    <asp:Button ID="btnTrezor" runat="server" Text="Trezor" CausesValidation="false" OnClick="btnTrezor_Click" />
    <asp:Button ID="btnSupervize" runat="server" Text="Supervize" CausesValidation="false" OnClick="btnSupervize_Click" />
    <asp:Button ID="btnZmenit" runat="server" Text="Zmenit" CausesValidation="false" OnClick="btnZmenit_Click" />
    <asp:Button ID="btnUkoncit" runat="server" Text="Ukoncit" CausesValidation="false" OnClick="btnUkoncit_OnClick" />
    <asp:Button ID="btnVratitMeziAktualni" runat="server" Text="VratitMeziAktualni" CausesValidation="false" OnClick="btnVratitMeziAktualni_OnClick" />
    <asp:Button ID="btnZrusitSparovani" runat="server" Text="ZrusitSparovani" CausesValidation="false" OnClick="btnZrusitSparovani_Click" />
    <asp:Button ID="btnSparovat" runat="server" Text="Sparovat" CausesValidation="false" OnClick="btnSparovat_Click" />
    <asp:Button ID="btnVybrat" runat="server" Text="Vybrat" CausesValidation="false" OnClick="btnVybrat_Click" />
    <asp:Button ID="btnUvolnitKEditaci" runat="server" Text="UvolnitKEditaci" CausesValidation="false" OnClick="btnUvolnitKEditaci_Click" />
    <asp:Button ID="btnOverit" runat="server" Text="Overit" CausesValidation="false" OnClick="btnOverit_Click" />
    <asp:Button ID="btnZneplatnit" runat="server" Text="Zneplatnit" CausesValidation="false" OnClick="btnZneplatnit_Click" />
    <asp:Button ID="btnZnovuAktivovat" runat="server" Text="ZnovuAktivovat" CausesValidation="false" OnClick="btnZnovuAktivovat_Click" />
    <asp:Button ID="btnNovaVerze" runat="server" Text="NovaVerze" CausesValidation="false" OnClick="btnNovaVerze_Click" />
    <asp:Button ID="btnUlozit" runat="server" Text="Ulozit" CausesValidation="false" OnClick="btnUlozit_OnClick" />
    <asp:Button ID="btnZpet" runat="server" Text="Zpet" CausesValidation="false" OnClick="btnZpet_Click" />
</div>
<kz:MessageBox ID="msgMessageBox" runat="server" OnMessageBoxResult="messageBox_Result" />

