<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseUsageEdit" %>
<script type="text/javascript">
var picking;
function SelectModel() { picking = ['<%= txtLicenseModelID.ClientID %>', '<%= txtLicenseModelName.ClientID %>', '<%= txtVendor.ClientID %>', '<%= txtProduct.ClientID %>']; OpenUrl('Content.aspx?Page=Licenses/UC_LicenseModelSelect', 800, 600); }
function SelectUnit() { picking = ['<%= txtUnitTypeID.ClientID %>', '<%= txtDivision.ClientID %>', '<%= txtDepartment.ClientID %>', '<%= txtGroup.ClientID %>']; OpenUrl('Content.aspx?Page=APP_Database_Server/UC_BusinessUnitSelect', 800, 600); }
function SetReturnValue(v) {
    for (var i = 0; i < picking.length; i++) document.getElementById(picking[i]).value = v[i];
}
</script>
<table class="form">
    <tr><td>License Model ID</td><td><asp:TextBox ID="txtLicenseModelID" runat="server"></asp:TextBox>
        <a href="javascript:void(0)" onclick="SelectModel()">Select</a></td></tr>
    <tr><td>License Model</td><td><asp:TextBox ID="txtLicenseModelName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Vendor</td><td><asp:TextBox ID="txtVendor" runat="server"></asp:TextBox></td></tr>
    <tr><td>Product</td><td><asp:TextBox ID="txtProduct" runat="server"></asp:TextBox></td></tr>
    <tr><td>Business Unit ID</td><td><asp:TextBox ID="txtUnitTypeID" runat="server"></asp:TextBox>
        <a href="javascript:void(0)" onclick="SelectUnit()">Select</a></td></tr>
    <tr><td>Division</td><td><asp:TextBox ID="txtDivision" runat="server"></asp:TextBox></td></tr>
    <tr><td>Department</td><td><asp:TextBox ID="txtDepartment" runat="server"></asp:TextBox></td></tr>
    <tr><td>Group</td><td><asp:TextBox ID="txtGroup" runat="server"></asp:TextBox></td></tr>
    <tr><td>IT Owner</td><td><asp:DropDownList ID="ddlITOwner" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Server</td><td><asp:DropDownList ID="ddlServer" runat="server"></asp:DropDownList>
        <asp:HyperLink ID="hlAddServer" runat="server" Text="Add Server"></asp:HyperLink></td></tr>
    <tr><td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server">
        <asp:ListItem>Active</asp:ListItem><asp:ListItem>Inactive</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Installed On</td><td><rt:DateTextBox ID="dtbInstallatedOn" runat="server" /></td></tr>
    <tr><td>Unit</td><td><asp:TextBox ID="txtUnit" runat="server"></asp:TextBox></td></tr>
    <tr><td>Multiplying Factor</td><td><asp:TextBox ID="txtMultiplyingFactor" runat="server"></asp:TextBox></td></tr>
    <tr><td>Installation Type</td><td><asp:DropDownList ID="ddlInstallationType" runat="server">
        <asp:ListItem>Production</asp:ListItem><asp:ListItem>Development</asp:ListItem><asp:ListItem>Test</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" />
        <asp:HyperLink ID="hlDocuments" runat="server" Visible="false" Text="Documents"></asp:HyperLink></td></tr>
</table>
