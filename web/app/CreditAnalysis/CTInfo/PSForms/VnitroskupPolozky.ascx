<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.PSForms.VnitroskupPolozky" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblSpolecnost" runat="server" />
<asp:Label ID="lblNazev" runat="server" />
<asp:Label ID="lblIcRc" runat="server" />
<isor:TextBoxExt ID="tbNazev" runat="server" />
<isor:TextBoxExt ID="tbIcRc" runat="server" />
<asp:Label ID="lblGridTitle" runat="server" />
<isor:GridViewExt ID="gvVlastStrukt" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Hodnota" />
    <dxwgv:GridViewDataTextColumn FieldName="Nazev" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
  </Columns>
</isor:GridViewExt>
