<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Sparovani" %>
<%@ Register TagPrefix="kz" TagName="PopupControl" Src="~/app/KartaZajisteni/Controls/Obecne/PopupControl.ascx" %>
    <asp:Label ID="lblTitulek" runat="server" />
    <asp:PlaceHolder ID="phErrorList" runat="server"></asp:PlaceHolder>
    <isor:TextBox ID="tbErrorList" runat="server" />
    <asp:Label ID="lblRusenaKarta" runat="server" />
    <isor:TextBox ID="tbRusenaKarta" runat="server" />
    <asp:Button ID="btnRusenaKarta" runat="server" Text="RusenaKarta" CausesValidation="false" OnClick="btnRusenaKarta_Click" />
    <asp:Label ID="lblParovanaKarta" runat="server" />
    <isor:TextBox ID="tbParovanaKarta" runat="server" />
    <asp:Button ID="btnParovanaKarta" runat="server" Text="ParovanaKarta" CausesValidation="false" OnClick="btnParovanaKarta_Click" />
    <kz:PopupControl ID="pcSparovat" runat="server" ButtonText="Spárovat" Title="Spárovat karty?" OnShowButtonClick="pcSparovat_ShowClick"><PopupContent>
        <asp:Button ID="btnSparovatAno" runat="server" Text="Ano" CausesValidation="false" OnClick="btnSparovatAno_Click" />
    </PopupContent></kz:PopupControl>
    <kz:PopupControl ID="pcNelzeSparovat" runat="server" Title="Karty nelze spárovat"><PopupContent>
        <asp:Button ID="btnNelzeSparovatOk" runat="server" Text="OK" CausesValidation="false" OnClick="pcNelzeSparovatOk_Click" />
    </PopupContent></kz:PopupControl>
    <asp:Button ID="btnZpet" runat="server" Text="Zpět" CausesValidation="false" OnClick="btr_Zpet_Click" />
