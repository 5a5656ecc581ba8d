<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_CategoryEdit" %>
<table class="form">
    <tr><td>Category</td><td><asp:TextBox ID="txtCategory" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtCategory" ErrorMessage="*" /></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
