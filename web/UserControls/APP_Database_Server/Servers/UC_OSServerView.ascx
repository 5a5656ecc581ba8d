<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_Servers_UC_OSServerView" %>
<table class="form">
    <tr><td>Server Name</td><td><asp:Label ID="txtServerName" runat="server" /></td>
        <td>Alias</td><td><asp:Label ID="txtAlias" runat="server" /></td></tr>
    <tr><td>Vendor</td><td><asp:Label ID="lblVendorName" runat="server" /></td>
        <td>IP Address</td><td><asp:Label ID="txtIPAddress" runat="server" /></td></tr>
    <tr><td>OS</td><td><asp:Label ID="txtOS" runat="server" /></td>
        <td>OS Version</td><td><asp:Label ID="txtOSVersion" runat="server" /></td></tr>
    <tr><td>OS Patch Level</td><td><asp:Label ID="txtOSPatchLevel" runat="server" /></td>
        <td>Service Pack</td><td><asp:Label ID="txtServicePack" runat="server" /></td></tr>
    <tr><td>Patched On</td><td><asp:Label ID="lblPatchedOn" runat="server" /></td>
        <td>Server Architecture</td><td><asp:Label ID="lblServerArchitecture" runat="server" /></td></tr>
    <tr><td>CPU Type</td><td><asp:Label ID="txtCPUType" runat="server" /></td>
        <td>Number of CPUs</td><td><asp:Label ID="txtNumberofCPUs" runat="server" /></td></tr>
    <tr><td>CPU Cores</td><td><asp:Label ID="txtCPUCores" runat="server" /></td>
        <td>CPU Serial Number</td><td><asp:Label ID="txtCPUSerialNumber" runat="server" /></td></tr>
    <tr><td>CPU Configuration</td><td><asp:Label ID="txtCPUConfiguration" runat="server" /></td>
        <td>Physical Memory</td><td><asp:Label ID="txtPhysicalMemory" runat="server" /></td></tr>
    <tr><td>Virtual Memory</td><td><asp:Label ID="txtVirtualMemory" runat="server" /></td>
        <td>Server Function</td><td><asp:Label ID="txtServerFunction" runat="server" /></td></tr>
    <tr><td>Server Usage</td><td><asp:Label ID="lblServerUsage" runat="server" /></td>
        <td>Priority</td><td><asp:Label ID="lblPriority" runat="server" /></td></tr>
    <tr><td>Server Model</td><td><asp:Label ID="txtServerModel" runat="server" /></td>
        <td>Asset Number</td><td><asp:Label ID="txtAssetNumber" runat="server" /></td></tr>
    <tr><td>Serial Number</td><td><asp:Label ID="txtSerialNumber" runat="server" /></td>
        <td>Server Location</td><td><asp:Label ID="txtServerLocation" runat="server" /></td></tr>
    <tr><td>Size</td><td><asp:Label ID="txtSize" runat="server" /></td>
        <td>Grid</td><td><asp:Label ID="txtGrid" runat="server" /></td></tr>
    <tr><td>Slot</td><td><asp:Label ID="txtSlot" runat="server" /></td>
        <td>Console</td><td><asp:Label ID="txtConsole" runat="server" /></td></tr>
    <tr><td>Storage Type</td><td><asp:Label ID="lblStorageType" runat="server" /></td>
        <td>RAID Level</td><td><asp:Label ID="txtRAIDLevel" runat="server" /></td></tr>
    <tr><td>Storage Capacity</td><td><asp:Label ID="txtStorageCapacity" runat="server" /></td>
        <td>Business Category</td><td><asp:Label ID="lblCategory" runat="server" /></td></tr>
    <tr><td>Status</td><td><asp:Label ID="lblStatus" runat="server" /></td>
        <td>Commissioned On</td><td><asp:Label ID="lblCommissionedOn" runat="server" /></td></tr>
    <tr><td>Decommissioned On</td><td><asp:Label ID="lblDecommissionedOn" runat="server" /></td>
        <td>Business Unit ID</td><td><asp:Label ID="txtBusinessUnitID" runat="server" /></td></tr>
    <tr><td>Division</td><td><asp:Label ID="txtDivision" runat="server" /></td>
        <td>Department</td><td><asp:Label ID="txtDepartment" runat="server" /></td></tr>
    <tr><td>Group</td><td><asp:Label ID="txtGroup" runat="server" /></td>
        <td>Business Owner</td><td><asp:Label ID="txtBusinessOwner" runat="server" /></td></tr>
    <tr><td>IT Owner</td><td><asp:Label ID="lblITOwner" runat="server" /></td>
        <td>Managed By</td><td><asp:Label ID="lblManagedBy" runat="server" /></td></tr>
    <tr><td>Primary System Admin</td><td><asp:Label ID="lblPrimarySystemAdmin" runat="server" /></td>
        <td>Secondary System Admin</td><td><asp:Label ID="lblSecondarySystemAdmin" runat="server" /></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:Label ID="txtNotes" runat="server" /></td></tr>
    <tr><td></td><td colspan="3"><input type="button" id="cmdReturn" runat="server" value="Return" />
        <asp:HyperLink ID="hlDocuments" runat="server" Visible="false" Text="Documents"></asp:HyperLink></td></tr>
</table>
