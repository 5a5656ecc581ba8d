<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DatabaseDetailEdit" %>
<table class="form">
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlDBVendor" runat="server"></asp:DropDownList></td>
        <td>DBMS</td><td><asp:DropDownList ID="ddlDBMSTypeID" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Instance Name</td><td><asp:TextBox ID="txtInstanceName" runat="server"></asp:TextBox></td>
        <td>Database Name</td><td><asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Server</td><td><asp:DropDownList ID="ddlServerNameID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddServer" runat="server" Text="Add Server"></asp:HyperLink></td>
        <td>Cluster</td><td><asp:DropDownList ID="ddlCluster" runat="server"><asp:ListItem>Y</asp:ListItem><asp:ListItem Selected="True">N</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Instance Role</td><td><asp:DropDownList ID="ddlInstanceRole" runat="server"><asp:ListItem>Standalone</asp:ListItem><asp:ListItem>Active</asp:ListItem><asp:ListItem>Passive</asp:ListItem></asp:DropDownList></td>
        <td>Instance Size</td><td><asp:TextBox ID="txtInstanceSize" runat="server"></asp:TextBox></td></tr>
    <tr><td>Database Role</td><td><asp:DropDownList ID="ddlDatabaseRole" runat="server"><asp:ListItem>Primary</asp:ListItem><asp:ListItem>Standby</asp:ListItem><asp:ListItem>Replica</asp:ListItem></asp:DropDownList></td>
        <td>Archive Log Mode</td><td><asp:DropDownList ID="ddlArchiveLogMode" runat="server"><asp:ListItem>Y</asp:ListItem><asp:ListItem Selected="True">N</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Database Size</td><td><asp:TextBox ID="txtDatabaseSize" runat="server"></asp:TextBox></td>
        <td>Version</td><td><asp:TextBox ID="txtDatabaseVersion" runat="server"></asp:TextBox></td></tr>
    <tr><td>Edition</td><td><asp:TextBox ID="txtDatabaseEdition" runat="server"></asp:TextBox></td>
        <td>Patch Level</td><td><asp:TextBox ID="txtPatchLevel" runat="server"></asp:TextBox></td></tr>
    <tr><td>Patched On</td><td><rt:DateTextBox ID="dtbPatchedOn" runat="server"></rt:DateTextBox></td>
        <td>Type</td><td><asp:DropDownList ID="ddlDatabaseType" runat="server"><asp:ListItem>OLTP</asp:ListItem><asp:ListItem>Data Warehouse</asp:ListItem><asp:ListItem>Mixed</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Category</td><td><asp:DropDownList ID="ddlDatabaseCategory" runat="server"><asp:ListItem>Backup</asp:ListItem><asp:ListItem>Certification</asp:ListItem><asp:ListItem>Compliance</asp:ListItem><asp:ListItem>Demonstration</asp:ListItem><asp:ListItem>Development</asp:ListItem><asp:ListItem>Peer</asp:ListItem><asp:ListItem Selected="True">Production</asp:ListItem><asp:ListItem>QA</asp:ListItem><asp:ListItem>Reporting</asp:ListItem><asp:ListItem>Test</asp:ListItem><asp:ListItem>Training</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem>Mission Critical</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Production Database</td><td colspan="3"><a href="javascript:void(0)" onclick="SelectDatabase('<%= txtPID.ClientID %>', 'Production')">Select</a>
        ID <asp:TextBox ID="txtPID" runat="server" Columns="4"></asp:TextBox> DBMS <asp:TextBox ID="txtPDBMS" runat="server"></asp:TextBox>
        Instance <asp:TextBox ID="txtPInstanceName" runat="server"></asp:TextBox> Database <asp:TextBox ID="txtPDatabaseName" runat="server"></asp:TextBox>
        Server <asp:TextBox ID="txtPServerName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Commissioned On</td><td><rt:DateTextBox ID="dtbCommissionedOn" runat="server"></rt:DateTextBox></td>
        <td>Decommissioned On</td><td><rt:DateTextBox ID="dtbDecommissionedOn" runat="server"></rt:DateTextBox></td></tr>
    <tr><td>DBA Group</td><td><asp:TextBox ID="txtDBAGroupName" runat="server"></asp:TextBox></td>
        <td>DBA Group Location</td><td><asp:TextBox ID="txtDBAGroupLocation" runat="server"></asp:TextBox></td></tr>
    <tr><td>IT Owner</td><td><asp:DropDownList ID="ddlITOwnerID" runat="server"></asp:DropDownList></td>
        <td>Primary DBA</td><td><asp:DropDownList ID="ddlPrimaryDBAID" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Secondary DBA</td><td><asp:DropDownList ID="ddlSecondaryDBAID" runat="server"></asp:DropDownList></td>
        <td>Tertiary DBA</td><td><asp:DropDownList ID="ddlTertiaryDBAID" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server"><asp:ListItem>Active</asp:ListItem><asp:ListItem>Inactive</asp:ListItem><asp:ListItem>Dropped</asp:ListItem><asp:ListItem>Decommissioned</asp:ListItem><asp:ListItem>Archived</asp:ListItem></asp:DropDownList></td>
        <td></td><td><asp:HyperLink ID="hlApplication" runat="server" Text="Applications" Visible="false"></asp:HyperLink>
        <asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false"></asp:HyperLink></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox></td></tr>
</table>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
<input type="button" id="cmdReturn" runat="server" value="Return" />
<script type="text/javascript">
    function ById(id) { return document.getElementById(id); }
    function ChangeDBVendor() { ById('<%= ddlDBMSTypeID.ClientID %>').value = ById('<%= ddlDBVendor.ClientID %>').value; }
    function ChangeDBMS() { ById('<%= ddlDBVendor.ClientID %>').value = ById('<%= ddlDBMSTypeID.ClientID %>').value; }
    function ChangeCluster(ddl) { if (ddl.value == 'N') ById('<%= ddlInstanceRole.ClientID %>').value = 'Standalone'; }
    // A production database has no production database of its own.
    function ChangeCategory() {
        if (ById('<%= ddlDatabaseCategory.ClientID %>').value != 'Production') return;
        var p = '<%= txtPID.ClientID %>'.replace(/ID$/, ''), n = ['ID', 'DBMS', 'InstanceName', 'DatabaseName', 'ServerName'];
        for (var i = 0; i < n.length; i++) ById(p + n[i]).value = '';
    }
    function ChangeStatus() { DecommissionToday('<%= ddlStatus.ClientID %>', '<%= dtbDecommissionedOn.ClientID %>'); }
    ChangeDBMS();
</script>
