<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseServerArchitectureReport" %>
<h3>Databases by Server Architecture</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
