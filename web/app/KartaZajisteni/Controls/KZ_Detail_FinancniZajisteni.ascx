<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_FinancniZajisteni" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_FinancniZajisteni_CennePapiry" Src="~/app/KartaZajisteni/Controls/KZ_Detail_FinancniZajisteni_CennePapiry.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList" Src="~/app/KartaZajisteni/Controls/KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_FinancniZajisteni_Ucet_BU_TU" Src="~/app/KartaZajisteni/Controls/KZ_Detail_FinancniZajisteni_Ucet_BU_TU.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku" Src="~/app/KartaZajisteni/Controls/KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Ostatni" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Ostatni.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <kz:KZ_Detail_FinancniZajisteni_Ucet_BU_TU ID="KZ_Detail_FinancniZajisteni_Ucet_BU_TU" runat="server" />
    <kz:KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku ID="KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku" runat="server" />
    <kz:KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList ID="KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList" runat="server" />
    <kz:KZ_Detail_FinancniZajisteni_CennePapiry ID="KZ_Detail_FinancniZajisteni_CennePapiry" runat="server" />
    <kz:KZ_Detail_Ostatni ID="KZ_Detail_FinancniZajisteni_Ostatni" runat="server" />
    <asp:Panel ID="pZapsanoVRegistru" runat="server">
        <asp:Label ID="lblZapsanoVRegistru" runat="server" Text="Zapsano vregistru" />
        <isor:DropDownList ID="ddlZapsanoVRegistru" runat="server" /><br />
    </asp:Panel>
