<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_ApplicationsUnitParameter" %>
<h3>Applications by Business Unit</h3>
<table class="form">
    <tr><td>Division</td><td><asp:DropDownList ID="ddlDivision" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Department</td><td><asp:DropDownList ID="ddlDepartment" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Group</td><td><asp:DropDownList ID="ddlGroup" runat="server"></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdApplications" runat="server" Text="Applications" OnClick="cmdApplications_Click" OnClientClick="return OpenReport('Report/ApplicationsUnitReport', 'BusinessUnitID=ddlGroup');" /></td></tr>
</table>
