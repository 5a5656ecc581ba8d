<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_EditProduct" %>
<table class="form">
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendor" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Product Name</td><td><asp:TextBox ID="txtProductName" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="rfvProductName" runat="server" ControlToValidate="txtProductName" ErrorMessage="Required" CssClass="error" /></td></tr>
    <tr><td>Product Suite</td><td><asp:TextBox ID="txtProductSuit" runat="server"></asp:TextBox></td></tr>
    <tr><td>Version</td><td><asp:TextBox ID="txtProductVersion" runat="server"></asp:TextBox></td></tr>
    <tr><td>Edition</td><td><asp:TextBox ID="txtProductEdition" runat="server"></asp:TextBox></td></tr>
    <tr><td>Patch Level</td><td><asp:TextBox ID="txtProductPatchLevel" runat="server"></asp:TextBox></td></tr>
    <tr><td>Release Date</td><td><rt:DateTextBox ID="dtReleaseDate" runat="server" /> (MM-dd-yyyy)</td></tr>
    <tr><td>Purchase Date</td><td><rt:DateTextBox ID="dtPurchaseDate" runat="server" /> (MM-dd-yyyy)</td></tr>
    <tr><td>PO Number</td><td><asp:TextBox ID="txtPoNumber" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtProductDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
