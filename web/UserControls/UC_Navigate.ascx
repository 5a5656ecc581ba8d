<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_Navigate" %>
<div id="div_navigate" runat="server" class="navigate"><asp:Label ID="lbl_navigate" runat="server"></asp:Label></div>
