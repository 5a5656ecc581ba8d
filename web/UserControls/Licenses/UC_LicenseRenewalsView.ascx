<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseRenewalsView" %>
<table class="form">
    <tr><td>Renewal ID</td><td><asp:Label ID="txtRenewalID" runat="server"></asp:Label></td></tr>
    <tr><td>Vendor</td><td><asp:Label ID="lblVendor" runat="server"></asp:Label></td></tr>
    <tr><td>Product</td><td><asp:Label ID="lblProduct" runat="server"></asp:Label></td></tr>
    <tr><td>License Model</td><td><asp:Label ID="txtLicenseModelName" runat="server"></asp:Label></td></tr>
    <tr><td>Model Type</td><td><asp:Label ID="lblModelType" runat="server"></asp:Label></td></tr>
    <tr><td>License Term</td><td><asp:Label ID="lblLicenseTerm" runat="server"></asp:Label></td></tr>
    <tr><td>Renewal Type</td><td><asp:Label ID="lblRenewalType" runat="server"></asp:Label></td></tr>
    <tr><td>Renewed On</td><td><asp:Label ID="txtRenewedOn" runat="server"></asp:Label></td></tr>
    <tr><td>Amount</td><td><asp:Label ID="lblAmount" runat="server"></asp:Label></td></tr>
    <tr><td>Next Renewal Date</td><td><asp:Label ID="txtNextRenewalDate" runat="server"></asp:Label></td></tr>
    <tr><td>Unit</td><td><asp:Label ID="txtUnit" runat="server"></asp:Label></td></tr>
    <tr><td>Multiplying Factor</td><td><asp:Label ID="txtMultiplyingFactor" runat="server"></asp:Label></td></tr>
    <tr><td>Total Licenses</td><td><asp:Label ID="txtTotal" runat="server"></asp:Label></td></tr>
    <tr><td>PO Number</td><td><asp:Label ID="txtPONumber" runat="server"></asp:Label></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="txtNotes" runat="server"></asp:Label></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
