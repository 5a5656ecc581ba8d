<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_LicenseInstallationParameter" %>
<h3>License Installations</h3>
<table class="form">
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlVendor_SelectedIndexChanged"></asp:DropDownList></td></tr>
    <tr><td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Installation Type</td><td><asp:DropDownList ID="ddlInstallation" runat="server"><asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Production</asp:ListItem><asp:ListItem>Development</asp:ListItem><asp:ListItem>Test</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdReport" runat="server" Text="Report" OnClick="cmdReport_Click" OnClientClick="return OpenReport('Report/LicenseInstallationReport', 'ProductID=ddlProduct&Installation=ddlInstallation');" /></td></tr>
</table>
