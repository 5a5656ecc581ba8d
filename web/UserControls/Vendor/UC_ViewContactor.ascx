<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_ViewContactor" %>
<table class="form">
    <tr><td>ID</td><td><asp:TextBox ID="txtContactorID" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Organization Name</td><td><asp:TextBox ID="txtOrganizationName" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Type</td><td><asp:TextBox ID="txtContactorType" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Service Type</td><td><asp:TextBox ID="txtServiceType" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Prequalified</td><td><asp:TextBox ID="txtPrequalified" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Prequalified On</td><td><asp:TextBox ID="txtPrequalifiedOn" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Next Review Date</td><td><asp:TextBox ID="txtNextReviewDate" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Status</td><td><asp:TextBox ID="txtStatus" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Status Date</td><td><asp:TextBox ID="txtStatusDate" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Rating</td><td><asp:TextBox ID="txtRating" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Address Line 1</td><td><asp:TextBox ID="txtAddressLine1" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Address Line 2</td><td><asp:TextBox ID="txtAddressLine2" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>City</td><td><asp:TextBox ID="txtCity" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>State</td><td><asp:TextBox ID="txtState" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Country</td><td><asp:TextBox ID="txtCountry" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Zip</td><td><asp:TextBox ID="txtZip" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Division</td><td><asp:TextBox ID="txtDivision" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Group</td><td><asp:TextBox ID="txtGroup" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Email</td><td><asp:TextBox ID="txtEmail" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Phone 1</td><td><asp:TextBox ID="txtPhone1" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Ext 1</td><td><asp:TextBox ID="txtExt1" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Phone 2</td><td><asp:TextBox ID="txtPhone2" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Ext 2</td><td><asp:TextBox ID="txtExt2" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Pager</td><td><asp:TextBox ID="txtPager" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>URL</td><td><asp:TextBox ID="txtUrl" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>License</td><td><asp:TextBox ID="txtLicense" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>TIN</td><td><asp:TextBox ID="txtTIN" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
