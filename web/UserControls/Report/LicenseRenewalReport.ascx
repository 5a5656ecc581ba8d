<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_LicenseRenewalReport" %>
<h3>License Renewals</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
