<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Product_UC_ProductKeyEdit" %>
<table class="form">
    <tr><td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Product Key</td><td><asp:TextBox ID="txtProductKey" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="rfvProductKey" runat="server" ControlToValidate="txtProductKey" ErrorMessage="Required" CssClass="error" /></td></tr>
    <tr><td>Product Code</td><td><asp:TextBox ID="txtProductCode" runat="server"></asp:TextBox></td></tr>
    <tr><td>Expiry Date</td><td><rt:DateTextBox ID="dtbExpiryDate" runat="server" /> (MM-dd-yyyy)</td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdAdd" runat="server" Text="Save" OnClick="cmdAdd_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
