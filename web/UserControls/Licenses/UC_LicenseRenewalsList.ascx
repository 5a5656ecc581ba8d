<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseRenewalsList" %>
<table class="form">
    <tr><td>License Term</td><td><asp:DropDownList ID="ddlLicenseTerm" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Perpetual</asp:ListItem><asp:ListItem>Annual</asp:ListItem><asp:ListItem>Subscription</asp:ListItem></asp:DropDownList></td>
        <td>Renewal Type</td><td><asp:DropDownList ID="ddlRenewalType" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>License</asp:ListItem><asp:ListItem>Maintenance</asp:ListItem><asp:ListItem>Support</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="Search" runat="server" Text="Search" OnClick="Search_Click" />
            <asp:Button ID="Add" runat="server" Text="Add" OnClick="Add_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="RenewalID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="RenewalID" HeaderText="ID" SortExpression="RenewalID" />
        <asp:BoundField DataField="ModelName" HeaderText="Model" SortExpression="ModelName" />
        <asp:BoundField DataField="LicenseTerm" HeaderText="License Term" SortExpression="LicenseTerm" />
        <asp:BoundField DataField="RenewalType" HeaderText="Renewal Type" SortExpression="RenewalType" />
        <asp:BoundField DataField="RenewedOn" HeaderText="Renewed On" SortExpression="RenewedOn" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="Amount" HeaderText="Amount" SortExpression="Amount" />
        <asp:BoundField DataField="NextRenewalDate" HeaderText="Next Renewal" SortExpression="NextRenewalDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="Unit" HeaderText="Unit" SortExpression="Unit" />
        <asp:BoundField DataField="MultiplyingFactor" HeaderText="Multiplying Factor" SortExpression="MultiplyingFactor" />
        <asp:BoundField DataField="TotalLicenses" HeaderText="Total Licenses" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID=<%# Eval("RenewalID") %>&FoldTypeID=<%# GetFoldType() %>&title=Manage License Renewals Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="RenewalID" DataNavigateUrlFormatString="~/Content.aspx?Page=Licenses/UC_LicenseRenewalsView&RenewalID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
