<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_BaselII" Src="~/app/KartaZajisteni/Controls/KZ_H_BaselII.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Hlavicka" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_Hlavicka.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Poskytovatele" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_Poskytovatele.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_ZakladniInformace" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_ZakladniInformace.ascx" %>
    <isor:Styles ID="Styles" runat="server" />
    <div id="tabZajisteni" runat="server"></div>
    <isor:LinkButtonIsor ID="lnkZajisteni" runat="server" Text="Zajisteni" CausesValidation="false" OnClick="lnkZajisteni_Click" />
    <div id="tabBasel2" runat="server"></div>
    <isor:LinkButtonIsor ID="lnkBasel2" runat="server" Text="Basel2" CausesValidation="false" OnClick="lnkBasel2_Click" />
    <asp:PlaceHolder ID="phZajisteni" runat="server">
        <kz:KZ_H_Detail_Hlavicka ID="kz_detail_hlavicka" runat="server" />
        <div id="tabZakladniInformace" runat="server"></div>
        <asp:LinkButton ID="lnkZakladniInformace" runat="server" Text="ZakladniInformace" CausesValidation="false" OnClick="lnkZakladniInformace_Click" />
        <div id="tabPoskytovatele" runat="server"></div>
        <asp:LinkButton ID="lnkPoskytovatele" runat="server" Text="Poskytovatele" CausesValidation="false" OnClick="lnkPoskytovatele_Click" />
        <asp:PlaceHolder ID="phZakladniInformace" runat="server">
            <kz:KZ_H_Detail_ZakladniInformace ID="kz_detail_zakladniinformace" runat="server" />
        </asp:PlaceHolder>
        <asp:PlaceHolder ID="phPoskytovatele" runat="server">
            <kz:KZ_H_Detail_Poskytovatele ID="actual_kz_detail_poskytovatele" runat="server" />
            <kz:KZ_H_Detail_Poskytovatele ID="old_kz_detail_poskytovatele" runat="server" />
        </asp:PlaceHolder>
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phBasel2" runat="server">
        <kz:KZ_H_BaselII ID="kz_baselII" runat="server" />
    </asp:PlaceHolder>
