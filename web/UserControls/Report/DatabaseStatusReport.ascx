<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseStatusReport" %>
<h3>Databases by Status</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
