<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_User_UC_RoleView" %>
<table class="form">
    <tr><td>Name</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
    <tr><td>Description</td><td><asp:Label ID="lblDescription" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
