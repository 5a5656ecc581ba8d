<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseApplicationReport" %>
<h3>Databases by Application</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
