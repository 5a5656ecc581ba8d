<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabasePriorityParameter" %>
<h3>Databases by Priority</h3>
<table class="form">
    <tr><td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Mission Critical</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabasePriorityReport', 'Priority=ddlPriority');" /></td></tr>
</table>
