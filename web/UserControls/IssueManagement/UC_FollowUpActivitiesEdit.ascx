<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_FollowUpActivitiesEdit" %>
<script type="text/javascript">
    // The issue picker hands back: id, title; the user picker: id, first name, last name, ..., e-mail.
    function SetReturnValue(v) {
        if (v.length == 3) {
            document.getElementById('<%= hidIssueDetailID.ClientID %>').value = v[0];
            document.getElementById('<%= txtIssueName.ClientID %>').value = v[1];
        } else {
            document.getElementById('<%= txtNotifyTo.ClientID %>').value = v[v.length - 1];
        }
    }
</script>
<asp:HiddenField ID="hidIssueDetailID" runat="server" />
<table class="form">
    <tr><td>Issue</td><td><asp:TextBox ID="txtIssueName" runat="server" />
        <a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=IssueManagement/UC_IL_IssueDetailsSelect', 800, 600)">Select</a></td></tr>
    <tr><td>Activity Title</td><td><asp:TextBox ID="txtActivityTitle" runat="server" />
        <asp:RequiredFieldValidator ID="rfvActivityTitle" runat="server" ControlToValidate="txtActivityTitle" ErrorMessage="Required." CssClass="error" Display="Dynamic" /></td></tr>
    <tr><td>Status</td><td><asp:DropDownList ID="ddlActivityStatus" runat="server"><asp:ListItem>Not Started</asp:ListItem><asp:ListItem>In Progress</asp:ListItem><asp:ListItem>Complete</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Recurrence</td><td><asp:DropDownList ID="ddlRecurrence" runat="server"><asp:ListItem>None</asp:ListItem><asp:ListItem>Daily</asp:ListItem><asp:ListItem>Weekly</asp:ListItem><asp:ListItem>Monthly</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Assigned To</td><td><asp:DropDownList ID="ddlAssignedTo" runat="server" /></td></tr>
    <tr><td>Completed By</td><td><asp:DropDownList ID="ddlCompletedBy" runat="server" /></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>Planned Start</td><td><rt:DateTextBox ID="dtbPlannedStartDate" runat="server" /></td></tr>
    <tr><td>Planned End</td><td><rt:DateTextBox ID="dtbPlannedEndDate" runat="server" /></td></tr>
    <tr><td>Actual Start</td><td><rt:DateTextBox ID="dtbActualStartDate" runat="server" /></td></tr>
    <tr><td>Actual End</td><td><rt:DateTextBox ID="dtbActualEndDate" runat="server" /></td></tr>
    <tr><td>Alert</td><td><asp:DropDownList ID="ddlAlert" runat="server"><asp:ListItem Value="1">Yes</asp:ListItem><asp:ListItem Value="0" Selected="True">No</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Alert Date</td><td><rt:DateTextBox ID="dtbAlertDate" runat="server" /></td></tr>
    <tr><td>Notify To</td><td><asp:TextBox ID="txtNotifyTo" runat="server" />
        <a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=Common/SearchUserByPage&amp;selecttype=true', 800, 600)">Select</a></td></tr>
    <tr><td>Alert Message</td><td><asp:TextBox ID="txtAlertMessage" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="tbNotes" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td></td><td><asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false" /></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
