<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_Servers_UC_OSServerEdit" %>
<script type="text/javascript">
function SelectUnit() { OpenUrl('Content.aspx?Page=APP_Database_Server/UC_BusinessUnitSelect', 800, 600); }
function SetReturnValue(v) {
    var ids = ['<%= txtBusinessUnitID.ClientID %>', '<%= txtDivision.ClientID %>', '<%= txtDepartment.ClientID %>', '<%= txtGroup.ClientID %>'];
    for (var i = 0; i < ids.length; i++) document.getElementById(ids[i]).value = v[i];
}
function ChangeStatus() { DecommissionToday('<%= ddlStatus.ClientID %>', '<%= dtbDecommissionedOn.ClientID %>'); }
</script>
<table class="form">
    <tr><td>Server Name</td><td><asp:TextBox ID="txtServerName" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtServerName" ErrorMessage="*" /></td>
        <td>Alias</td><td><asp:TextBox ID="txtAlias" runat="server"></asp:TextBox></td></tr>
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendorID" runat="server"></asp:DropDownList></td>
        <td>IP Address</td><td><asp:TextBox ID="txtIPAddress" runat="server"></asp:TextBox></td></tr>
    <tr><td>OS</td><td><asp:TextBox ID="txtOS" runat="server"></asp:TextBox></td>
        <td>OS Version</td><td><asp:TextBox ID="txtOSVersion" runat="server"></asp:TextBox></td></tr>
    <tr><td>OS Patch Level</td><td><asp:TextBox ID="txtOSPatchLevel" runat="server"></asp:TextBox></td>
        <td>Service Pack</td><td><asp:TextBox ID="txtServicePack" runat="server"></asp:TextBox></td></tr>
    <tr><td>Patched On</td><td><rt:DateTextBox ID="dtbPatchedOn" runat="server" /></td>
        <td>Server Architecture</td><td><asp:DropDownList ID="ddlServerArchitecture" runat="server">
        <asp:ListItem>32-bit</asp:ListItem><asp:ListItem>64-bit</asp:ListItem><asp:ListItem>--</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>CPU Type</td><td><asp:TextBox ID="txtCPUType" runat="server"></asp:TextBox></td>
        <td>Number of CPUs</td><td><asp:TextBox ID="txtNumberofCPUs" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtNumberofCPUs" ValidationExpression="\d+" ErrorMessage="*" /></td></tr>
    <tr><td>CPU Cores</td><td><asp:TextBox ID="txtCPUCores" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtCPUCores" ValidationExpression="\d+" ErrorMessage="*" /></td>
        <td>CPU Serial Number</td><td><asp:TextBox ID="txtCPUSerialNumber" runat="server"></asp:TextBox></td></tr>
    <tr><td>CPU Configuration</td><td><asp:TextBox ID="txtCPUConfiguration" runat="server"></asp:TextBox></td>
        <td>Physical Memory</td><td><asp:TextBox ID="txtPhysicalMemory" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtPhysicalMemory" ValidationExpression="\d+(\.\d+)?" ErrorMessage="*" /></td></tr>
    <tr><td>Virtual Memory</td><td><asp:TextBox ID="txtVirtualMemory" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtVirtualMemory" ValidationExpression="\d+(\.\d+)?" ErrorMessage="*" /></td>
        <td>Server Function</td><td><asp:TextBox ID="txtServerFunction" runat="server"></asp:TextBox></td></tr>
    <tr><td>Server Usage</td><td><asp:DropDownList ID="ddlServerUsage" runat="server">
        <asp:ListItem>Production</asp:ListItem><asp:ListItem>Development</asp:ListItem><asp:ListItem>Test</asp:ListItem><asp:ListItem>QA</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server">
        <asp:ListItem>Mission Critical</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Server Model</td><td><asp:TextBox ID="txtServerModel" runat="server"></asp:TextBox></td>
        <td>Asset Number</td><td><asp:TextBox ID="txtAssetNumber" runat="server"></asp:TextBox></td></tr>
    <tr><td>Serial Number</td><td><asp:TextBox ID="txtSerialNumber" runat="server"></asp:TextBox></td>
        <td>Server Location</td><td><asp:TextBox ID="txtServerLocation" runat="server"></asp:TextBox></td></tr>
    <tr><td>Size</td><td><asp:TextBox ID="txtSize" runat="server"></asp:TextBox></td>
        <td>Grid</td><td><asp:TextBox ID="txtGrid" runat="server"></asp:TextBox></td></tr>
    <tr><td>Slot</td><td><asp:TextBox ID="txtSlot" runat="server"></asp:TextBox></td>
        <td>Console</td><td><asp:TextBox ID="txtConsole" runat="server"></asp:TextBox></td></tr>
    <tr><td>Storage Type</td><td><asp:DropDownList ID="ddlStorageType" runat="server">
        <asp:ListItem>CIM</asp:ListItem><asp:ListItem>DAS</asp:ListItem><asp:ListItem>iSCSI</asp:ListItem><asp:ListItem>NAS</asp:ListItem><asp:ListItem>SATA</asp:ListItem><asp:ListItem>SAN</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>RAID Level</td><td><asp:TextBox ID="txtRAIDLevel" runat="server"></asp:TextBox></td></tr>
    <tr><td>Storage Capacity</td><td><asp:TextBox ID="txtStorageCapacity" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="txtStorageCapacity" ValidationExpression="\d+(\.\d+)?" ErrorMessage="*" /></td>
        <td>Business Category</td><td><asp:DropDownList ID="ddlCategoryID" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server">
        <asp:ListItem>Active</asp:ListItem><asp:ListItem>Inactive</asp:ListItem><asp:ListItem>Decommissioned</asp:ListItem></asp:DropDownList></td>
        <td>Commissioned On</td><td><rt:DateTextBox ID="dtbCommissionedOn" runat="server" /></td></tr>
    <tr><td>Decommissioned On</td><td><rt:DateTextBox ID="dtbDecommissionedOn" runat="server" /></td>
        <td>Business Unit ID</td><td><asp:TextBox ID="txtBusinessUnitID" runat="server"></asp:TextBox>
        <a href="javascript:void(0)" onclick="SelectUnit()">Select</a></td></tr>
    <tr><td>Division</td><td><asp:TextBox ID="txtDivision" runat="server"></asp:TextBox></td>
        <td>Department</td><td><asp:TextBox ID="txtDepartment" runat="server"></asp:TextBox></td></tr>
    <tr><td>Group</td><td><asp:TextBox ID="txtGroup" runat="server"></asp:TextBox></td>
        <td>Business Owner</td><td><asp:DropDownList ID="ddlBusinessOwner" runat="server"></asp:DropDownList></td></tr>
    <tr><td>IT Owner</td><td><asp:DropDownList ID="ddlITOwner" runat="server"></asp:DropDownList></td>
        <td>Managed By</td><td><asp:DropDownList ID="ddlManagedBy" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Primary System Admin</td><td><asp:DropDownList ID="ddlPrimarySystemAdmin" runat="server"></asp:DropDownList></td>
        <td>Secondary System Admin</td><td><asp:DropDownList ID="ddlSecondarySystemAdmin" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td colspan="3"><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" />
        <asp:HyperLink ID="hlDocuments" runat="server" Visible="false" Text="Documents"></asp:HyperLink></td></tr>
</table>
