<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_LicenseServerParameter" %>
<h3>Licenses by Server</h3>
<table class="form">
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlVendor_SelectedIndexChanged"></asp:DropDownList></td></tr>
    <tr><td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Server</td><td><asp:DropDownList ID="ddlServer" runat="server"></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdReport" runat="server" Text="Report" OnClick="cmdReport_Click" OnClientClick="return OpenReport('Report/LicenseServerReport', 'ProductID=ddlProduct&ServerID=ddlServer');" /></td></tr>
</table>
