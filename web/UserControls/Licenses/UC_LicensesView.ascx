<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicensesView" %>
<table class="form">
    <tr><td>License ID</td><td><asp:Label ID="txtLicenseID" runat="server"></asp:Label></td></tr>
    <tr><td>Vendor</td><td><asp:Label ID="lblVendor" runat="server"></asp:Label></td></tr>
    <tr><td>Product</td><td><asp:Label ID="lblProduct" runat="server"></asp:Label></td></tr>
    <tr><td>License Model</td><td><asp:Label ID="txtLicenseModelName" runat="server"></asp:Label></td></tr>
    <tr><td>Model Type</td><td><asp:Label ID="lblModelType" runat="server"></asp:Label></td></tr>
    <tr><td>License Term</td><td><asp:Label ID="lblLicenseTerm" runat="server"></asp:Label></td></tr>
    <tr><td>Status</td><td><asp:Label ID="lblStatus" runat="server"></asp:Label></td></tr>
    <tr><td>Purchase Type</td><td><asp:Label ID="txtPurchaseType" runat="server"></asp:Label></td></tr>
    <tr><td>Purchased On</td><td><asp:Label ID="txtPurchasedOn" runat="server"></asp:Label></td></tr>
    <tr><td>Terminated On</td><td><asp:Label ID="txtTerminatedOn" runat="server"></asp:Label></td></tr>
    <tr><td>Purchase Expires On</td><td><asp:Label ID="lblPurchaseExpiresOn" runat="server"></asp:Label></td></tr>
    <tr><td>Amount Paid</td><td><asp:Label ID="lblAmountPaid" runat="server"></asp:Label></td></tr>
    <tr><td>Next Purchase Date</td><td><asp:Label ID="lblNextPurchaseDate" runat="server"></asp:Label></td></tr>
    <tr><td>Platform</td><td><asp:Label ID="lblPlatform" runat="server"></asp:Label></td></tr>
    <tr><td>Maintenance Support Agreement</td><td><asp:Label ID="lblAgreement" runat="server"></asp:Label></td></tr>
    <tr><td>Maintenance Support Cost</td><td><asp:Label ID="lblSupportCost" runat="server"></asp:Label></td></tr>
    <tr><td>Maintenance Renewal Detail</td><td><asp:Label ID="lblRenewalDetail" runat="server"></asp:Label></td></tr>
    <tr><td>Unit</td><td><asp:Label ID="txtUnit" runat="server"></asp:Label></td></tr>
    <tr><td>Multiplying Factor</td><td><asp:Label ID="txtMultiplyingFactor" runat="server"></asp:Label></td></tr>
    <tr><td>Total Licenses</td><td><asp:Label ID="txtTotal" runat="server"></asp:Label></td></tr>
    <tr><td>PO Number</td><td><asp:Label ID="txtPONumber" runat="server"></asp:Label></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="lblNotes" runat="server"></asp:Label></td></tr>
    <tr><td>Contract ID</td><td><asp:Label ID="txtContract" runat="server"></asp:Label></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
