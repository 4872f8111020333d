<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupControl" %>
<asp:Button ID="btnPopup" runat="server" CausesValidation="false" OnClick="BtnPopupClick" />
<asp:Panel ID="pnlPopup" runat="server" CssClass="kz-popup">
    <div class="kz-popup-title">
        <asp:Label ID="lblTitle" runat="server" />
        <asp:ImageButton ID="imgCancel" runat="server" ImageUrl="~/images/close.gif" CausesValidation="false" OnClick="BtnCloseClick" />
    </div>
    <asp:PlaceHolder ID="phPopupContent" runat="server"></asp:PlaceHolder>
</asp:Panel>
