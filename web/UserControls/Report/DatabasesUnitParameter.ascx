<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabasesUnitParameter" %>
<h3>Databases by Business Unit</h3>
<table class="form">
    <tr><td>Division</td><td><asp:DropDownList ID="ddlDivision" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Department</td><td><asp:DropDownList ID="ddlDepartment" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Group</td><td><asp:DropDownList ID="ddlGroup" runat="server"></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabasesUnitReport', 'BusinessUnitID=ddlGroup');" /></td></tr>
</table>
