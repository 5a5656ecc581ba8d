<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseServerReport" %>
<h3>Databases by Server</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
