<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_IL_IssueDetailsEdit" %>
<script type="text/javascript">
    // The database picker hands back: id, vendor, DBMS, instance, database, server.
    function SetReturnValue(v) {
        document.getElementById('<%= txtID.ClientID %>').value = v[0];
        document.getElementById('<%= txtDBMS.ClientID %>').value = v[1] + ' -> ' + v[2];
        document.getElementById('<%= txtInstanceName.ClientID %>').value = v[3];
        document.getElementById('<%= txtDatabaseName.ClientID %>').value = v[4];
        document.getElementById('<%= txtServerName.ClientID %>').value = v[5];
    }
</script>
<table class="form">
    <tr><td>Related To</td><td><asp:DropDownList ID="ddlSystemType" runat="server"><asp:ListItem>Database</asp:ListItem><asp:ListItem>Application</asp:ListItem><asp:ListItem>Server</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td></tr>
    <tr class="Database"><td>Database</td><td><asp:TextBox ID="txtID" runat="server" Width="40" />
        <a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailSelect', 800, 600)">Select</a>
        <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="txtID" ValidateEmptyText="true" ClientValidationFunction="CheckSystemType" ErrorMessage="Select a database." CssClass="error" Display="Dynamic" /></td></tr>
    <tr class="Database"><td>DBMS</td><td><asp:TextBox ID="txtDBMS" runat="server" /></td></tr>
    <tr class="Database"><td>Instance</td><td><asp:TextBox ID="txtInstanceName" runat="server" /></td></tr>
    <tr class="Database"><td>Database Name</td><td><asp:TextBox ID="txtDatabaseName" runat="server" /></td></tr>
    <tr class="Database"><td>Server</td><td><asp:TextBox ID="txtServerName" runat="server" /></td></tr>
    <tr class="Application"><td>Application</td><td><asp:DropDownList ID="ddlApplicationID" runat="server" /> <asp:HyperLink ID="hlAddApplication" runat="server" Text="Add" /></td></tr>
    <tr class="Server"><td>Server</td><td><asp:DropDownList ID="ddlServerID" runat="server" /> <asp:HyperLink ID="hlAddServer" runat="server" Text="Add" /></td></tr>
    <tr><td>Issue Title</td><td><asp:TextBox ID="txtIssueName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtIssueName" ErrorMessage="Required." CssClass="error" Display="Dynamic" /></td></tr>
    <tr><td>Issue Description</td><td><asp:TextBox ID="txtIssueDescription" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>Issue Category</td><td><asp:DropDownList ID="ddlIssueCategory" runat="server"><asp:ListItem>Performance</asp:ListItem><asp:ListItem>Availability</asp:ListItem><asp:ListItem>Security</asp:ListItem><asp:ListItem>Backup</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Severity</td><td><asp:DropDownList ID="ddlSeverity" runat="server"><asp:ListItem>Critical</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Date Reported</td><td><rt:DateTextBox ID="dtbDateReported" runat="server" /></td></tr>
    <tr><td>Reported By</td><td><asp:DropDownList ID="ddlReportedByID" runat="server" /></td></tr>
    <tr><td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server"><asp:ListItem>Open</asp:ListItem><asp:ListItem>In Progress</asp:ListItem><asp:ListItem>Resolved</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Assigned To</td><td><asp:DropDownList ID="ddlAssignedToID" runat="server" /></td></tr>
    <tr><td>Target Date</td><td><rt:DateTextBox ID="dtbTargetDate" runat="server" />
        <asp:CustomValidator ID="CustomValidator2" runat="server" ControlToValidate="dtbTargetDate" ClientValidationFunction="CheckDate" ErrorMessage="Use MM-dd-yyyy." CssClass="error" Display="Dynamic" /></td></tr>
    <tr><td>Date Resolved</td><td><rt:DateTextBox ID="dtbDateResolved" runat="server" />
        <asp:CustomValidator ID="CustomValidator3" runat="server" ControlToValidate="dtbDateResolved" ClientValidationFunction="CheckDate" ErrorMessage="Use MM-dd-yyyy." CssClass="error" Display="Dynamic" /></td></tr>
    <tr><td>Impact Assessment</td><td><asp:TextBox ID="txtImpactAssessment" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td></td><td><asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false" />
        <asp:HyperLink ID="hlLog" runat="server" Text="Change History" Visible="false" /></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
<script type="text/javascript">ChangeSystemType(document.getElementById('<%= ddlSystemType.ClientID %>'));</script>
