<%@ Page Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Pages.KZ_Sparovani" %>
<%@ Register TagPrefix="kz" TagName="KZ_Sparovani" Src="~/app/KartaZajisteni/KZ_Sparovani.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>ISOR - karta zajištění</title>
</head>
<body>
<form id="form1" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ScriptManager_MainPage" runat="server" /><br />
    <kz:KZ_Sparovani ID="kz_sparovani" runat="server" />
</form>
</body>
</html>
