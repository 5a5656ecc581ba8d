<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseGrowthTrackingParameter" %>
<h3>Database Growth</h3>
<table class="form">
    <tr><td>DBMS</td><td><asp:DropDownList ID="ddlDBVendor" runat="server"></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabaseGrowthTrackingReport', 'DBMSID=ddlDBVendor');" /></td></tr>
</table>
