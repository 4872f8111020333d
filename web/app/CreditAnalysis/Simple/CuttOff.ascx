<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.Simple.CuttOff" %>
<asp:Label ID="lblCuttOff" runat="server" />
<isor:ExtendedTextBox ID="cmbState" runat="server" />
<asp:Label ID="lblGCCLawConsolidation" runat="server" />
<isor:ExtendedTextBox ID="tbGCCLawConsolidation" runat="server" />
<isor:ExtendedDropDownList ID="ddlGCCLawConsolidation" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbGCCLawConsolidation" runat="server" />
<isor:ExtendedTextBox ID="tbGCCLawConsolidationNote" runat="server" />
<asp:Label ID="lblMemberGCCInstitution" runat="server" />
<isor:ExtendedTextBox ID="tbMemberGCCInstitution" runat="server" />
<isor:ExtendedDropDownList ID="ddlMemberGCCInstitution" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbMemberGCCInstitution" runat="server" />
<isor:ExtendedTextBox ID="tbMemberGCCInstitutionNote" runat="server" />
<asp:Label ID="lblCRUNegativeRecord" runat="server" />
<isor:ExtendedTextBox ID="tbCRUNegativeRecord" runat="server" />
<isor:ExtendedDropDownList ID="ddlCRUNegativeRecord" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbCRUNegativeRecord" runat="server" />
<isor:ExtendedTextBox ID="tbCRUNegativeRecordNoteCt" runat="server" />
<isor:ExtendedTextBox ID="tbCRUNegativeRecordNote" runat="server" />
<asp:Label ID="lblTradeFinance" runat="server" />
<isor:ExtendedTextBox ID="tbTradeFinance" runat="server" />
<isor:ExtendedDropDownList ID="ddlTradeFinance" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbTradeFinance" runat="server" />
<isor:ExtendedTextBox ID="tbTradeFinanceNote" runat="server" />
<asp:Label ID="lblClientStartup" runat="server" />
<isor:ExtendedTextBox ID="tbClientStartup" runat="server" />
<isor:ExtendedDropDownList ID="ddlClientStartup" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbClientStartup" runat="server" />
<isor:ExtendedTextBox ID="tbClientStartupNote" runat="server" />
<asp:Label ID="lblFinancingRequest" runat="server" />
<isor:ExtendedTextBox ID="tbFinancingRequest" runat="server" />
<isor:ExtendedDropDownList ID="ddlFinancingRequest" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbFinancingRequest" runat="server" />
<isor:ExtendedTextBox ID="tbFinancingRequestNote" runat="server" />
<asp:Label ID="lblRegionalFC" runat="server" />
<isor:ExtendedDropDownList ID="ddlRegionalFC" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbRegionalFC" runat="server" />
<isor:ExtendedTextBox ID="tbRegionalFCNote" runat="server" />
<asp:Label ID="lblActivityAndFacility" runat="server" />
<isor:ExtendedDropDownList ID="ddlActivityAndFacility" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbActivityAndFacility" runat="server" />
<isor:ExtendedTextBox ID="tbActivityAndFacilityNote" runat="server" />
<asp:Label ID="lblEquipment" runat="server" />
<isor:ExtendedDropDownList ID="ddlEquipment" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbEquipment" runat="server" />
<isor:ExtendedTextBox ID="tbEquipmentNote" runat="server" />
