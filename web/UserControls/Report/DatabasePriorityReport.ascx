<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabasePriorityReport" %>
<h3>Databases by Priority</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
