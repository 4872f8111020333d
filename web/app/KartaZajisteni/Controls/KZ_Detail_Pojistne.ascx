<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Pojistne" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblDatumPrvniPlatby" runat="server" Text="Datum prvni platby" /> 
    <asp:Label ID="lblPlatnostSmlouvy" runat="server" Text="Platnost smlouvy" /> 
    <asp:Label ID="lblPeriodicita" runat="server" Text="Periodicita" /> 
    <kz:DatePickerAjax ID="dtDatumPrvniPlatby" runat="server" />
    <kz:DatePickerAjax ID="dtPlatnostSmlouvy" runat="server" />
    <isor:DropDownList ID="ddlPeriodicita" runat="server" /><br />
    <asp:Button ID="btnGeneratePlan" runat="server" Text="GeneratePlan" CausesValidation="false" OnClick="btnGeneratePlan_Click" />
    <asp:GridView ID="gvPojistne" runat="server" AutoGenerateColumns="false" OnRowCreated="gvPojistne_RowCreated" OnRowDataBound="gvPojistne_OnRowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:HiddenField ID="hdIdPojistne" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:HiddenField ID="hdIsDirty" runat="server" /></ItemTemplate></asp:TemplateField><asp:BoundField HeaderText="Splatnost" DataField="Vygenerovano" DataFormatString="{0:d}" /><asp:TemplateField HeaderText="Viděl jsem"><ItemTemplate><isor:DropDownList ID="ddlVidelJsem" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="Viděno"><ItemTemplate><kz:DatePickerAjax ID="dtVideno" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="Zaplaceno"><ItemTemplate><isor:DropDownList ID="ddlZaplaceno" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="Zkontrolováno"><ItemTemplate><kz:DatePickerAjax ID="dtZkontrolovano" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
