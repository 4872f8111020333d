<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.RecordInfo" %>
<asp:Label ID="lblCreatedBy" runat="server" />
<asp:Label ID="lblCreatedOn" runat="server" />
<asp:Label ID="lblModifiedBy" runat="server" />
<asp:Label ID="lblModifiedOn" runat="server" />
<isor:TextBoxExt ID="tbCreatedBy" runat="server" />
<isor:TextBoxExt ID="tbCreatedOn" runat="server" />
<isor:TextBoxExt ID="tbModifiedBy" runat="server" />
<isor:TextBoxExt ID="tbModifiedOn" runat="server" />
<isor:IsorButton ID="btnBack" runat="server" />
