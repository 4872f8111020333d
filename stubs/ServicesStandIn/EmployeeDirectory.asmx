<%@ WebService Language="C#" Class="ServicesStandIn.EmployeeDirectoryService" %>
<%-- Stand-in for the bank's employee directory: ServicesStandIn.EmployeeDirectoryService over PostgreSQL. --%>
