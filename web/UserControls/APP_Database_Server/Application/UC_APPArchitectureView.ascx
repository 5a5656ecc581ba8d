<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_Application_UC_APPArchitectureView" %>
<table class="form">
    <tr><td>ID</td><td><asp:Label ID="lblID" runat="server" /></td></tr>
    <tr><td>Architecture Type</td><td><asp:Label ID="lblArchitectureType" runat="server" /></td></tr>
    <tr><td>Sub Type</td><td><asp:Label ID="lblSubType" runat="server" /></td></tr>
    <tr><td>Development Platform</td><td><asp:Label ID="txtPlatform" runat="server" /></td></tr>
    <tr><td>Platform Version</td><td><asp:Label ID="txtPlatformVersion" runat="server" /></td></tr>
    <tr><td>SDK</td><td><asp:Label ID="lblSDK" runat="server" /></td></tr>
    <tr><td>Detail</td><td><asp:Label ID="lblDetail" runat="server" /></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="txtNotes" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
