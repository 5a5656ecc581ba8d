<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_FollowUpActivitiesView" %>
<table class="form">
    <tr><td>ID</td><td><asp:Label ID="lblActivityID" runat="server" /></td></tr>
    <tr><td>Issue</td><td><asp:Label ID="lblIssueTitle" runat="server" /></td></tr>
    <tr><td>Activity Title</td><td><asp:Label ID="lblActivityTitle" runat="server" /></td></tr>
    <tr><td>Status</td><td><asp:Label ID="lblActivityStatus" runat="server" /></td></tr>
    <tr><td>Priority</td><td><asp:Label ID="lblPriority" runat="server" /></td></tr>
    <tr><td>Recurrence</td><td><asp:Label ID="lblRecurrence" runat="server" /></td></tr>
    <tr><td>Assigned By</td><td><asp:Label ID="lblAssignedBy" runat="server" /></td></tr>
    <tr><td>Assigned To</td><td><asp:Label ID="lblAssignedTo" runat="server" /></td></tr>
    <tr><td>Completed By</td><td><asp:Label ID="lblCompletedBy" runat="server" /></td></tr>
    <tr><td>Description</td><td><asp:Label ID="lblDescription" runat="server" /></td></tr>
    <tr><td>Planned Start</td><td><asp:Label ID="lblPlannedStartDate" runat="server" /></td></tr>
    <tr><td>Planned End</td><td><asp:Label ID="lblPlannedEndDate" runat="server" /></td></tr>
    <tr><td>Actual Start</td><td><asp:Label ID="lblActualStartDate" runat="server" /></td></tr>
    <tr><td>Actual End</td><td><asp:Label ID="lblActualEndDate" runat="server" /></td></tr>
    <tr><td>Alert</td><td><asp:Label ID="lblAlert" runat="server" /></td></tr>
    <tr><td>Alert Date</td><td><asp:Label ID="lblAlertDate" runat="server" /></td></tr>
    <tr><td>Notify To</td><td><asp:Label ID="lblNotifyTo" runat="server" /></td></tr>
    <tr><td>Alert Message</td><td><asp:Label ID="lblAlertMessage" runat="server" /></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="lblNotes" runat="server" /></td></tr>
    <tr><td>Documents</td><td><asp:Label ID="lblIamges" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
