<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_ServersUnitReport" %>
<h3>Servers by Business Unit</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
