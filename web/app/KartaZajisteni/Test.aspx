<%@ Page Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Test" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>ISOR - karta zajištění</title>
</head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="smPage" runat="server" />
    <asp:Button ID="Button1" runat="server" Text="Button1" CausesValidation="false" OnClick="Button1_Click" />
</form>
</body>
</html>
