<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_LicenseUnitReport" %>
<h3>Licenses by Business Unit</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
