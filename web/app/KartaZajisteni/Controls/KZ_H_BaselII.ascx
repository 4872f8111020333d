<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_BaselII" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_OtazkyLimit" Src="~/app/KartaZajisteni/Controls/KZ_H_OtazkyLimit.ascx" %>
    <asp:PlaceHolder ID="phNoBaselII" runat="server">
        <asp:Label ID="lblNoBaselII" runat="server" Text="No basel ii" />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phBaselII" runat="server">
        <asp:Panel ID="panTvrdeOtazky" runat="server">
            <asp:Label ID="lblTvrdeOtazky" runat="server" Text="Tvrde otazky" />
            <isor:GridViewExtended ID="gvTvrdeOtazky" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvTvrdeOtazky_RowDataBound"><Columns><asp:BoundField HeaderText="Otázka" DataField="OtazkaHtml" HtmlEncode="false" /><asp:BoundField HeaderText="Zdroj" DataField="Zdroj" /><asp:BoundField HeaderText="Odpovědnost" DataField="Odpovednost" /><asp:BoundField HeaderText="Odpověď" DataField="OdpovedNew" /><asp:BoundField HeaderText="Původní odpověď" DataField="OdpovedOld" /></Columns></isor:GridViewExtended>
        </asp:Panel>
        <asp:Panel ID="panLimity" runat="server">
            <asp:Label ID="lblLimity" runat="server" Text="Limity" />
            <isor:GridViewExtended ID="gvLimity" runat="server" AutoGenerateColumns="false" OnRowCommand="gvLimity_RowCommand" OnRowDataBound="gvLimity_RowDataBound"><Columns><asp:TemplateField><ItemTemplate><isor:LinkButtonIsor ID="lbOtazky" runat="server" CommandName="otazky" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblSeznam" runat="server" /></ItemTemplate></asp:TemplateField></Columns></isor:GridViewExtended>
        </asp:Panel>
    </asp:PlaceHolder>
    <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" /><br />
    <asp:Panel ID="panOtazkyLimit" runat="server">
        <asp:Label ID="Label1" runat="server" Text="Label1" />
        <asp:ImageButton ID="ibCancel1" runat="server" ImageUrl="~/images/close.gif" CausesValidation="false" />
        <asp:UpdatePanel ID="upInnerOtazky" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <kz:KZ_H_OtazkyLimit ID="otazkyLimit" runat="server" />
    </asp:Panel>
    <input type="button" id="Dummy_Button1" runat="server" style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="mpeOtazkyLimit" runat="server" TargetControlID="Dummy_Button1" PopupControlID="panOtazkyLimit" />
