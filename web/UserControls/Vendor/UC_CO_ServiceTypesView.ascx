<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Vendor_UC_CO_ServiceTypesView" %>
<table class="form">
    <tr><td>ID</td><td><asp:Label ID="lblServiceTypeID" runat="server"></asp:Label></td></tr>
    <tr><td>Service Type</td><td><asp:Label ID="lblServiceType" runat="server"></asp:Label></td></tr>
    <tr><td>Description</td><td><asp:Label ID="lblDescription" runat="server"></asp:Label></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
