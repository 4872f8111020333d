<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Admin_Diskont" %>
    <asp:Label ID="LabelId" runat="server" Text="Id" /> 
    <isor:Styles ID="ctrlStyles" runat="server" />
    <asp:Label ID="lblTitle" runat="server" /> 
    <asp:Repeater ID="Repeater_Diskont" runat="server" OnItemDataBound="Repeater_Diskont_ItemDataBound"><ItemTemplate><div><asp:Label ID="Label_Id" runat="server" /><asp:Label ID="Label_Name" runat="server" /><asp:TextBox ID="TextBox_AA" runat="server" /><asp:TextBox ID="TextBox_AN" runat="server" /><asp:TextBox ID="TextBox_NA" runat="server" /><asp:TextBox ID="TextBox_NN" runat="server" /></div></ItemTemplate></asp:Repeater>
    <asp:Button ID="btnChange" runat="server" Text="Change" CausesValidation="false" OnClick="btnChange_Click" />
    <asp:Button ID="btnSave" runat="server" Text="Save" CausesValidation="false" OnClick="btnSave_Click" />
    <asp:Button ID="btnBack" runat="server" Text="Back" CausesValidation="false" OnClick="btnBack_Click" />
