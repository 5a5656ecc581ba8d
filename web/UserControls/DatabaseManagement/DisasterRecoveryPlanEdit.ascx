<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DisasterRecoveryPlanEdit" %>
<table class="form">
    <tr><td>Database</td><td colspan="3"><a href="javascript:void(0)" onclick="SelectDatabase('<%= txtID.ClientID %>')">Select</a>
        ID <asp:TextBox ID="txtID" runat="server" Columns="4"></asp:TextBox> DBMS <asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox>
        Instance <asp:TextBox ID="txtInstanceName" runat="server"></asp:TextBox> Database <asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
        Server <asp:TextBox ID="txtServerName" runat="server"></asp:TextBox></td></tr>
    <tr><td>DR Category</td><td><asp:DropDownList ID="ddlDRCategory" runat="server"><asp:ListItem>Standby Database</asp:ListItem><asp:ListItem>Replication</asp:ListItem><asp:ListItem>Cluster Failover</asp:ListItem><asp:ListItem>Backup and Restore</asp:ListItem></asp:DropDownList></td>
        <td>DR SLA</td><td><asp:DropDownList ID="ddlDRSLA" runat="server"><asp:ListItem>1 Hour</asp:ListItem><asp:ListItem>4 Hours</asp:ListItem><asp:ListItem>1 Day</asp:ListItem><asp:ListItem>1 Week</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Data Tolerance</td><td><asp:DropDownList ID="ddlDataTolerance" runat="server"><asp:ListItem>No Data Loss</asp:ListItem><asp:ListItem>Minutes</asp:ListItem><asp:ListItem>Hours</asp:ListItem><asp:ListItem>Days</asp:ListItem></asp:DropDownList></td>
        <td>DR Source</td><td><asp:DropDownList ID="ddlDRSource" runat="server"><asp:ListItem>Backup</asp:ListItem><asp:ListItem>Standby</asp:ListItem><asp:ListItem>Replica</asp:ListItem><asp:ListItem>Snapshot</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>DR Location</td><td colspan="3"><asp:TextBox ID="txtDRLocation" runat="server"></asp:TextBox></td></tr>
    <tr id="rowTargetServer"><td>Target Server</td><td colspan="3"><asp:DropDownList ID="ddlTargetServerID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddServer" runat="server" Text="Add Server"></asp:HyperLink></td></tr>
    <tr><td>Database Tool</td><td><asp:DropDownList ID="ddlDatabaseToolID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddProduct1" runat="server" Text="Add Product"></asp:HyperLink></td>
        <td>OS Tool</td><td><asp:DropDownList ID="ddlOSToolID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddProduct2" runat="server" Text="Add Product"></asp:HyperLink></td></tr>
    <tr><td>Network Tool</td><td><asp:DropDownList ID="ddlNetworkToolID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddProduct3" runat="server" Text="Add Product"></asp:HyperLink></td>
        <td>Application Tool</td><td><asp:DropDownList ID="ddlApplicationToolID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddProduct4" runat="server" Text="Add Product"></asp:HyperLink></td></tr>
    <tr><td>Recovery Begin</td><td><rt:DateTextBox ID="dtbRecoveryBeginDate" runat="server"></rt:DateTextBox> <asp:TextBox ID="txtRecoveryBeginTime" runat="server" Columns="8"></asp:TextBox></td>
        <td>Recovery End</td><td><rt:DateTextBox ID="dtbRecoveryEndDate" runat="server"></rt:DateTextBox> <asp:TextBox ID="txtRecoveryEndTime" runat="server" Columns="8"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox>
        <asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false"></asp:HyperLink></td></tr>
</table>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
<input type="button" id="cmdReturn" runat="server" value="Return" />
<script type="text/javascript">
    // A backup-and-restore plan recovers in place, with no target server.
    function ChangeCategory(ddl) { document.getElementById('rowTargetServer').style.display = ddl.value == 'Backup and Restore' ? 'none' : ''; }
</script>
