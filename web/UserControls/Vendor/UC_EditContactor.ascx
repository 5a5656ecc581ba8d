<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_EditContactor" %>
<table class="form">
    <tr><td>Organization Name</td><td><asp:TextBox ID="txtOrganizationName" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="rfvOrganizationName" runat="server" ControlToValidate="txtOrganizationName" ErrorMessage="Required" CssClass="error" /></td></tr>
    <tr><td>Type</td><td><asp:DropDownList ID="ddlType" runat="server">
            <asp:ListItem Value="1">Vendor</asp:ListItem>
            <asp:ListItem Value="2">Client</asp:ListItem>
        </asp:DropDownList></td></tr>
    <tr><td>Service Type</td><td><asp:DropDownList ID="ddlServiceType" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Prequalified</td><td><asp:DropDownList ID="ddlPrequalified" runat="server">
            <asp:ListItem Value="0">No</asp:ListItem>
            <asp:ListItem Value="1">Yes</asp:ListItem>
        </asp:DropDownList></td></tr>
    <tr><td>Prequalified On</td><td><rt:DateTextBox ID="DTPrequaOn" runat="server" /> (MM-dd-yyyy)</td></tr>
    <tr><td>Next Review Date</td><td><rt:DateTextBox ID="DTNextReviewDate" runat="server" /> (MM-dd-yyyy)</td></tr>
    <tr><td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server">
            <asp:ListItem>Active</asp:ListItem>
            <asp:ListItem>Inactive</asp:ListItem>
        </asp:DropDownList></td></tr>
    <tr><td>Status Date</td><td><rt:DateTextBox ID="DTStatusDate" runat="server" /> (MM-dd-yyyy)</td></tr>
    <tr><td>Rating</td><td><asp:DropDownList ID="ddlRating" runat="server">
            <asp:ListItem>A</asp:ListItem>
            <asp:ListItem>B</asp:ListItem>
            <asp:ListItem>C</asp:ListItem>
        </asp:DropDownList></td></tr>
    <tr><td>Address Line 1</td><td><asp:TextBox ID="txtAddressLine1" runat="server"></asp:TextBox></td></tr>
    <tr><td>Address Line 2</td><td><asp:TextBox ID="txtAddressLine2" runat="server"></asp:TextBox></td></tr>
    <tr><td>City</td><td><asp:TextBox ID="txtCity" runat="server"></asp:TextBox></td></tr>
    <tr><td>Country</td><td><asp:DropDownList ID="ddlCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountry_SelectedIndexChanged"></asp:DropDownList></td></tr>
    <tr><td>State</td><td><asp:DropDownList ID="ddlState" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Zip</td><td><asp:TextBox ID="txtZip" runat="server"></asp:TextBox></td></tr>
    <tr><td>Division</td><td><asp:TextBox ID="txtDivision" runat="server"></asp:TextBox></td></tr>
    <tr><td>Group</td><td><asp:TextBox ID="txtGroup" runat="server"></asp:TextBox></td></tr>
    <tr><td>Email</td><td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox></td></tr>
    <tr><td>Phone 1</td><td><asp:TextBox ID="txtPhone1" runat="server"></asp:TextBox> Ext <asp:TextBox ID="txtExt1" runat="server"></asp:TextBox></td></tr>
    <tr><td>Phone 2</td><td><asp:TextBox ID="txtPhone2" runat="server"></asp:TextBox> Ext <asp:TextBox ID="txtExt2" runat="server"></asp:TextBox></td></tr>
    <tr><td>Pager</td><td><asp:TextBox ID="txtPager" runat="server"></asp:TextBox></td></tr>
    <tr><td>URL</td><td><asp:TextBox ID="txtUrl" runat="server"></asp:TextBox></td></tr>
    <tr><td>License</td><td><asp:TextBox ID="txtLicense" runat="server"></asp:TextBox></td></tr>
    <tr><td>TIN</td><td><asp:TextBox ID="txtTIN" runat="server"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
