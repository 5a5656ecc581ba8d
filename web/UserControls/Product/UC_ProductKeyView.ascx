<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Product_UC_ProductKeyView" %>
<table class="form">
    <tr><td>Vendor</td><td><asp:Label ID="lblVendor" runat="server"></asp:Label></td></tr>
    <tr><td>Product</td><td><asp:Label ID="lblProductName" runat="server"></asp:Label></td></tr>
    <tr><td>Product Key</td><td><asp:Label ID="txtProductKey" runat="server"></asp:Label></td></tr>
    <tr><td>Product Code</td><td><asp:Label ID="txtProductCode" runat="server"></asp:Label></td></tr>
    <tr><td>Expiry Date</td><td><asp:Label ID="txtExpiryDate" runat="server"></asp:Label></td></tr>
    <tr><td>Description</td><td><asp:Label ID="txtDescription" runat="server"></asp:Label></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="txtNotes" runat="server"></asp:Label></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
