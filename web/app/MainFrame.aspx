<%@ Page Language="C#" AutoEventWireup="true" Inherits="cz.belletix.isor.Frame.MainFrame" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>ISOR</title>
    <link href="../Styles/isor.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../Scripts/isor.js"></script>
</head>
<body>
    <form id="frmMain" runat="server">
        <asp:ScriptManager ID="smMain" runat="server" EnablePartialRendering="true" />
        <div class="frame-header">
            <span class="frame-title">ISOR</span>
            <asp:Label ID="lblUser" runat="server" CssClass="frame-user" />
        </div>
        <asp:Label ID="lblError" runat="server" CssClass="frame-error" Visible="false" />
        <div class="frame-content">
            <asp:PlaceHolder ID="phContent" runat="server" />
        </div>
        <asp:HiddenField ID="hfNoWait" runat="server" />
        <div id="frameNoWait" class="frame-nowait" style="display: none">Čekejte, prosím...</div>
    </form>
</body>
</html>
