<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_CL_ContactList" %>
<table class="form">
    <tr><td>Name</td><td><asp:TextBox ID="txtName" runat="server"></asp:TextBox></td>
        <td>Contact Type</td><td><asp:TextBox ID="txtContactType" runat="server"></asp:TextBox></td>
        <td>Title</td><td><asp:TextBox ID="txtTitle" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
            <asp:Button ID="BtAdd" runat="server" Text="Add" OnClick="BtAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ContactID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="ContactID" HeaderText="ID" SortExpression="ContactID" />
        <asp:BoundField DataField="FirstName" HeaderText="First Name" SortExpression="FirstName" />
        <asp:BoundField DataField="LastName" HeaderText="Last Name" SortExpression="LastName" />
        <asp:BoundField DataField="ContactType" HeaderText="Contact Type" SortExpression="ContactType" />
        <asp:BoundField DataField="Title" HeaderText="Title" SortExpression="Title" />
        <asp:BoundField DataField="CompanyName" HeaderText="Company Name" SortExpression="CompanyName" />
        <asp:BoundField DataField="EmailAddress" HeaderText="Email Address" SortExpression="EmailAddress" />
        <asp:BoundField DataField="PhoneOffice" HeaderText="Phone Office" SortExpression="PhoneOffice" />
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="ContactID" DataNavigateUrlFormatString="~/Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
