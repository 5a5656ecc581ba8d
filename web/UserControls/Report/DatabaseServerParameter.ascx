<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseServerParameter" %>
<h3>Databases by Server</h3>
<table class="form">
    <tr><td>Server</td><td><asp:DropDownList ID="ddlServer" runat="server"></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabaseServerReport', 'ServerID=ddlServer');" /></td></tr>
</table>
