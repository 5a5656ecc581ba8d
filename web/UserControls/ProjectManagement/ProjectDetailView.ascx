<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ProjectManagement_ProjectDetailView" %>
<table class="form">
    <tr><td>Project ID</td><td><asp:Label ID="lblID" runat="server" /></td></tr>
    <tr><td>Related To</td><td><asp:Label ID="lblSystemType" runat="server" /></td></tr>
    <tr><td>Database ID</td><td><asp:HyperLink ID="hlDatabaseDetail" runat="server" /></td></tr>
    <tr><td>DBMS</td><td><asp:Label ID="txtDBMS" runat="server" /></td></tr>
    <tr><td>Instance</td><td><asp:Label ID="txtInstanceName" runat="server" /></td></tr>
    <tr><td>Database Name</td><td><asp:Label ID="txtDatabaseName" runat="server" /></td></tr>
    <tr><td>Database Server</td><td><asp:Label ID="txtServerName" runat="server" /></td></tr>
    <tr><td>Application</td><td><asp:HyperLink ID="hlApplication" runat="server" /></td></tr>
    <tr><td>Server</td><td><asp:HyperLink ID="hlServer" runat="server" /></td></tr>
    <tr><td>Project Name</td><td><asp:Label ID="txtProjectName" runat="server" /></td></tr>
    <tr><td>Description</td><td><asp:Label ID="txtDescription" runat="server" /></td></tr>
    <tr><td>Category</td><td><asp:Label ID="lblCategory" runat="server" /></td></tr>
    <tr><td>Priority</td><td><asp:Label ID="lblPriority" runat="server" /></td></tr>
    <tr><td>Project Owner</td><td><asp:Label ID="lblProjectOwnerID" runat="server" /></td></tr>
    <tr><td>Status</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
    <tr><td>Planned Start</td><td><asp:Label ID="lblPlannedStartDate" runat="server" /></td></tr>
    <tr><td>Planned Finish</td><td><asp:Label ID="lblPlannedFinishDate" runat="server" /></td></tr>
    <tr><td>Actual Start</td><td><asp:Label ID="lblActualStartDate" runat="server" /></td></tr>
    <tr><td>Actual Finish</td><td><asp:Label ID="lblActualFinishDate" runat="server" /></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="txtNotes" runat="server" /></td></tr>
    <tr><td>Documents</td><td><asp:Label ID="lblIamges" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
