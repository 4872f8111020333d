<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_BaselII" %>
<%@ Register TagPrefix="kz" TagName="KZ_OtazkyLimit" Src="~/app/KartaZajisteni/Controls/KZ_OtazkyLimit.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="MessageBox" Src="~/app/KartaZajisteni/Obecne/MessageBox.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="upMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:PlaceHolder ID="phNoBaselII" runat="server">
        <asp:Label ID="lblNoBaselII" runat="server" Text="No basel ii" />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phBaselII" runat="server">
        <asp:Panel ID="panTvrdeOtazky" runat="server">
            <asp:Label ID="lblTvrdeOtazky" runat="server" Text="Tvrde otazky" />
            <isor:ControlModeOverrider ID="cmoTvrdeOtazky" runat="server"></isor:ControlModeOverrider>
            <isor:GridViewExtended ID="gvTvrdeOtazky" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvTvrdeOtazky_RowDataBound" OnDataBound="gvTvrdeOtazky_DataBound"><Columns><asp:BoundField HeaderText="Otázka" DataField="OtazkaHtml" HtmlEncode="false" /><asp:TemplateField><ItemTemplate><asp:Label ID="lblSkupina" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblOdpoved" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><isor:ExtendedDropDownList ID="ddlOdpoved" runat="server" /></ItemTemplate></asp:TemplateField></Columns></isor:GridViewExtended>
            <asp:Label ID="lblTORes" runat="server" />
            <isor:IsorButton ID="btnUlozitTvrdeOtazky" runat="server" Text="UlozitTvrdeOtazky" CausesValidation="false" OnClick="btnUlozitTvrdeOtazky_Click" />
            <isor:IsorButton ID="btnZmenitTvrdeOtazky" runat="server" Text="ZmenitTvrdeOtazky" CausesValidation="false" OnClick="btnZmenitTvrdeOtazky_Click" />
            <isor:IsorButton ID="btnZpetTvrdeOtazky" runat="server" Text="ZpetTvrdeOtazky" CausesValidation="false" OnClick="btnZpetTvrdeOtazky_Click" />
        </asp:Panel>
        <asp:Panel ID="panLimity" runat="server">
            <asp:Label ID="lblLimity" runat="server" Text="Limity" />
            <isor:GridViewExtended ID="gvLimity" runat="server" AutoGenerateColumns="false" OnRowCommand="gvLimity_RowCommand" OnRowDataBound="gvLimity_RowDataBound"><Columns><asp:TemplateField><ItemTemplate><isor:ExtendedCheckBox ID="cbSelected" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><isor:LinkButtonIsor ID="lbOtazky" runat="server" CommandName="otazky" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblOtazky" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><isor:LinkButtonIsor ID="lbSeznam" runat="server" CommandName="detail" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblSeznam" runat="server" /></ItemTemplate></asp:TemplateField></Columns></isor:GridViewExtended>
            <table id="tblButtonsLimit" runat="server"><tr><td></td></tr></table>
            <isor:IsorButton ID="btnCreateLimit" runat="server" Text="CreateLimit" CausesValidation="false" OnClick="btnCreateLimit_Click" />
            <isor:IsorButton ID="btnDeleteLimits" runat="server" Text="DeleteLimits" CausesValidation="false" OnClick="btnDeleteLimits_Click" />
        </asp:Panel>
        <table id="tblButtons" runat="server"><tr><td></td></tr></table>
        <isor:IsorButton ID="btnPrintLimits" runat="server" Text="PrintLimits" CausesValidation="false" OnClick="btnPrintLimits_Click" />
        <isor:IsorButton ID="btnOverit" runat="server" Text="Overit" CausesValidation="false" OnClick="btnOverit_Click" />
        <isor:IsorButton ID="btnBack" runat="server" Text="Back" CausesValidation="false" OnClick="btnBack_Click" />
    </asp:PlaceHolder>
    <asp:HiddenField ID="hfIdLimit" runat="server" /><br />
    <kz:MessageBox ID="msg" runat="server" OnMessageBoxResult="msg_MessageBoxResult" />
    <asp:Panel ID="panLimit" runat="server">
        <asp:UpdatePanel ID="upLimit" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <isor:ControlModeOverrider ID="cmoLimit" runat="server"></isor:ControlModeOverrider>
        <asp:Label ID="lblTitle" runat="server" Text="Title" />
        <asp:ImageButton ID="ibCancel" runat="server" ImageUrl="~/images/close.gif" CausesValidation="false" OnClick="ibCancel_Click" />
        <asp:UpdatePanel ID="upInnerLimit" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:UpdatePanel ID="upPartneri" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <isor:GridViewExtended ID="gvPartneri" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvPartneri_RowDataBound"><Columns><asp:TemplateField><ItemTemplate><isor:ExtendedCheckBox ID="cbRemove" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><isor:IsorButton ID="btnRemove" runat="server" /></ItemTemplate></asp:TemplateField></Columns></isor:GridViewExtended>
        <isor:IsorButton ID="btnRemovePartner" runat="server" Text="RemovePartner" CausesValidation="false" OnClick="btnRemovePartner_Click" />
        <kz:PopupWindow ID="popupWindowPartner" runat="server"><PopupContent><kz:KZ_Partner_Vyber ID="kz_partner_vyber" runat="server" OnVybratPartnery_Click="kz_partner_vyber_VybratPartnery_Click" /></PopupContent></kz:PopupWindow>
        <asp:Label ID="lblNazev" runat="server" Text="Nazev" />
        <asp:Label ID="lblCastka" runat="server" Text="Castka" />
        <asp:Label ID="lblMena" runat="server" Text="Mena" />
        <asp:Label ID="lblMaturita" runat="server" Text="Maturita" />
        <isor:ExtendedTextBox ID="tbNazev" runat="server" /><br />
        <isor:ExtendedTextBox ID="tbCastka" runat="server" /><br />
        <isor:ExtendedDropDownList ID="ddlMena" runat="server" /><br />
        <isor:ExtendedTextBox ID="tbMaturita" runat="server" /><br />
        <isor:IsorButton ID="btnSaveLimit" runat="server" Text="SaveLimit" CausesValidation="false" OnClick="btnSaveLimit_Click" />
    </asp:Panel>
    <asp:UpdateProgress ID="uprgLimit" runat="server"><ProgressTemplate>Čekejte, prosím...</ProgressTemplate></asp:UpdateProgress>
    <input type="button" id="Dummy_Button" runat="server" style="display:none" />
    <input type="button" id="Dummy_ButtonC" runat="server" style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="mpeLimit" runat="server" TargetControlID="Dummy_Button" PopupControlID="panLimit" />
    <asp:Panel ID="panOtazkyLimit" runat="server">
        <asp:UpdatePanel ID="upOtazkyLimit" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <isor:ControlModeOverrider ID="cmoOtazkyLimit" runat="server"></isor:ControlModeOverrider>
        <asp:Label ID="Label1" runat="server" Text="Label1" />
        <asp:ImageButton ID="ibCancel1" runat="server" ImageUrl="~/images/close.gif" CausesValidation="false" OnClick="ibCancel1_Click" />
        <asp:UpdatePanel ID="upInnerOtazky" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <kz:KZ_OtazkyLimit ID="otazkyLimit" runat="server" />
    </asp:Panel>
    <asp:UpdateProgress ID="uprgOtazkyLimit" runat="server"><ProgressTemplate>Čekejte, prosím...</ProgressTemplate></asp:UpdateProgress>
    <input type="button" id="Dummy_Button1" runat="server" style="display:none" />
    <input type="button" id="Dummy_ButtonC1" runat="server" style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="mpeOtazkyLimit" runat="server" TargetControlID="Dummy_Button1" PopupControlID="panOtazkyLimit" />
