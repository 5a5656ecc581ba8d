<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_businessUnitView" %>
<table class="form">
    <tr><td>Division</td><td><asp:Label ID="lblDivision" runat="server" /></td></tr>
    <tr><td>Department</td><td><asp:Label ID="lblDepartment" runat="server" /></td></tr>
    <tr><td>Group</td><td><asp:Label ID="lblGroup" runat="server" /></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="lblNotes" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
