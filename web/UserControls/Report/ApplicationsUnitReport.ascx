<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_ApplicationsUnitReport" %>
<h3>Applications by Business Unit</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
