<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_IL_IssueDetailLogView" %>
<table class="form">
    <tr><td>Logged On</td><td><asp:Label ID="lblLogDate" runat="server" /></td></tr>
    <tr><td>Issue ID</td><td><asp:Label ID="lblID" runat="server" /></td></tr>
    <tr><td>Related To</td><td><asp:Label ID="lblSystemType" runat="server" /></td></tr>
    <tr><td>Database ID</td><td><asp:HyperLink ID="hlDatabaseDetail" runat="server" /></td></tr>
    <tr><td>DBMS</td><td><asp:Label ID="txtDBMS" runat="server" /></td></tr>
    <tr><td>Instance</td><td><asp:Label ID="txtInstanceName" runat="server" /></td></tr>
    <tr><td>Database Name</td><td><asp:Label ID="txtDatabaseName" runat="server" /></td></tr>
    <tr><td>Database Server</td><td><asp:Label ID="txtServerName" runat="server" /></td></tr>
    <tr><td>Application</td><td><asp:HyperLink ID="hlApplication" runat="server" /></td></tr>
    <tr><td>Server</td><td><asp:HyperLink ID="hlServer" runat="server" /></td></tr>
    <tr><td>Issue Title</td><td><asp:Label ID="txtIssueName" runat="server" /></td></tr>
    <tr><td>Issue Description</td><td><asp:Label ID="txtIssueDescription" runat="server" /></td></tr>
    <tr><td>Issue Category</td><td><asp:Label ID="lblIssueCategory" runat="server" /></td></tr>
    <tr><td>Severity</td><td><asp:Label ID="lblSeverity" runat="server" /></td></tr>
    <tr><td>Priority</td><td><asp:Label ID="lblPriority" runat="server" /></td></tr>
    <tr><td>Date Reported</td><td><asp:Label ID="txtDateReported" runat="server" /></td></tr>
    <tr><td>Reported By</td><td><asp:HyperLink ID="hlReport" runat="server" /></td></tr>
    <tr><td>Status</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
    <tr><td>Assigned To</td><td><asp:HyperLink ID="hlAssign" runat="server" /></td></tr>
    <tr><td>Target Date</td><td><asp:Label ID="lblTargetDate" runat="server" /></td></tr>
    <tr><td>Date Resolved</td><td><asp:Label ID="txtDateResolved" runat="server" /></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="txtNotes" runat="server" /></td></tr>
    <tr><td>Impact Assessment</td><td><asp:Label ID="txtImpactAssessment" runat="server" /></td></tr>
    <tr><td>Documents</td><td><asp:Label ID="lblIamges" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
