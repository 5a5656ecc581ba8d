<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseProductionReport" %>
<h3>Production Databases</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
