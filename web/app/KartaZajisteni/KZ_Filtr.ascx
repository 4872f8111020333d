<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr" %>
<%@ Register TagPrefix="kz" TagName="IdentifikaceOsoby" Src="~/app/KartaZajisteni/IdentifikaceOsoby.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_FinancniZajisteni_BU" Src="~/app/KartaZajisteni/KZ_Filtr_FinancniZajisteni_BU.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_FinancniZajisteni_CP" Src="~/app/KartaZajisteni/KZ_Filtr_FinancniZajisteni_CP.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_FinancniZajisteni_Spoluucast" Src="~/app/KartaZajisteni/KZ_Filtr_FinancniZajisteni_Spoluucast.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_Nemovitost" Src="~/app/KartaZajisteni/KZ_Filtr_Nemovitost.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_Pohledavka" Src="~/app/KartaZajisteni/KZ_Filtr_Pohledavka.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_Pojisteni" Src="~/app/KartaZajisteni/KZ_Filtr_Pojisteni.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_Smenka_Avalista" Src="~/app/KartaZajisteni/KZ_Filtr_Smenka_Avalista.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_Smenka_Vystavce" Src="~/app/KartaZajisteni/KZ_Filtr_Smenka_Vystavce.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_VecMovita" Src="~/app/KartaZajisteni/KZ_Filtr_VecMovita.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_Zaruka_Banka" Src="~/app/KartaZajisteni/KZ_Filtr_Zaruka_Banka.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_Zaruka_Financni" Src="~/app/KartaZajisteni/KZ_Filtr_Zaruka_Financni.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_Zaruka_Rucitel" Src="~/app/KartaZajisteni/KZ_Filtr_Zaruka_Rucitel.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_Zaruka_Spoludluznik" Src="~/app/KartaZajisteni/KZ_Filtr_Zaruka_Spoludluznik.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_Zaruka_Statni" Src="~/app/KartaZajisteni/KZ_Filtr_Zaruka_Statni.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr_Zaruka_StatniInstituce" Src="~/app/KartaZajisteni/KZ_Filtr_Zaruka_StatniInstituce.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Prehled" Src="~/app/KartaZajisteni/Controls/KZ_Prehled.ascx" %>
    <isor:Styles ID="Styles" runat="server" />
    <asp:Panel ID="Panel_KZ_Filtr" runat="server"></asp:Panel>
    <asp:UpdatePanel ID="UpdatePanel_KZ_Filtr" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="div_kz_page" runat="server"></div>
    <asp:PlaceHolder ID="phFilter" runat="server">
        <asp:Label ID="lblTitulek" runat="server" />
        <asp:Label ID="lblDluznik" runat="server" Text="Dluznik" />
        <kz:IdentifikaceOsoby ID="ucIdentifikaceOsobyDluznika" runat="server" />
        <asp:Label ID="lblPoskytovatel" runat="server" Text="Poskytovatel" />
        <kz:IdentifikaceOsoby ID="ucIdentifikaceOsobyPoskytovatele" runat="server" />
        <asp:Label ID="lblKartaZajisteni" runat="server" Text="Karta zajisteni" />
        <asp:Label ID="lblNazev" runat="server" Text="Nazev" />
        <isor:TextBox ID="tbNazev" runat="server" /><br />
        <asp:Label ID="lblSkupinaZajisteni" runat="server" Text="Skupina zajisteni" />
        <asp:Label ID="lblTypZajisteni" runat="server" Text="Typ zajisteni" />
        <isor:DropDownList ID="ddlSkupinaZajisteni" runat="server" OnSelectedIndexChanged="ddlSkupinaZajisteni_SelectedIndexChanged" AutoPostBack="true" /><br />
        <isor:DropDownList ID="ddlTypZajisteni" runat="server" OnSelectedIndexChanged="ddlTypZajisteni_SelectedIndexChanged" AutoPostBack="true" /><br />
        <asp:Label ID="lblKodZajisteni" runat="server" Text="Kod zajisteni" />
        <asp:Label ID="lblCisloZajisteni" runat="server" Text="Cislo zajisteni" />
        <asp:Label ID="lblIDKZ" runat="server" Text="Idkz" />
        <isor:TextBox ID="tbKodZajisteni" runat="server" /><br />
        <isor:TextBox ID="tbCisloZajisteni" runat="server" /><br />
        <isor:TextBox ID="tbIDKZ" runat="server" /><br />
        <isor:ExtendedCheckBox ID="cbVcetneZneplatnenychASparovanych" runat="server" /><br />
        <kz:KZ_Filtr_Nemovitost ID="ucFiltrNemovitost" runat="server" />
        <kz:KZ_Filtr_FinancniZajisteni_BU ID="ucFiltrFinancniZajisteniBU" runat="server" />
        <kz:KZ_Filtr_FinancniZajisteni_CP ID="ucFiltrFinancniZajisteniCP" runat="server" />
        <kz:KZ_Filtr_FinancniZajisteni_Spoluucast ID="ucFiltrFinancniZajisteniSpoluucast" runat="server" />
        <kz:KZ_Filtr_Pohledavka ID="ucFiltrPohledavka" runat="server" />
        <kz:KZ_Filtr_Pojisteni ID="ucFiltrPojisteni" runat="server" />
        <kz:KZ_Filtr_Smenka_Vystavce ID="ucFiltrSmenkaVystavce" runat="server" />
        <kz:KZ_Filtr_Smenka_Avalista ID="ucFiltrSmenkaAvalista" runat="server" />
        <kz:KZ_Filtr_VecMovita ID="ucFiltrVecMovita" runat="server" />
        <kz:KZ_Filtr_Zaruka_Banka ID="ucFiltrZarukaBanka" runat="server" />
        <kz:KZ_Filtr_Zaruka_Rucitel ID="ucFiltrZarukaRucitel" runat="server" />
        <kz:KZ_Filtr_Zaruka_Spoludluznik ID="ucFiltrZarukaSpoludluznik" runat="server" />
        <kz:KZ_Filtr_Zaruka_Financni ID="ucFiltrZarukaFinancni" runat="server" />
        <kz:KZ_Filtr_Zaruka_Statni ID="ucFiltrZarukaStatni" runat="server" />
        <kz:KZ_Filtr_Zaruka_StatniInstituce ID="ucFiltrZarukaStatniInstituce" runat="server" />
        <asp:Label ID="lblMess" runat="server" />
        <asp:Button ID="btnOK" runat="server" Text="OK" CausesValidation="false" OnClick="btnOK_Click" />
        <asp:Button ID="btnNova" runat="server" Text="Nova" CausesValidation="false" OnClick="btnNova_Click" />
        <asp:Button ID="btnZpet" runat="server" Text="Zpet" CausesValidation="false" OnClick="btnZpet_Click" />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phPrehled" runat="server">
        <kz:KZ_Prehled ID="kz_prehled" runat="server" OnBackClicked="kz_prehled_onbackclicked" OnSelectedCard="kz_prehled_SelectedCard" OnNovaClicked="kz_prehled_onnovaclicked" OnDataNeeded="kz_prehled_DataNeeded" />
        <asp:Label ID="lblMessPrehled" runat="server" />
    </asp:PlaceHolder>
    <asp:UpdateProgress ID="UpdateProgress_KZ_Filtr" runat="server"><ProgressTemplate>Čekejte, prosím...</ProgressTemplate></asp:UpdateProgress>
