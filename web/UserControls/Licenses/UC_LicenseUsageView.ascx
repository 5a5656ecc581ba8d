<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseUsageView" %>
<table class="form">
    <tr><td>Usage ID</td><td><asp:Label ID="txtUsageID" runat="server"></asp:Label></td></tr>
    <tr><td>Vendor</td><td><asp:Label ID="lblVendor" runat="server"></asp:Label></td></tr>
    <tr><td>Product</td><td><asp:Label ID="lblProduct" runat="server"></asp:Label></td></tr>
    <tr><td>License Model</td><td><asp:Label ID="txtLicenseModelName" runat="server"></asp:Label></td></tr>
    <tr><td>Model Type</td><td><asp:Label ID="lblModelType" runat="server"></asp:Label></td></tr>
    <tr><td>Division</td><td><asp:Label ID="txtDivision" runat="server"></asp:Label></td></tr>
    <tr><td>Department</td><td><asp:Label ID="txtDepartment" runat="server"></asp:Label></td></tr>
    <tr><td>Group</td><td><asp:Label ID="txtGroup" runat="server"></asp:Label></td></tr>
    <tr><td>IT Owner</td><td><asp:Label ID="txtITOwner" runat="server"></asp:Label></td></tr>
    <tr><td>Server</td><td><asp:Label ID="txtServerID" runat="server"></asp:Label></td></tr>
    <tr><td>Status</td><td><asp:Label ID="txtStatus" runat="server"></asp:Label></td></tr>
    <tr><td>Installed On</td><td><asp:Label ID="txtInstallatedOn" runat="server"></asp:Label></td></tr>
    <tr><td>Unit</td><td><asp:Label ID="txtUnit" runat="server"></asp:Label></td></tr>
    <tr><td>Multiplying Factor</td><td><asp:Label ID="txtMultiplyingFactor" runat="server"></asp:Label></td></tr>
    <tr><td>Total Licenses</td><td><asp:Label ID="txtTotal" runat="server"></asp:Label></td></tr>
    <tr><td>Installation Type</td><td><asp:Label ID="txtInstallationType" runat="server"></asp:Label></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="txtNotes" runat="server"></asp:Label></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
