<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseVendorParameter" %>
<h3>Databases by Vendor</h3>
<table class="form">
    <tr><td>DBMS</td><td><asp:DropDownList ID="ddlDBVendor" runat="server"></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabaseVendorReport', 'DBMSID=ddlDBVendor');" /></td></tr>
</table>
