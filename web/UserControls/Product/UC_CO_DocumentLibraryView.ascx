<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Product_UC_CO_DocumentLibraryView" %>
<table class="form">
    <tr><td>Vendor</td><td><asp:Label ID="lblVendor" runat="server"></asp:Label></td></tr>
    <tr><td>Product</td><td><asp:Label ID="lblProductName" runat="server"></asp:Label></td></tr>
    <tr><td>Version</td><td><asp:Label ID="lblProductVersion" runat="server"></asp:Label></td></tr>
    <tr><td>Edition</td><td><asp:Label ID="lblProductEdition" runat="server"></asp:Label></td></tr>
    <tr><td>Product Suite</td><td><asp:Label ID="lblProductSuit" runat="server"></asp:Label></td></tr>
    <tr><td>Document Type</td><td><asp:Label ID="lblDocumentType" runat="server"></asp:Label></td></tr>
    <tr><td>Document Name</td><td><asp:Label ID="txtDocumentName" runat="server"></asp:Label></td></tr>
    <tr><td>Description</td><td><asp:Label ID="txtDescription" runat="server"></asp:Label></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="txtNotes" runat="server"></asp:Label></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
