<%@ Page Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_DetailPage" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail" Src="~/app/KartaZajisteni/Controls/KZ_Detail.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>ISOR - karta zajištění</title>
    <link id="Link1" runat="server" href="~/app/KartaZajisteni/Styles/kz.css" rel="stylesheet" type="text/css" />
</head>
<body>
<form id="form1" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ScriptManager_MainPage" runat="server" /><br />
    <kz:KZ_Detail ID="ucKZDetail" runat="server" />
</form>
</body>
</html>
