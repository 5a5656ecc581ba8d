<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseStorageTypeParameter" %>
<h3>Databases by Storage Type</h3>
<table class="form">
    <tr><td>Storage Type</td><td><asp:DropDownList ID="ddlStorageType" runat="server"><asp:ListItem Value="">--</asp:ListItem><asp:ListItem>CIM</asp:ListItem><asp:ListItem>DAS</asp:ListItem><asp:ListItem>iSCSI</asp:ListItem><asp:ListItem>NAS</asp:ListItem><asp:ListItem>SATA</asp:ListItem><asp:ListItem>SAN</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabaseStorageTypeReport', 'StorageType=ddlStorageType');" /></td></tr>
</table>
