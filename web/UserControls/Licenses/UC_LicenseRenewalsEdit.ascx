<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseRenewalsEdit" %>
<script type="text/javascript">
function SelectModel() { OpenUrl('Content.aspx?Page=Licenses/UC_LicenseModelSelect', 800, 600); }
function SetReturnValue(v) {
    var ids = ['<%= txtLicenseModelID.ClientID %>', '<%= txtLicenseModelName.ClientID %>', '<%= txtVendor.ClientID %>', '<%= txtProduct.ClientID %>'];
    for (var i = 0; i < ids.length; i++) document.getElementById(ids[i]).value = v[i];
}
</script>
<table class="form">
    <tr><td>License Model ID</td><td><asp:TextBox ID="txtLicenseModelID" runat="server"></asp:TextBox>
        <a href="javascript:void(0)" onclick="SelectModel()">Select</a></td></tr>
    <tr><td>License Model</td><td><asp:TextBox ID="txtLicenseModelName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Vendor</td><td><asp:TextBox ID="txtVendor" runat="server"></asp:TextBox></td></tr>
    <tr><td>Product</td><td><asp:TextBox ID="txtProduct" runat="server"></asp:TextBox></td></tr>
    <tr><td>License Term</td><td><asp:DropDownList ID="ddlLicenseTerm" runat="server">
        <asp:ListItem>Perpetual</asp:ListItem><asp:ListItem>Annual</asp:ListItem><asp:ListItem>Subscription</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Renewal Type</td><td><asp:DropDownList ID="ddlRenewalType" runat="server">
        <asp:ListItem>License</asp:ListItem><asp:ListItem>Maintenance</asp:ListItem><asp:ListItem>Support</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Renewed On</td><td><rt:DateTextBox ID="dtbRenewedOn" runat="server" /></td></tr>
    <tr><td>Amount</td><td><asp:TextBox ID="txtAmount" runat="server"></asp:TextBox></td></tr>
    <tr><td>Next Renewal Date</td><td><rt:DateTextBox ID="dtbNextRenewalDate" runat="server" /></td></tr>
    <tr><td>Unit</td><td><asp:TextBox ID="txtUnit" runat="server"></asp:TextBox></td></tr>
    <tr><td>Multiplying Factor</td><td><asp:TextBox ID="txtMultiplyingFactor" runat="server"></asp:TextBox></td></tr>
    <tr><td>PO Number</td><td><asp:TextBox ID="txtPONumber" runat="server"></asp:TextBox></td></tr>
    <tr><td>Contract ID</td><td><asp:TextBox ID="txtContractID" runat="server"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" />
        <asp:HyperLink ID="hlDocuments" runat="server" Visible="false" Text="Documents"></asp:HyperLink></td></tr>
</table>
