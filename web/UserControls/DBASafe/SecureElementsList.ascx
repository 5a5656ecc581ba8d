<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DBASafe_SecureElementsList" %>
<table class="form">
    <tr><td>System Type</td><td><asp:DropDownList ID="ddlSystemType" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>Database</asp:ListItem><asp:ListItem>Application</asp:ListItem><asp:ListItem>Server</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:TemplateField HeaderText="System Type" SortExpression="SystemType"><ItemTemplate><asp:HyperLink ID="hl" runat="server"></asp:HyperLink></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="DatabaseName" HeaderText="Database" SortExpression="DatabaseName" />
        <asp:BoundField DataField="ServerName" HeaderText="Server" SortExpression="ServerName" />
        <asp:BoundField DataField="ApplicationName" HeaderText="Application" SortExpression="ApplicationName" />
        <asp:BoundField DataField="SecureElement01" HeaderText="Element 1" />
        <asp:BoundField DataField="SecureElement02" HeaderText="Element 2" />
        <asp:BoundField DataField="SecureElement03" HeaderText="Element 3" />
        <asp:BoundField DataField="SecureElement04" HeaderText="Element 4" />
        <asp:BoundField DataField="SecureElement05" HeaderText="Element 5" />
        <asp:BoundField DataField="SecureElement06" HeaderText="Element 6" />
        <asp:BoundField DataField="SecureElement07" HeaderText="Element 7" />
        <asp:BoundField DataField="SecureElement08" HeaderText="Element 8" />
        <asp:BoundField DataField="SecureElement09" HeaderText="Element 9" />
        <asp:BoundField DataField="SecureElement10" HeaderText="Element 10" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
