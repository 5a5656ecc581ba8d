<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_EditTechnicalSupport" %>
<table class="form">
    <tr><td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Contact</td><td><asp:DropDownList ID="ddlContactorList" runat="server"></asp:DropDownList>
        <asp:HyperLink ID="hlAddContact" runat="server" Text="Add Contact"></asp:HyperLink></td></tr>
    <tr><td>Customer ID Number</td><td><asp:TextBox ID="txtCustomerIDNumber" runat="server"></asp:TextBox></td></tr>
    <tr><td>Web Link</td><td><asp:TextBox ID="txtWebLink" runat="server"></asp:TextBox></td></tr>
    <tr><td>Login ID</td><td><asp:TextBox ID="txtLoginID" runat="server"></asp:TextBox></td></tr>
    <tr><td>Password</td><td><asp:TextBox ID="txtPassword" runat="server"></asp:TextBox></td></tr>
    <tr><td>Company Code</td><td><asp:TextBox ID="txtCompanyCode" runat="server"></asp:TextBox></td></tr>
    <tr><td>Support Type</td><td><asp:TextBox ID="txtSupportType" runat="server"></asp:TextBox></td></tr>
    <tr><td>Support Code</td><td><asp:TextBox ID="txtSupportCode" runat="server"></asp:TextBox></td></tr>
    <tr><td>SLA</td><td><asp:TextBox ID="txtSLA" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtSupportDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
