<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.Simple.Summary" %>
<asp:Label ID="lblSummary" runat="server" />
<isor:ExtendedTextBox ID="cmbState" runat="server" />
<asp:Label ID="lblTestKO" runat="server" />
<isor:ExtendedDropDownList ID="ddlTestKo" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbTestKO" runat="server" />
<isor:ExtendedTextBox ID="tbTestKONote" runat="server" />
<asp:Label ID="lblPregrading" runat="server" />
<isor:ExtendedDropDownList ID="ddlPregrading" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbPregrading" runat="server" />
<isor:ExtendedTextBox ID="tbPregradingNote" runat="server" />
<asp:Label ID="lblRating" runat="server" />
<isor:ExtendedDropDownList ID="ddlRating" runat="server"><asp:ListItem Value="NULL" Text="" /><asp:ListItem Value="0" /><asp:ListItem Value="1" /></isor:ExtendedDropDownList>
<isor:ExtendedTextBox ID="cmbRating" runat="server" />
<isor:ExtendedTextBox ID="tbRatingNote" runat="server" />
<asp:Label ID="lblResult" runat="server" />
<isor:ExtendedTextBox ID="cmbResult" runat="server" />
