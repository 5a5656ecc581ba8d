<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_Application_UC_ApplicationEdit" %>
<script type="text/javascript">
var picking;
function SelectProduct() { picking = ['<%= hidProductID.ClientID %>', '', '<%= txtProductName.ClientID %>']; OpenUrl('Content.aspx?Page=Product/UC_ProductSelect', 800, 600); }
function SelectUnit() { picking = ['<%= txtBusinessUnitID.ClientID %>', '<%= txtDivision.ClientID %>', '<%= txtDepartment.ClientID %>', '<%= txtGroup.ClientID %>']; OpenUrl('Content.aspx?Page=APP_Database_Server/UC_BusinessUnitSelect', 800, 600); }
function SetReturnValue(v) {
    for (var i = 0; i < picking.length; i++) if (picking[i]) document.getElementById(picking[i]).value = v[i];
    if (picking[0] == '<%= hidProductID.ClientID %>') document.getElementById('<%= txtApplicationName.ClientID %>').value = v[2];
}
function ChangeStatus() { DecommissionToday('<%= ddlStatus.ClientID %>', '<%= dtbDecommissionedOn.ClientID %>'); }
</script>
<table class="form">
    <tr><td>Product</td><td><asp:TextBox ID="txtProductName" runat="server"></asp:TextBox><asp:HiddenField ID="hidProductID" runat="server" />
        <a href="javascript:void(0)" onclick="SelectProduct()">Select</a> <asp:HyperLink ID="hlAddProduct" runat="server" Text="Add Product"></asp:HyperLink></td>
        <td>Application Name</td><td><asp:TextBox ID="txtApplicationName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Patch Level</td><td><asp:TextBox ID="txtPatchLevel" runat="server"></asp:TextBox></td>
        <td>Patched On</td><td><rt:DateTextBox ID="dtbPatchedOnDate" runat="server" /></td></tr>
    <tr><td>Business Category</td><td><asp:DropDownList ID="ddlBusinessCategoryID" runat="server"></asp:DropDownList></td>
        <td>Application Function</td><td><asp:TextBox ID="txtFuncation" runat="server"></asp:TextBox></td></tr>
    <tr><td>Priority</td><td><asp:DropDownList ID="DDPriority" runat="server">
        <asp:ListItem>Mission Critical</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td>
        <td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server">
        <asp:ListItem>Active</asp:ListItem><asp:ListItem>Inactive</asp:ListItem><asp:ListItem>Decommissioned</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Business Unit ID</td><td><asp:TextBox ID="txtBusinessUnitID" runat="server"></asp:TextBox>
        <a href="javascript:void(0)" onclick="SelectUnit()">Select</a></td>
        <td>Division</td><td><asp:TextBox ID="txtDivision" runat="server"></asp:TextBox></td></tr>
    <tr><td>Department</td><td><asp:TextBox ID="txtDepartment" runat="server"></asp:TextBox></td>
        <td>Group</td><td><asp:TextBox ID="txtGroup" runat="server"></asp:TextBox></td></tr>
    <tr><td>Business Owner</td><td><asp:DropDownList ID="ddlBusinessOwnerID" runat="server"></asp:DropDownList></td>
        <td>IT Owner</td><td><asp:DropDownList ID="ddlITOwnerID" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Application Manager</td><td><asp:DropDownList ID="ddlApplicationManagerID" runat="server"></asp:DropDownList></td>
        <td>Primary Support</td><td><asp:DropDownList ID="ddlPrimarySupportUserID" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Secondary Support</td><td><asp:DropDownList ID="ddlSecondarySupportUserID" runat="server"></asp:DropDownList></td>
        <td>Go Live Date</td><td><rt:DateTextBox ID="dtbGoLiveDate" runat="server" /></td></tr>
    <tr><td>Decommissioned On</td><td><rt:DateTextBox ID="dtbDecommissionedOn" runat="server" /></td>
        <td>Documents</td><td><asp:HyperLink ID="hlDocuments" runat="server" Visible="false"></asp:HyperLink></td></tr>
    <tr><td>Description</td><td colspan="3"><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td colspan="3"><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
