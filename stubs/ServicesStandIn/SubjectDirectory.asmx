<%@ WebService Language="C#" Class="ServicesStandIn.SubjectDirectoryService" %>
<%-- Stand-in for the bank's SubjectDirectory server (partner register): ServicesStandIn.SubjectDirectoryService over PostgreSQL. --%>
