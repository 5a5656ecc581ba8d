<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseApplicationParameter" %>
<h3>Databases by Application</h3>
<table class="form">
    <tr><td>Application</td><td><asp:DropDownList ID="ddlApplication" runat="server"></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabaseApplicationReport', 'ApplicationID=ddlApplication');" /></td></tr>
</table>
