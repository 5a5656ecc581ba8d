<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseModelView" %>
<table class="form">
    <tr><td>License Model ID</td><td><asp:Label ID="txtLicenseID" runat="server"></asp:Label></td></tr>
    <tr><td>Model Name</td><td><asp:Label ID="txtModelName" runat="server"></asp:Label></td></tr>
    <tr><td>Model Type</td><td><asp:Label ID="txtModelType" runat="server"></asp:Label></td></tr>
    <tr><td>Vendor</td><td><asp:Label ID="lblVendor" runat="server"></asp:Label></td></tr>
    <tr><td>Product</td><td><asp:Label ID="txtProduct" runat="server"></asp:Label></td></tr>
    <tr><td>Software Edition</td><td><asp:Label ID="txtSoftwareEdition" runat="server"></asp:Label></td></tr>
    <tr><td>Version</td><td><asp:Label ID="txtVersion" runat="server"></asp:Label></td></tr>
    <tr><td>Description</td><td><asp:Label ID="txtModelDescription" runat="server"></asp:Label></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
