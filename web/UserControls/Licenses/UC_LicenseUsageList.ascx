<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseUsageList" %>
<table class="form">
    <tr><td>Division</td><td><asp:TextBox ID="txtDivision" runat="server"></asp:TextBox></td>
        <td>Department</td><td><asp:TextBox ID="txtDepartment" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="Search" runat="server" Text="Search" OnClick="Search_Click" />
            <asp:Button ID="Add" runat="server" Text="Add" OnClick="Add_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="UsageID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="UsageID" HeaderText="ID" SortExpression="UsageID" />
        <asp:BoundField DataField="ModelName" HeaderText="Model" SortExpression="ModelName" />
        <asp:BoundField DataField="VendorName" HeaderText="Vendor" SortExpression="VendorName" />
        <asp:BoundField DataField="ProductName" HeaderText="Product" SortExpression="ProductName" />
        <asp:BoundField DataField="ServerName" HeaderText="Server" SortExpression="ServerName" />
        <asp:BoundField DataField="Division" HeaderText="Division" SortExpression="Division" />
        <asp:BoundField DataField="Department" HeaderText="Department" SortExpression="Department" />
        <asp:BoundField DataField="Group" HeaderText="Group" SortExpression="Group" />
        <asp:BoundField DataField="ITOwner" HeaderText="IT Owner" SortExpression="ITOwner" />
        <asp:BoundField DataField="InstallatedOn" HeaderText="Installed On" SortExpression="InstallatedOn" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:BoundField DataField="InstallationType" HeaderText="Installation Type" SortExpression="InstallationType" />
        <asp:BoundField DataField="TotalLicenses" HeaderText="Total Licenses" SortExpression="TotalLicenses" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="UsageID" DataNavigateUrlFormatString="~/Content.aspx?Page=Licenses/UC_LicenseUsageView&UsageID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
