<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseSizeParameter" %>
<h3>Databases by Size</h3>
<table class="form">
    <tr><td>Size (GB) from</td><td><asp:TextBox ID="txtFrom" runat="server"></asp:TextBox></td></tr>
    <tr><td>to</td><td><asp:TextBox ID="txtTo" runat="server"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabaseSizeReport', 'From=txtFrom&To=txtTo');" /></td></tr>
</table>
