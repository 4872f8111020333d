<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Pohledavky" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="pnlOdberatel" runat="server">
        <asp:Label ID="lblOdberatelNazevPrijmeni" runat="server" Text="Odberatel nazev prijmeni" />
        <asp:Label ID="lblOdberatelIcoRc" runat="server" Text="Odberatel ico rc" />
        <isor:TextBox ID="txtOdberatelNazevPrijmeni" runat="server" /><br />
        <isor:TextBox ID="txtOdberatelIcRc" runat="server" /><br />
        <kz:PopupWindow ID="btnVyhledatOdberatele" runat="server" OnCancel_Click="OnCancel_Click"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="VyberPartnera_Done" /></PopupContent></kz:PopupWindow>
        <isor:TextBox ID="txtOdberatelId" runat="server" /><br />
    </asp:Panel>
    <asp:Label ID="lblDatumUzavrenizarucniSmlouvy" runat="server" Text="Datum uzavrenizarucni smlouvy" />
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" />
    <asp:Label ID="lblCisloSmlouvy" runat="server" Text="Cislo smlouvy" />
    <kz:DatePickerAjax ID="dtDatumUzavrenizarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtDatumUkonceniZarucniSmlouvy" runat="server" />
    <isor:ExtendedTextBox ID="txtCisloSmlouvy" runat="server" /><br />
    <asp:Panel ID="pRegister" runat="server">
        <asp:Label ID="lblZapsanoVRegistru" runat="server" Text="Zapsano vregistru" />
        <asp:Label ID="lblRIS" runat="server" Text="Ris" />
        <isor:DropDownList ID="ddlZapsanoVRegistru" runat="server" OnSelectedIndexChanged="ddlZapsanoVRegistru_SelectedIndexChanged" AutoPostBack="true" /><br />
        <isor:DropDownList ID="ddlRIS" runat="server" OnSelectedIndexChanged="ddlRIS_SelectedIndexChanged" AutoPostBack="true" /><br />
    </asp:Panel>
