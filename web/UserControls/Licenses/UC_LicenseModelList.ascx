<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseModelList" %>
<table class="form">
    <tr><td>Model Name</td><td><asp:TextBox ID="txtModelName" runat="server"></asp:TextBox></td>
        <td>Model Type</td><td><asp:DropDownList ID="ddlModelType" runat="server"></asp:DropDownList></td>
        <td><asp:Button ID="Search" runat="server" Text="Search" OnClick="Search_Click" />
            <asp:Button ID="Add" runat="server" Text="Add" OnClick="Add_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="LicenseModelID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="ModelName" HeaderText="Model Name" SortExpression="ModelName" />
        <asp:BoundField DataField="Type" HeaderText="Model Type" SortExpression="Type" />
        <asp:BoundField DataField="OrganizationName" HeaderText="Vendor" SortExpression="OrganizationName" />
        <asp:BoundField DataField="ProductName" HeaderText="Product" SortExpression="ProductName" />
        <asp:BoundField DataField="SoftwareEdition" HeaderText="Edition" SortExpression="SoftwareEdition" />
        <asp:BoundField DataField="Version" HeaderText="Version" SortExpression="Version" />
        <asp:BoundField DataField="ModelDescription" HeaderText="Description" HtmlEncode="false" />
        <asp:HyperLinkField Text="Licenses" DataNavigateUrlFields="LicenseModelID" DataNavigateUrlFormatString="~/Content.aspx?Page=Licenses/UC_LicensesList&LicenseModelID={0}" />
        <asp:HyperLinkField Text="Renewals" DataNavigateUrlFields="LicenseModelID" DataNavigateUrlFormatString="~/Content.aspx?Page=Licenses/UC_LicenseRenewalsList&LicenseModelID={0}" />
        <asp:HyperLinkField Text="Usage" DataNavigateUrlFields="LicenseModelID" DataNavigateUrlFormatString="~/Content.aspx?Page=Licenses/UC_LicenseUsageList&LicenseModelID={0}" />
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="LicenseModelID" DataNavigateUrlFormatString="~/Content.aspx?Page=Licenses/UC_LicenseModelView&LicenseModelID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
