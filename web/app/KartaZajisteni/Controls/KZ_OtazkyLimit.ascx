<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_OtazkyLimit" %>
    <asp:Label ID="lblSeznam" runat="server" Text="Seznam" /> 
    <asp:Label ID="lblNazev" runat="server" Text="Nazev" /> 
    <asp:Label ID="lblLimit" runat="server" Text="Limit" /> 
    <asp:Label ID="lblMaturita" runat="server" Text="Maturita" /> 
    <isor:ExtendedTextBox ID="tbSeznam" runat="server" /><br />
    <isor:ExtendedTextBox ID="tbNazev" runat="server" /><br />
    <isor:ExtendedTextBox ID="tbLimit" runat="server" /><br />
    <isor:ExtendedTextBox ID="tbMaturita" runat="server" /><br />
    <isor:ControlModeOverrider ID="cmo" runat="server">
    <isor:GridViewExtended ID="gvOtazky" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvOtazky_RowDataBound" OnDataBound="gvOtazky_DataBound"><Columns><asp:BoundField HeaderText="Otázka" DataField="OtazkaHtml" HtmlEncode="false" /><asp:TemplateField><ItemTemplate><asp:Label ID="lblSkupina" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblOdpoved" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><isor:ExtendedDropDownList ID="ddlOdpoved" runat="server" /></ItemTemplate></asp:TemplateField></Columns></isor:GridViewExtended>
    </isor:ControlModeOverrider>
    <isor:IsorButton ID="btnUlozit" runat="server" Text="Ulozit" CausesValidation="false" OnClick="btnUlozit_Click" />
    <asp:HiddenField ID="hfIdLimit" runat="server" /><br />
    <asp:HiddenField ID="hfLimitType" runat="server" /><br />
