<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_CategoryView" %>
<table class="form">
    <tr><td>Category</td><td><asp:Label ID="lblCategory" runat="server" /></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="lblNotes" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
