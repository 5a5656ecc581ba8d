<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_LicenseUnitParameter" %>
<h3>Licenses by Business Unit</h3>
<table class="form">
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlVendor_SelectedIndexChanged"></asp:DropDownList></td></tr>
    <tr><td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Division</td><td><asp:DropDownList ID="ddlDivision" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Department</td><td><asp:DropDownList ID="ddlDepartment" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Group</td><td><asp:DropDownList ID="ddlGroup" runat="server"></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdReport" runat="server" Text="Report" OnClick="cmdReport_Click" OnClientClick="return OpenReport('Report/LicenseUnitReport', 'ProductID=ddlProduct&BusinessUnitID=ddlGroup');" /></td></tr>
</table>
