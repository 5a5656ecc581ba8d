<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabasesUnitReport" %>
<h3>Databases by Business Unit</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
