<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_User_UC_SetRoleToUser" %>
<script type="text/javascript">
    function SetReturnValue(values) {
        document.getElementById('<%= hidUserID.ClientID %>').value = values[0];
        document.getElementById('<%= txtUserName.ClientID %>').value = values[1] + ' ' + values[2];
        document.getElementById('<%= cmdGetRoles.ClientID %>').click();
    }
</script>
<table class="form">
    <tr><td>User</td><td><asp:TextBox ID="txtUserName" runat="server"></asp:TextBox>
        <a href="#" onclick="return OpenUrl('Content.aspx?Page=Common/SearchUserByPage&amp;selecttype=false', 800, 600)">Select</a>
        <asp:HiddenField ID="hidUserID" runat="server" />
        <asp:Button ID="cmdGetRoles" runat="server" Text="Get Roles" OnClick="cmdGetRoles_Click" /></td></tr>
    <tr><td></td><td><asp:Label ID="lblUserInfo" runat="server"></asp:Label></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" AutoGenerateColumns="false" AllowSorting="true" CssClass="grid" OnRowDataBound="gvList_RowDataBound" OnSorting="gvList_Sorting">
    <Columns>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cb" runat="server" /><asp:HiddenField ID="hid" runat="server" Value='<%# Eval("ID") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Name" HeaderText="Role" SortExpression="Name" />
        <asp:BoundField DataField="Description" HeaderText="Description" SortExpression="Description" />
    </Columns>
</asp:GridView>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
