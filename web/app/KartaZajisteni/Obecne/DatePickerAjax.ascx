<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax" %>
<isor:TextBox ID="dtp" runat="server" Width="80px" />
<asp:ImageButton ID="img" runat="server" ImageUrl="~/images/calendar_active.gif" CausesValidation="false" OnClientClick="return false;" />
<ajaxToolkit:CalendarExtender ID="cex" runat="server" TargetControlID="dtp" PopupButtonID="img" Format="d.M.yyyy" />
