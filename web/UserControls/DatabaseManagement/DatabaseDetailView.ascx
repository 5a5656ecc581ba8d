<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DatabaseDetailView" %>
<table class="form">
    <tr><td>ID</td><td><asp:Label ID="lblID" runat="server"></asp:Label></td>
        <td>Vendor</td><td><asp:Label ID="lblVendor" runat="server"></asp:Label></td></tr>
    <tr><td>DBMS</td><td><asp:Label ID="lblDBMS" runat="server"></asp:Label></td>
        <td>Instance Name</td><td><asp:Label ID="lblInstanceName" runat="server"></asp:Label></td></tr>
    <tr><td>Database Name</td><td><asp:Label ID="lblDatabaseName" runat="server"></asp:Label></td>
        <td>Server</td><td><asp:HyperLink ID="hlServerNameID" runat="server"></asp:HyperLink></td></tr>
    <tr><td>Cluster</td><td><asp:Label ID="lblCluster" runat="server"></asp:Label></td>
        <td>Instance Role</td><td><asp:Label ID="lblInstanceRole" runat="server"></asp:Label></td></tr>
    <tr><td>Instance Size</td><td><asp:Label ID="lblInstanceSize" runat="server"></asp:Label></td>
        <td>Database Role</td><td><asp:Label ID="lblDatabaseRole" runat="server"></asp:Label></td></tr>
    <tr><td>Archive Log Mode</td><td><asp:Label ID="lblArchiveLogMode" runat="server"></asp:Label></td>
        <td>Database Size</td><td><asp:Label ID="lblDatabaseSize" runat="server"></asp:Label></td></tr>
    <tr><td>Version</td><td><asp:Label ID="lblDatabaseVersion" runat="server"></asp:Label></td>
        <td>Edition</td><td><asp:Label ID="lblDatabaseEdition" runat="server"></asp:Label></td></tr>
    <tr><td>Patch Level</td><td><asp:Label ID="lblPatchLevel" runat="server"></asp:Label></td>
        <td>Patched On</td><td><asp:Label ID="lblPatchedOn" runat="server"></asp:Label></td></tr>
    <tr><td>Type</td><td><asp:Label ID="lblDatabaseType" runat="server"></asp:Label></td>
        <td>Category</td><td><asp:Label ID="lblDatabaseCategory" runat="server"></asp:Label></td></tr>
    <tr><td>Priority</td><td><asp:Label ID="lblPriority" runat="server"></asp:Label></td>
        <td>Production Database</td><td><asp:HyperLink ID="hlProductionDatabase" runat="server" Visible="false"></asp:HyperLink></td></tr>
    <tr><td>Commissioned On</td><td><asp:Label ID="lblCommissionedOn" runat="server"></asp:Label></td>
        <td>Decommissioned On</td><td><asp:Label ID="lblDecommissionedOn" runat="server"></asp:Label></td></tr>
    <tr><td>DBA Group</td><td><asp:Label ID="lblDBAGroupName" runat="server"></asp:Label></td>
        <td>DBA Group Location</td><td><asp:Label ID="lblDBAGroupLocation" runat="server"></asp:Label></td></tr>
    <tr><td>IT Owner</td><td><asp:HyperLink ID="hlITOwnerID" runat="server"></asp:HyperLink></td>
        <td>Primary DBA</td><td><asp:HyperLink ID="hlPrimaryDBAID" runat="server"></asp:HyperLink></td></tr>
    <tr><td>Secondary DBA</td><td><asp:HyperLink ID="hlSecondaryDBAID" runat="server"></asp:HyperLink></td>
        <td>Tertiary DBA</td><td><asp:HyperLink ID="hlTertiaryDBAID" runat="server"></asp:HyperLink></td></tr>
    <tr><td>Status</td><td><asp:Label ID="lblStatus" runat="server"></asp:Label></td>
        <td></td><td><asp:HyperLink ID="hlApplication" runat="server" Text="Applications" Visible="false"></asp:HyperLink>
        <asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false"></asp:HyperLink></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:Label ID="lblNotes" runat="server"></asp:Label></td></tr>
</table>
<input type="button" id="cmdReturn" runat="server" value="Return" />
