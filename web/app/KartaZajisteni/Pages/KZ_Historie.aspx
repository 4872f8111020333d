<%@ Page Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Pages.KZ_Historie" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>ISOR - karta zajištění</title>
</head>
<body>
<form id="form1" runat="server">
    <kz:KZ_H_Detail ID="kz_historie" runat="server" />
</form>
</body>
</html>
