<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_LicenseServerReport" %>
<h3>Licenses by Server</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
