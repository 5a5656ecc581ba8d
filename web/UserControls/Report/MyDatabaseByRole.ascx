<%@ Control Language="C#" AutoEventWireup="true" Inherits="Report_MyDatabaseByRole" %>
<table class="grid">
    <tr><td>Primary DBA</td><td><asp:Label ID="lblPrimaryNumber" runat="server" Text="0"></asp:Label></td></tr>
    <tr><td>Secondary DBA</td><td><asp:Label ID="lblSecondaryNumber" runat="server" Text="0"></asp:Label></td></tr>
    <tr><td>Tertiary DBA</td><td><asp:Label ID="lblTertiaryNumber" runat="server" Text="0"></asp:Label></td></tr>
</table>
