<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Common_BusinessUnitsSelect" %>
<table class="form">
    <tr><td>Division</td><td><asp:TextBox ID="txtDivision" runat="server"></asp:TextBox></td>
        <td>Department</td><td><asp:TextBox ID="txtDepartment" runat="server"></asp:TextBox></td>
        <td>Group</td><td><asp:TextBox ID="txtGroup" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <input type="button" value="Close" onclick="CloseSelf()" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" AutoGenerateColumns="false" AllowSorting="true" CssClass="grid" OnRowDataBound="gvList_RowDataBound" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="UnitTypeID" HeaderText="ID" SortExpression="UnitTypeID" />
        <asp:BoundField DataField="Division" HeaderText="Division" SortExpression="Division" />
        <asp:BoundField DataField="Department" HeaderText="Department" SortExpression="Department" />
        <asp:BoundField DataField="Group" HeaderText="Group" SortExpression="Group" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
    </Columns>
</asp:GridView>
