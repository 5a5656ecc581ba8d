<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseServerArchitectureParameter" %>
<h3>Databases by Server Architecture</h3>
<table class="form">
    <tr><td>Architecture</td><td><asp:DropDownList ID="ddlArchitecture" runat="server"><asp:ListItem Value="">--</asp:ListItem><asp:ListItem>32-bit</asp:ListItem><asp:ListItem>64-bit</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>OS</td><td><asp:TextBox ID="txtOS" runat="server"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabaseServerArchitectureReport', 'Architecture=ddlArchitecture&OS=txtOS');" /></td></tr>
</table>
