<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_LicenseInstallationReport" %>
<h3>License Installations</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
