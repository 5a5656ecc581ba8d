<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_COContactorManagement" %>
<table class="form">
    <tr><td>Organization Name</td><td><asp:TextBox ID="txtOrganizationName" runat="server"></asp:TextBox></td>
        <td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server">
            <asp:ListItem Value="">--</asp:ListItem>
            <asp:ListItem>Active</asp:ListItem>
            <asp:ListItem>Inactive</asp:ListItem>
        </asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="Button1_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ContactorID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="ContactorID" HeaderText="ID" SortExpression="ContactorID" />
        <asp:BoundField DataField="ContactorTypeName" HeaderText="Type" />
        <asp:BoundField DataField="PrequalifiedName" HeaderText="Prequalified" />
        <asp:BoundField DataField="OrganizationName" HeaderText="Organization Name" SortExpression="OrganizationName" />
        <asp:BoundField DataField="City" HeaderText="City" SortExpression="City" />
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:BoundField DataField="Rating" HeaderText="Rating" SortExpression="Rating" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="ContactorID" DataNavigateUrlFormatString="~/Content.aspx?Page=Vendor/UC_ViewContactor&ID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
