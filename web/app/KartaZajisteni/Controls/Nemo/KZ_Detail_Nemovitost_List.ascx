<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.Nemo.KZ_Detail_Nemovitost_List" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Nemovitost_LVpopup" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Nemovitost_LVpopup.ascx" %>
    <isor:Styles ID="Styles" runat="server" />
    <asp:UpdatePanel ID="upNemList" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Repeater ID="repNemList" runat="server" OnItemDataBound="repNemList_ItemDataBound"><ItemTemplate>
        <div class="kz-lv">
            <asp:Label ID="lblKatastr" runat="server" /> <asp:Label ID="lblObec" runat="server" /> <asp:Label ID="lblLv" runat="server" />
            <asp:LinkButton ID="btnLv" runat="server" CausesValidation="false" OnClick="btnLv_Click" />
            <asp:ImageButton ID="btnDelete" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
            <asp:GridView ID="gvDetails" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="gvDetails_RowDataBound" OnRowCancelingEdit="gvDetails_RowCancelingEdit" OnRowEditing="gvDetails_RowEditing" OnRowUpdating="gvDetails_RowUpdating" OnRowDeleting="gvDetails_RowDeleting" OnRowCommand="gvDetails_RowCommand"><Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:Label ID="lblTyp" runat="server" /> <asp:Label ID="lblEvidence" runat="server" /> <asp:Label ID="lblCast" runat="server" /> <asp:Label ID="lblParcela" runat="server" /> <asp:Label ID="lblJednotka" runat="server" /> <asp:Label ID="lblPopisne" runat="server" /> <asp:Label ID="lblPravo" runat="server" /> <asp:Label ID="lblCheck" runat="server" /></ItemTemplate>
                    <EditItemTemplate><isor:ExtendedDropDownList ID="ddlTyp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTyp_SelectedIndexChanged" /> <isor:ExtendedDropDownList ID="ddlEvidence" runat="server" /> <isor:ExtendedDropDownList ID="ddlCast" runat="server" /> <isor:ExtendedTextBox ID="tbParcela" runat="server" /> <isor:ExtendedTextBox ID="tbJednotka" runat="server" /> <isor:ExtendedTextBox ID="tbPopisne" runat="server" /> <isor:ExtendedDatePicker ID="dpPravo" runat="server" /></EditItemTemplate>
                    <FooterTemplate><isor:ExtendedDropDownList ID="ddlTyp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTyp_SelectedIndexChanged" /> <isor:ExtendedDropDownList ID="ddlEvidence" runat="server" /> <isor:ExtendedDropDownList ID="ddlCast" runat="server" /> <isor:ExtendedTextBox ID="tbParcela" runat="server" /> <isor:ExtendedTextBox ID="tbJednotka" runat="server" /> <isor:ExtendedTextBox ID="tbPopisne" runat="server" /> <isor:ExtendedDatePicker ID="dpPravo" runat="server" /></FooterTemplate>
                </asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate><asp:ImageButton ID="ibEdit" runat="server" CommandName="Edit" ImageUrl="~/images/i_help.gif" CausesValidation="false" /> <asp:ImageButton ID="ibDelete" runat="server" CommandName="Delete" ImageUrl="~/images/del_small.gif" CausesValidation="false" /></ItemTemplate>
                    <EditItemTemplate><asp:LinkButton ID="lbUpdate" runat="server" CommandName="Update" Text="Uložit" CausesValidation="false" /> <asp:LinkButton ID="lbCancel" runat="server" CommandName="Cancel" Text="Zrušit" CausesValidation="false" /></EditItemTemplate>
                    <FooterTemplate><asp:LinkButton ID="lbInsert" runat="server" CommandName="Insert" Text="Přidat" CausesValidation="false" /></FooterTemplate>
                </asp:TemplateField>
            </Columns></asp:GridView>
        </div>
    </ItemTemplate></asp:Repeater>
    <asp:Label ID="lInvaalidParcels" runat="server" />
    <asp:Button ID="btnAddLv" runat="server" Text="AddLv" CausesValidation="false" OnClick="btnAddLv_Click" />
    <asp:Button ID="btnCheckCadastre" runat="server" Text="CheckCadastre" CausesValidation="false" OnClick="btnCheckCadastre_Click" />
    <isor:ExtendedDatePicker ID="dpFake" runat="server" />

    <kz:KZ_Detail_Nemovitost_LVpopup ID="KZ_LV_popup" runat="server" OnNemovitostDetail_Save_Click="KZ_LV_popup_NemovitostDetail_Save_Click" />
