<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Duplicity" %>
    <asp:Literal ID="litDuplicityTitle" runat="server" />
    <asp:Literal ID="lblZrusitSparovani" runat="server" />
    <isor:GridViewExtended ID="gvZajisteni" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvZajisteni_RowDataBound" OnRowCommand="gvZajisteni_RowCommand"><Columns><asp:TemplateField><ItemTemplate><isor:ExtendedCheckBox ID="cb" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:LinkButton ID="lbCode" runat="server" CommandName="redir" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:LinkButton ID="lbName" runat="server" CommandName="detail" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblName" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblSeznamParcel" runat="server" /></ItemTemplate></asp:TemplateField></Columns></isor:GridViewExtended>
    <asp:Panel ID="panDetail" runat="server">
        <isor:GridViewExtended ID="gvListy" runat="server" />
    </asp:Panel>
    <isor:IsorButton ID="btnSparovat" runat="server" Text="Sparovat" CausesValidation="false" OnClick="btnSparovat_Click" />
    <isor:IsorButton ID="btnZrusitSparovani" runat="server" Text="ZrusitSparovani" CausesValidation="false" OnClick="btnZrusitSparovani_Click" />
    <isor:IsorButton ID="btnZpet" runat="server" Text="Zpet" CausesValidation="false" OnClick="btnZpet_Click" />
