<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicensesEdit" %>
<script type="text/javascript">
function SelectModel() { OpenUrl('Content.aspx?Page=Licenses/UC_LicenseModelSelect', 800, 600); }
function SetReturnValue(v) {
    var ids = ['<%= txtLicenseModelID.ClientID %>', '<%= txtLicenseModelName.ClientID %>', '<%= txtVendor.ClientID %>', '<%= txtProduct.ClientID %>'];
    for (var i = 0; i < ids.length; i++) document.getElementById(ids[i]).value = v[i];
}
function ChangeStatus() {
    document.getElementById('<%= dtbTerminatedOn.ClientID %>').disabled = document.getElementById('<%= ddlStatus.ClientID %>').selectedIndex == 0;
}
</script>
<table class="form">
    <tr><td>License Model ID</td><td><asp:TextBox ID="txtLicenseModelID" runat="server"></asp:TextBox>
        <a href="javascript:void(0)" onclick="SelectModel()">Select</a>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtLicenseModelID" ErrorMessage="Select a license model." CssClass="error"></asp:RequiredFieldValidator></td></tr>
    <tr><td>License Model</td><td><asp:TextBox ID="txtLicenseModelName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Vendor</td><td><asp:TextBox ID="txtVendor" runat="server"></asp:TextBox></td></tr>
    <tr><td>Product</td><td><asp:TextBox ID="txtProduct" runat="server"></asp:TextBox></td></tr>
    <tr><td>License Term</td><td><asp:DropDownList ID="ddlLicenseTerm" runat="server">
        <asp:ListItem>Perpetual</asp:ListItem><asp:ListItem>Annual</asp:ListItem><asp:ListItem>Subscription</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server">
        <asp:ListItem>Active</asp:ListItem><asp:ListItem>Terminated</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Purchase Type</td><td><asp:DropDownList ID="ddlPurchaseType" runat="server">
        <asp:ListItem>New</asp:ListItem><asp:ListItem>Upgrade</asp:ListItem><asp:ListItem>Additional</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Purchased On</td><td><rt:DateTextBox ID="dtbPurchasedOn" runat="server" /></td></tr>
    <tr><td>Terminated On</td><td><rt:DateTextBox ID="dtbTerminatedOn" runat="server" /></td></tr>
    <tr><td>Purchase Expires On</td><td><rt:DateTextBox ID="dataPurchaseExpiresOn" runat="server" /></td></tr>
    <tr><td>Amount Paid</td><td><asp:TextBox ID="txtAmountPaid" runat="server"></asp:TextBox>
        <asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txtAmountPaid" Type="Double" MinimumValue="0" MaximumValue="999999999" ErrorMessage="Enter an amount." CssClass="error"></asp:RangeValidator></td></tr>
    <tr><td>Next Purchase Date</td><td><rt:DateTextBox ID="dataNextPurchaseDate" runat="server" /></td></tr>
    <tr><td>Platform</td><td><asp:TextBox ID="txtPlatform" runat="server"></asp:TextBox></td></tr>
    <tr><td>Maintenance Support Agreement</td><td><asp:DropDownList ID="ddlSupportAgreement" runat="server">
        <asp:ListItem Value="1">Yes</asp:ListItem><asp:ListItem Value="0">No</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Maintenance Support Cost</td><td><asp:TextBox ID="txtSupportCost" runat="server"></asp:TextBox>
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtSupportCost" Type="Double" MinimumValue="0" MaximumValue="999999999" ErrorMessage="Enter an amount." CssClass="error"></asp:RangeValidator></td></tr>
    <tr><td>Maintenance Renewal Detail</td><td><asp:TextBox ID="txtMaintenanceRenewalDetail" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Unit</td><td><asp:TextBox ID="txtUnit" runat="server"></asp:TextBox>
        <asp:RangeValidator ID="RangeValidator4" runat="server" ControlToValidate="txtUnit" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="Enter a whole number." CssClass="error"></asp:RangeValidator></td></tr>
    <tr><td>Multiplying Factor</td><td><asp:TextBox ID="txtMultiplyingFactor" runat="server"></asp:TextBox>
        <asp:RangeValidator ID="RangeValidator5" runat="server" ControlToValidate="txtMultiplyingFactor" Type="Double" MinimumValue="0" MaximumValue="999999" ErrorMessage="Enter a number." CssClass="error"></asp:RangeValidator></td></tr>
    <tr><td>PO Number</td><td><asp:TextBox ID="txtPONumber" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtPONumber" ValidationExpression="[\w\-/]*" ErrorMessage="Letters, digits, - and / only." CssClass="error"></asp:RegularExpressionValidator></td></tr>
    <tr><td>Contract ID</td><td><asp:TextBox ID="txtContractID" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtContractID" ValidationExpression="\d*" ErrorMessage="Enter a number." CssClass="error"></asp:RegularExpressionValidator></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" />
        <asp:HyperLink ID="hlDocuments" runat="server" Visible="false" Text="Documents"></asp:HyperLink></td></tr>
</table>
