<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseModelTypeViewl" %>
<table class="form">
    <tr><td>Type</td><td><asp:Label ID="txtType" runat="server"></asp:Label></td></tr>
    <tr><td>Description</td><td><asp:Label ID="txtDescription" runat="server"></asp:Label></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
