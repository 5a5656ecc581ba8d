<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_Application_UC_ApplicationView" %>
<table class="form">
    <tr><td>Application Name</td><td><asp:Label ID="lblApplicationName" runat="server" /></td>
        <td>Product</td><td><asp:Label ID="lblProductName" runat="server" /></td></tr>
    <tr><td>Patch Level</td><td><asp:Label ID="txtPatchLevel" runat="server" /></td>
        <td>Patched On</td><td><asp:Label ID="txtPatchedOnDate" runat="server" /></td></tr>
    <tr><td>Business Category</td><td><asp:Label ID="txtCategory" runat="server" /></td>
        <td>Application Function</td><td><asp:Label ID="txtFuncation" runat="server" /></td></tr>
    <tr><td>Priority</td><td><asp:Label ID="txtPriority" runat="server" /></td>
        <td>Status</td><td><asp:Label ID="txtStatus" runat="server" /></td></tr>
    <tr><td>Business Unit ID</td><td><asp:Label ID="txtBusinessUnitID" runat="server" /></td>
        <td>Division</td><td><asp:Label ID="txtDivision" runat="server" /></td></tr>
    <tr><td>Department</td><td><asp:Label ID="txtDepartment" runat="server" /></td>
        <td>Group</td><td><asp:Label ID="txtGroup" runat="server" /></td></tr>
    <tr><td>Business Owner</td><td><asp:HyperLink ID="hlBusinessOwnerID" runat="server" /></td>
        <td>IT Owner</td><td><asp:HyperLink ID="hlITOwnerID" runat="server" /></td></tr>
    <tr><td>Application Manager</td><td><asp:HyperLink ID="hlApplicationManagerID" runat="server" /></td>
        <td>Primary Support</td><td><asp:HyperLink ID="hlPrimarySupportUserID" runat="server" /></td></tr>
    <tr><td>Secondary Support</td><td><asp:HyperLink ID="hlSecondarySupportUserID" runat="server" /></td>
        <td>Go Live Date</td><td><asp:Label ID="txtGoLiveDate" runat="server" /></td></tr>
    <tr><td>Decommissioned On</td><td><asp:Label ID="txtDecommissionedOn" runat="server" /></td>
        <td>Description</td><td><asp:Label ID="txtDescription" runat="server" /></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:Label ID="txtNotes" runat="server" /></td></tr>
    <tr><td></td><td colspan="3"><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
