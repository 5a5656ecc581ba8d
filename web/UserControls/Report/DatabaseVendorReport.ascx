<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseVendorReport" %>
<h3>Databases by Vendor</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
