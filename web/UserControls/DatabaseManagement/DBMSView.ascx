<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DBMSView" %>
<table class="form">
    <tr><td>DBMS</td><td><asp:Label ID="txtDBMS" runat="server"></asp:Label></td></tr>
    <tr><td>Vendor</td><td><asp:Label ID="txtDBVendor" runat="server"></asp:Label></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="txtNotes" runat="server"></asp:Label></td></tr>
</table>
<input type="button" id="cmdReturn" runat="server" value="Return" />
