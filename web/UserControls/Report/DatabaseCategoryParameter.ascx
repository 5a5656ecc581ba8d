<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseCategoryParameter" %>
<h3>Databases by Category</h3>
<table class="form">
    <tr><td>Category</td><td><asp:DropDownList ID="ddlCategory" runat="server"><asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Backup</asp:ListItem><asp:ListItem>Certification</asp:ListItem><asp:ListItem>Compliance</asp:ListItem><asp:ListItem>Demonstration</asp:ListItem><asp:ListItem>Development</asp:ListItem><asp:ListItem>Peer</asp:ListItem><asp:ListItem>Production</asp:ListItem><asp:ListItem>QA</asp:ListItem><asp:ListItem>Reporting</asp:ListItem><asp:ListItem>Test</asp:ListItem><asp:ListItem>Training</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabaseCategoryReport', 'Category=ddlCategory');" /></td></tr>
</table>
