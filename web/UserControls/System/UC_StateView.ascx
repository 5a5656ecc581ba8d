<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_System_UC_StateView" %>
<table class="form">
    <tr><td>Country</td><td><asp:Label ID="lblCountryName" runat="server" /></td></tr>
    <tr><td>Name</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
    <tr><td>Abbreviation</td><td><asp:Label ID="lblAbbreviation" runat="server" /></td></tr>
    <tr><td>Description</td><td><asp:Label ID="lblDescription" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
