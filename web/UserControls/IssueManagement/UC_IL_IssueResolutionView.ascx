<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_IL_IssueResolutionView" %>
<table class="form">
    <tr><td>Issue</td><td><asp:Label ID="lblIssueTitle" runat="server" /></td></tr>
    <tr><td>Summary</td><td><asp:Label ID="txtSummary" runat="server" /></td></tr>
    <tr><td>Description</td><td><asp:Label ID="txtDescription" runat="server" /></td></tr>
    <tr><td>Resolved By</td><td><asp:Label ID="lblResolvedBy" runat="server" /></td></tr>
    <tr><td>Date Resolved</td><td><asp:Label ID="txtDateResolved" runat="server" /></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="txtNotes" runat="server" /></td></tr>
    <tr><td>Documents</td><td><asp:Label ID="lblIamges" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
