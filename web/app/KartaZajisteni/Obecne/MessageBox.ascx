<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne.MessageBox" %>
<%@ Register TagPrefix="kz" TagName="PopupControl" Src="~/app/KartaZajisteni/Controls/Obecne/PopupControl.ascx" %>
<kz:PopupControl ID="messageBox" runat="server"><PopupContent>
    <asp:UpdatePanel ID="up" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <div class="kz-message"><asp:Literal ID="litMessage" runat="server" /></div>
        <asp:Panel ID="pnlOk" runat="server">
            <asp:Button ID="btnOk" runat="server" Text="OK" CausesValidation="false" OnClick="btnOk_Click" />
        </asp:Panel>
        <asp:Panel ID="pnlYesNo" runat="server">
            <asp:Button ID="btnYes" runat="server" Text="Ano" CausesValidation="false" OnClick="btnYes_Click" />
            <asp:Button ID="btnNo" runat="server" Text="Ne" CausesValidation="false" OnClick="btnNo_Click" />
        </asp:Panel>
    
</PopupContent></kz:PopupControl>
