<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseCategoryReport" %>
<h3>Databases by Category</h3>
<asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
