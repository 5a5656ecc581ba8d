<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_ComplianceRegulationsView" %>
<table class="form">
    <tr><td>Compliance</td><td><asp:Label ID="lblCompliance" runat="server" /></td></tr>
    <tr><td>Description</td><td><asp:Label ID="lblDescription" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
