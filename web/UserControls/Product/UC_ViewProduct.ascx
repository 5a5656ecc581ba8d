<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_ViewProduct" %>
<table class="form">
    <tr><td>Vendor</td><td><asp:TextBox ID="txtVendorName" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Product Name</td><td><asp:TextBox ID="txtProductName" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Product Suite</td><td><asp:Label ID="lblProductSuite" runat="server"></asp:Label></td></tr>
    <tr><td>Version</td><td><asp:TextBox ID="txtProductVersion" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Edition</td><td><asp:Label ID="lblProductEdition" runat="server"></asp:Label></td></tr>
    <tr><td>Patch Level</td><td><asp:TextBox ID="txtProductPatchLevel" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Release Date</td><td><asp:TextBox ID="txtReleaseDate" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Purchase Date</td><td><asp:Label ID="lblProductPurchaseDate" runat="server"></asp:Label></td></tr>
    <tr><td>PO Number</td><td><asp:Label ID="lblPONumber" runat="server"></asp:Label></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtProductDescription" runat="server" ReadOnly="true" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" ReadOnly="true" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
