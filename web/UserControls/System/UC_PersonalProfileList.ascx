<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_PersonalProfileList" %>
<table class="form">
    <tr><td>User ID</td><td><asp:TextBox ID="txtEmployeeId" runat="server"></asp:TextBox></td>
        <td>Login Id</td><td><asp:TextBox ID="txtLoginName" runat="server"></asp:TextBox></td>
        <td>Cell Phone</td><td><asp:TextBox ID="txtCellPhone" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" />
            <asp:Button ID="cmdLogin" runat="server" Text="Login" OnClick="cmdLogin_Click" Visible="false" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID" CssClass="grid"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:TemplateField HeaderText="View"><ItemTemplate><a href="#" onclick="return OpenUrl('Content.aspx?Page=UC_PersonalProfileView&amp;ID=<%# Eval("ID") %>', 800, 600)">View</a></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="LoginName" HeaderText="Login Id" SortExpression="LoginName" />
        <asp:BoundField DataField="EmployeeId" HeaderText="User ID" SortExpression="EmployeeId" />
        <asp:BoundField DataField="FirstName" HeaderText="First Name" SortExpression="FirstName" />
        <asp:BoundField DataField="LastName" HeaderText="Last Name" SortExpression="LastName" />
        <asp:BoundField DataField="CellPhone" HeaderText="Cell Phone" SortExpression="CellPhone" />
        <asp:BoundField DataField="EmailAddress" HeaderText="E-mail Address" SortExpression="EmailAddress" />
        <asp:HyperLinkField Text="Roles" HeaderText="Roles" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="~/Content.aspx?Page=System/UC_SetRoleToUser&amp;ID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
