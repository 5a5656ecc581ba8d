<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicensesList" %>
<table class="form">
    <tr><td>License Term</td><td><asp:DropDownList ID="ddlLicenseTerm" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Perpetual</asp:ListItem><asp:ListItem>Annual</asp:ListItem><asp:ListItem>Subscription</asp:ListItem></asp:DropDownList></td>
        <td>Model</td><td><asp:DropDownList ID="ddlModel" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Purchase Type</td><td><asp:DropDownList ID="ddlPurchaseType" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>New</asp:ListItem><asp:ListItem>Upgrade</asp:ListItem><asp:ListItem>Additional</asp:ListItem></asp:DropDownList></td>
        <td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Active</asp:ListItem><asp:ListItem>Terminated</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="Search" runat="server" Text="Search" OnClick="Search_Click" />
            <asp:Button ID="Add" runat="server" Text="Add" OnClick="Add_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="LicenseID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="LicenseID" HeaderText="ID" SortExpression="LicenseID" />
        <asp:BoundField DataField="ModelName" HeaderText="Model" SortExpression="ModelName" />
        <asp:BoundField DataField="LicenseTerm" HeaderText="License Term" SortExpression="LicenseTerm" />
        <asp:BoundField DataField="PurchaseType" HeaderText="Purchase Type" SortExpression="PurchaseType" />
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:BoundField DataField="Unit" HeaderText="Unit" SortExpression="Unit" />
        <asp:BoundField DataField="MultiplyingFactor" HeaderText="Multiplying Factor" SortExpression="MultiplyingFactor" />
        <asp:BoundField DataField="TotalLicenses" HeaderText="Total Licenses" />
        <asp:TemplateField HeaderText="Support Agreement"><ItemTemplate><%# GetAgreement(Eval("MaintenanceSupportAgreement")) %></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="MaintenanceRenewalDetail" HeaderText="Maintenance Renewal Detail" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID=<%# Eval("LicenseID") %>&FoldTypeID=<%# GetFoldType() %>&title=Manage License Inventory Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="LicenseID" DataNavigateUrlFormatString="~/Content.aspx?Page=Licenses/UC_LicensesView&LicenseID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
