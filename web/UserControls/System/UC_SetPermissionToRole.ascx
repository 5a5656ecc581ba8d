<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_User_UC_SetPermissionToRole" %>
<table class="form">
    <tr><td>Role</td><td><asp:DropDownList ID="ddlRoles" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRoles_SelectedIndexChanged"></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Label ID="lblRoleInfo" runat="server"></asp:Label></td></tr>
</table>
<asp:Table ID="Table1" runat="server"></asp:Table>
<asp:HiddenField ID="hidPmsIds" runat="server" />
<asp:Button ID="cmdSave" runat="server" Text="Save" OnClick="cmdSave_Click" OnClientClick="SetPmsIds('hidPmsIds')" />
