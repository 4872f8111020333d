<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Hlavicka" %>
    <asp:Label ID="lblNazev" runat="server" Text="Nazev" />
    <asp:Label ID="lblKodZajisteni" runat="server" Text="Kod zajisteni" />
    <asp:Label ID="lblVerze" runat="server" Text="Verze" />
    <asp:Label ID="lblIDKZ" runat="server" Text="Idkz" />
    <asp:Label ID="lblSemafor" runat="server" Text="Semafor" />
    <asp:Label ID="lblZamceno" runat="server" Text="Zamceno" />
    <isor:TextBox ID="txtNazev" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvNazev" runat="server" ControlToValidate="txtNazev" ErrorMessage="*" Display="Dynamic" />
    <isor:TextBox ID="txtKodZajisteni" runat="server" /><br />
    <isor:TextBox ID="txtVerze" runat="server" /><br />
    <isor:TextBox ID="txtIDKZ" runat="server" /><br />
    <asp:Image ID="imgZelena" runat="server" ImageUrl="~/images/i_help.gif" />
    <asp:Image ID="imgCervena" runat="server" ImageUrl="~/images/i_help.gif" />
    <isor:TextBox ID="tbZamceno" runat="server" /><br />
    <asp:Label ID="lblSkupinaZajisteni" runat="server" Text="Skupina zajisteni" />
    <asp:Label ID="lblStav" runat="server" Text="Stav" />
    <asp:Label ID="lblEditovano" runat="server" Text="Editovano" />
    <asp:Label ID="lblEditor" runat="server" Text="Editor" />
    <isor:DropDownList ID="ddlSkupinaZajisteni" runat="server" OnSelectedIndexChanged="ddlSkupinaZajisteni_SelectedIndexChanged" AutoPostBack="true" /><br />
    <asp:RequiredFieldValidator ID="rfvSkupinaZajisteni" runat="server" ControlToValidate="ddlSkupinaZajisteni" ErrorMessage="*" Display="Dynamic" />
    <isor:TextBox ID="txtStav" runat="server" /><br />
    <isor:TextBox ID="txtEditovano" runat="server" /><br />
    <isor:TextBox ID="txtEditor" runat="server" /><br />
    <asp:Label ID="lblTypZajisteni" runat="server" Text="Typ zajisteni" />
    <asp:Label ID="lblUznatelnostBaselII" runat="server" Text="Uznatelnost basel ii" />
    <asp:Label ID="lblDiskont" runat="server" Text="Diskont" />
    <asp:Label ID="lblSparovanaS" runat="server" Text="Sparovana s" />
    <isor:DropDownList ID="ddlTypZajisteni" runat="server" OnSelectedIndexChanged="ddlTypZajisteni_SelectedIndexChanged" AutoPostBack="true" /><br />
    <asp:RequiredFieldValidator ID="rfvTypZajisteni" runat="server" ControlToValidate="ddlTypZajisteni" ErrorMessage="*" Display="Dynamic" />
    <isor:DropDownList ID="ddlUznatelnostBaselII" runat="server" /><br />
    <isor:DropDownList ID="ddlStatusZajisteni" runat="server" /><br />
    <isor:ExtendedTextBox ID="tbDiskont" runat="server" /><br />
    <asp:Label ID="lblWorkout" runat="server" Text="Workout" />
    <asp:LinkButton ID="lbSparovanaS" runat="server" Text="lbSparovanaS" CausesValidation="false" OnCommand="lbSparovanaS_Command" />
    <asp:Label ID="lblDrawingLimit" runat="server" Text="Drawing limit" />
    <isor:DropDownList ID="ddlDrawingLimit" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvDrawingLimit" runat="server" ControlToValidate="ddlDrawingLimit" ErrorMessage="*" Display="Dynamic" />
    <asp:Label ID="lblPopis" runat="server" Text="Popis" />
    <isor:TextBox ID="txtPopis" runat="server" /><br />
    <asp:Panel ID="pnlNahradila" runat="server">
        <asp:Label ID="lblNahradila" runat="server" Text="Nahradila" />
    </asp:Panel>
