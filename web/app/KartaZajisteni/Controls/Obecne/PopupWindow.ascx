<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow" %>
<asp:UpdatePanel ID="upModalWindow" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="button" runat="server" Text="..." CausesValidation="false" OnClick="button_Click" />
    <asp:Panel ID="pnlPopupWindow" runat="server" CssClass="kz-popup" style="display: none">
        <div class="kz-popup-title">
            <asp:Label ID="lblTitle" runat="server" />
            <asp:ImageButton ID="imgCancel" runat="server" ImageUrl="~/images/close.gif" CausesValidation="false" OnClick="imgCancel_Click" />
        </div>
        <asp:PlaceHolder ID="phPopupContent" runat="server"></asp:PlaceHolder>
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="popupExtender" runat="server" TargetControlID="button" PopupControlID="pnlPopupWindow" BackgroundCssClass="kz-popup-bg" />

