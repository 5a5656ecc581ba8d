<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Common_GrantAccess" %>
<h3>Grant access to roles</h3>
<asp:GridView ID="gvList" runat="server" AutoGenerateColumns="false" AllowSorting="true" CssClass="grid" OnRowDataBound="gvList_RowDataBound" OnSorting="gvList_Sorting">
    <Columns>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cb" runat="server" /><asp:HiddenField ID="hid" runat="server" Value='<%# Eval("ID") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Name" HeaderText="Role" SortExpression="Name" />
        <asp:BoundField DataField="Description" HeaderText="Description" SortExpression="Description" />
    </Columns>
</asp:GridView>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
<input type="button" value="Close" onclick="CloseSelf()" />
