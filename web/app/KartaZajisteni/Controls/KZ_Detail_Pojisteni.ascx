<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Pojisteni" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblPojistenyNazevPrijmeni" runat="server" Text="Pojisteny nazev prijmeni" /> 
    <asp:Label ID="lblPojistenyIcRc" runat="server" Text="Pojisteny ic rc" /> 
    <isor:TextBox ID="txtPojistenyNazevPrijmeni" runat="server" /><br />
    <isor:TextBox ID="txtPojistenyIcRc" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvPojistenyNazevPrijmeni" runat="server" ControlToValidate="txtPojistenyNazevPrijmeni" ErrorMessage="*" Display="Dynamic" />
    <kz:PopupWindow ID="btnVyhledatPojisteneho" runat="server" OnCancel_Click="OnCancel_Click"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="VyberPartnera_Done" /></PopupContent></kz:PopupWindow>
    <asp:Label ID="lblNazevPojistovny" runat="server" Text="Nazev pojistovny" /> 
    <asp:Label ID="lblTypPojisteni" runat="server" Text="Typ pojisteni" /> 
    <isor:DropDownList ID="dllNazevPojistovny" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvNazevPojistovny" runat="server" ControlToValidate="dllNazevPojistovny" ErrorMessage="*" Display="Dynamic" />
    <isor:TextBox ID="txtTypPojisteni" runat="server" /><br />
    <asp:Label ID="lblCisloPojistneSmlouvy" runat="server" Text="Cislo pojistne smlouvy" /> 
    <asp:Label ID="lblCastkaPojisteni" runat="server" Text="Castka pojisteni" /> 
    <asp:Label ID="lblMenaPojisteni" runat="server" Text="Mena pojisteni" /> 
    <isor:ExtendedTextBox ID="txtCisloPojistneSmlouvy" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvCisloPojistneSmlouvy" runat="server" ControlToValidate="txtCisloPojistneSmlouvy" ErrorMessage="*" Display="Dynamic" />
    <isor:ExtendedTextBox ID="txtCastkaPojisteni" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvCastkaPojistneSmlouvy" runat="server" ControlToValidate="txtCastkaPojisteni" ErrorMessage="*" Display="Dynamic" />
    <isor:DropDownList ID="ddlMenaPojisteni" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvMenaPojisteni" runat="server" ControlToValidate="ddlMenaPojisteni" ErrorMessage="*" Display="Dynamic" />
    <asp:Label ID="lblPopisObjektuPojisteni" runat="server" Text="Popis objektu pojisteni" /> 
    <isor:TextBox ID="txtPopisObjektuPojisteni" runat="server" /><br />
    <asp:Label ID="lblApprovedLimitPcnt" runat="server" Text="Approved limit pcnt" /> 
    <isor:TextBox ID="tbApprovedLimitPcnt" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <kz:DatePickerAjax ID="dtDatumUzavreniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtDatumUkonceniZarucniSmlouvy" runat="server" />
    <isor:TextBox ID="txtPojistenyId" runat="server" /><br />
