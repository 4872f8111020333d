<%@ WebService Language="C#" Class="ServicesStandIn.FileStoreService" %>
<%-- Stand-in for the bank's FileStore server: ServicesStandIn.FileStoreService over PostgreSQL. --%>
