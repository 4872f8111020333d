<%@ WebService Language="C#" Class="ServicesStandIn.DmsService" %>
<%-- Stand-in for the bank's DMS (document management) server: ServicesStandIn.DmsService over PostgreSQL. --%>
