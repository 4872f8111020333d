<%@ Page Language="C#" %>
<% Response.Redirect(cz.belletix.isor.Frame.MainFrame.GetDefaultSubsystemUrl(2), false); %>
