<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_MyDatabaseByCategory" %>
<%@ Register TagPrefix="rsweb" Namespace="Microsoft.Reporting.WebForms" Assembly="Raltatix.Web" %>
<rsweb:ReportViewer ID="MyDatabase" runat="server"></rsweb:ReportViewer>
