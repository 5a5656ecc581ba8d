<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseStatusParameter" %>
<h3>Databases by Status</h3>
<table class="form">
    <tr><td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server"><asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Active</asp:ListItem><asp:ListItem>Inactive</asp:ListItem><asp:ListItem>Dropped</asp:ListItem><asp:ListItem>Decommissioned</asp:ListItem><asp:ListItem>Archived</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabaseStatusReport', 'Status=ddlStatus');" /></td></tr>
</table>
