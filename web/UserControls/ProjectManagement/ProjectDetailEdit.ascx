<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ProjectManagement_ProjectDetailEdit" %>
<script type="text/javascript">
    // The database picker hands back: id, vendor, DBMS, instance, database, server.
    function SetReturnValue(v) {
        document.getElementById('<%= txtID.ClientID %>').value = v[0];
        document.getElementById('<%= txtDBMS.ClientID %>').value = v[1] + ' -> ' + v[2];
        document.getElementById('<%= txtInstanceName.ClientID %>').value = v[3];
        document.getElementById('<%= txtDatabaseName.ClientID %>').value = v[4];
        document.getElementById('<%= txtServerName.ClientID %>').value = v[5];
    }
    // The status needs nothing more on the client.
    function ChangeStatus() { }
</script>
<table class="form">
    <tr><td>Related To</td><td><asp:DropDownList ID="ddlSystemType" runat="server"><asp:ListItem>Database</asp:ListItem><asp:ListItem>Application</asp:ListItem><asp:ListItem>Server</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td></tr>
    <tr class="Database"><td>Database</td><td><asp:TextBox ID="txtID" runat="server" Width="40" />
        <a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailSelect', 800, 600)">Select</a></td></tr>
    <tr class="Database"><td>DBMS</td><td><asp:TextBox ID="txtDBMS" runat="server" /></td></tr>
    <tr class="Database"><td>Instance</td><td><asp:TextBox ID="txtInstanceName" runat="server" /></td></tr>
    <tr class="Database"><td>Database Name</td><td><asp:TextBox ID="txtDatabaseName" runat="server" /></td></tr>
    <tr class="Database"><td>Server</td><td><asp:TextBox ID="txtServerName" runat="server" /></td></tr>
    <tr class="Application"><td>Application</td><td><asp:DropDownList ID="ddlApplicationID" runat="server" /> <asp:HyperLink ID="hlAddApplication" runat="server" Text="Add" /></td></tr>
    <tr class="Server"><td>Server</td><td><asp:DropDownList ID="ddlServerID" runat="server" /> <asp:HyperLink ID="hlAddServer" runat="server" Text="Add" /></td></tr>
    <tr><td>Project Name</td><td><asp:TextBox ID="txtProjectName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvProjectName" runat="server" ControlToValidate="txtProjectName" ErrorMessage="Required." CssClass="error" Display="Dynamic" /></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>Category</td><td><asp:DropDownList ID="ddlCategory" runat="server"><asp:ListItem>Upgrade</asp:ListItem><asp:ListItem>Migration</asp:ListItem><asp:ListItem>Installation</asp:ListItem><asp:ListItem>Maintenance</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Project Owner</td><td><asp:DropDownList ID="ddlProjectOwnerID" runat="server" /></td></tr>
    <tr><td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server"><asp:ListItem>Planned</asp:ListItem><asp:ListItem>Active</asp:ListItem><asp:ListItem>On Hold</asp:ListItem><asp:ListItem>Complete</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Planned Start</td><td><rt:DateTextBox ID="dtbPlannedStartDate" runat="server" /></td></tr>
    <tr><td>Planned Finish</td><td><rt:DateTextBox ID="dtbPlannedFinishDate" runat="server" /></td></tr>
    <tr><td>Actual Start</td><td><rt:DateTextBox ID="dtbActualStartDate" runat="server" /></td></tr>
    <tr><td>Actual Finish</td><td><rt:DateTextBox ID="dtbActualFinishDate" runat="server" /></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td></td><td><asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false" /></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
<script type="text/javascript">ChangeSystemType(document.getElementById('<%= ddlSystemType.ClientID %>'));</script>
