<%@ WebService Language="C#" Class="ServicesStandIn.SubjectGroupService" %>
<%-- Stand-in for the bank's SubjectGroup server (client groups): ServicesStandIn.SubjectGroupService over PostgreSQL. --%>
