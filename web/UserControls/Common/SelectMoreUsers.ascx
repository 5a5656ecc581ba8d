<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Common_SelectMoreUsers" %>
<div>
    <asp:HiddenField ID="hidUserIDs" runat="server" />
    <div id="divUsers" runat="server"></div>
</div>
