<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseStorageTypeReport" %>
<h3>Databases by Storage Type</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
