<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseGrowthTrackingReport" %>
<h3>Database Growth</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
