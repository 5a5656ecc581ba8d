<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_ViewTechnicalSupport" %>
<table class="form">
    <tr><td>Vendor</td><td><asp:Label ID="lblVendor" runat="server"></asp:Label></td></tr>
    <tr><td>Product</td><td><asp:Label ID="lblProductName" runat="server"></asp:Label></td></tr>
    <tr><td>Contact</td><td><asp:Label ID="lblContact" runat="server"></asp:Label></td></tr>
    <tr><td>Customer ID Number</td><td><asp:TextBox ID="txtCustomerIDNumber" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Web Link</td><td><asp:TextBox ID="txtWebLink" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Login ID</td><td><asp:TextBox ID="txtLoginID" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Password</td><td><asp:TextBox ID="txtPassword" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Company Code</td><td><asp:TextBox ID="txtCompanyCode" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Support Type</td><td><asp:TextBox ID="txtSupportType" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Support Code</td><td><asp:TextBox ID="txtSupportCode" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>SLA</td><td><asp:TextBox ID="txtSLA" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtSupportDescription" runat="server" ReadOnly="true" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="lblNotes" runat="server"></asp:Label></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
