<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_System_CO_CountryView" %>
<table class="form">
    <tr><td>Name</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
    <tr><td>Symbol</td><td><asp:Label ID="lblSymbol" runat="server" /></td></tr>
    <tr><td>Description</td><td><asp:Label ID="lblDescription" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
