<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_LicenseRenewalParameter" %>
<h3>License Renewals</h3>
<table class="form">
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlVendor_SelectedIndexChanged"></asp:DropDownList></td></tr>
    <tr><td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Renewed from</td><td><rt:DateTextBox ID="txtFrom" runat="server" /></td></tr>
    <tr><td>to</td><td><rt:DateTextBox ID="txtTo" runat="server" /></td></tr>
    <tr><td></td><td><asp:Button ID="cmdReport" runat="server" Text="Report" OnClick="cmdReport_Click" OnClientClick="return OpenReport('Report/LicenseRenewalReport', 'ProductID=ddlProduct&From=txtFrom&To=txtTo');" /></td></tr>
</table>
