<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DBMSEdit" %>
<table class="form">
    <tr><td>DBMS</td><td><asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox></td></tr>
    <tr><td>Vendor</td><td><asp:TextBox ID="txtDBVendor" runat="server"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
</table>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
<asp:Button ID="cmdNew" runat="server" Text="New" OnClick="cmdNew_Click" />
<input type="button" id="cmdReturn" runat="server" value="Return" />
