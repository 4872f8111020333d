<%@ Page Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Filtr" %>
<%@ Register TagPrefix="kz" TagName="KZ_Filtr" Src="~/app/KartaZajisteni/KZ_Filtr.ascx" %>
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
    <kz:KZ_Filtr ID="ucKZFiltr" runat="server" />
</form>
</body>
</html>
