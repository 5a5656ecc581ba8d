<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ProjectManagement_ProjectActivitiesEdit" %>
<script type="text/javascript">
    // The project picker hands back: id, name; the user picker: id, first name, last name, ..., e-mail.
    function SetReturnValue(v) {
        if (v.length == 2) {
            document.getElementById('<%= hidProjectDetailID.ClientID %>').value = v[0];
            document.getElementById('<%= txtProjectName.ClientID %>').value = v[1];
        } else {
            document.getElementById('<%= txtNotifyTo.ClientID %>').value = v[v.length - 1];
        }
    }
</script>
<asp:HiddenField ID="hidProjectDetailID" runat="server" />
<table class="form">
    <tr><td>Project</td><td><asp:TextBox ID="txtProjectName" runat="server" />
        <a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=ProjectManagement/ProjectDetailSelect', 800, 600)">Select</a></td></tr>
    <tr><td>Task Name</td><td><asp:TextBox ID="txtTaskName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvTaskName" runat="server" ControlToValidate="txtTaskName" ErrorMessage="Required." CssClass="error" Display="Dynamic" /></td></tr>
    <tr><td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Assigned To</td><td><asp:DropDownList ID="ddlAssignedTo" runat="server" /></td></tr>
    <tr><td>Progress (%)</td><td><asp:TextBox ID="txtProgress" runat="server" /></td></tr>
    <tr><td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server"><asp:ListItem>Not Started</asp:ListItem><asp:ListItem>In Progress</asp:ListItem><asp:ListItem>Complete</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Target Start</td><td><rt:DateTextBox ID="dtbTargetStartDate" runat="server" /></td></tr>
    <tr><td>Target End</td><td><rt:DateTextBox ID="dtbTargetEndDate" runat="server" /></td></tr>
    <tr><td>Actual Start</td><td><rt:DateTextBox ID="dtbActualStartDate" runat="server" /></td></tr>
    <tr><td>Actual End</td><td><rt:DateTextBox ID="dtbActualEndDate" runat="server" /></td></tr>
    <tr><td>Alert</td><td><asp:DropDownList ID="ddlAlert" runat="server"><asp:ListItem Value="1">Yes</asp:ListItem><asp:ListItem Value="0" Selected="True">No</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Alert Date</td><td><rt:DateTextBox ID="dtbAlertDate" runat="server" /></td></tr>
    <tr><td>Notify To</td><td><asp:TextBox ID="txtNotifyTo" runat="server" />
        <a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=Common/SearchUserByPage&amp;selecttype=true', 800, 600)">Select</a></td></tr>
    <tr><td>Alert Message</td><td><asp:TextBox ID="txtAlertMessage" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td></td><td><asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false" /></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
