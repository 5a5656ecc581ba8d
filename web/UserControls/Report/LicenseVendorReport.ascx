<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_LicenseVendorReport" %>
<h3>Licenses by Vendor</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
