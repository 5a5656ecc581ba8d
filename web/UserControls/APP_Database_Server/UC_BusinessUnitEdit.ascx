<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_DB_BusinessUnitEdit" %>
<table class="form">
    <tr><td>Division</td><td><asp:TextBox ID="txtDivision" runat="server"></asp:TextBox></td></tr>
    <tr><td>Department</td><td><asp:TextBox ID="txtDepartment" runat="server"></asp:TextBox></td></tr>
    <tr><td>Group</td><td><asp:TextBox ID="txtGroup" runat="server"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
