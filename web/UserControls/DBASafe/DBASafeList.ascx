<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DBASafeList" %>
<table class="form">
    <tr><td>System Type</td><td><asp:DropDownList ID="ddlSystemType" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>Database</asp:ListItem><asp:ListItem>Application</asp:ListItem><asp:ListItem>Server</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Sub Type</td><td><asp:TextBox ID="txtSystemSubType" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:TemplateField HeaderText="System Type" SortExpression="SystemType"><ItemTemplate><asp:HyperLink ID="hl" runat="server"></asp:HyperLink></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="SystemSubType" HeaderText="Sub Type" SortExpression="SystemSubType" />
        <asp:BoundField DataField="UserType" HeaderText="User Type" SortExpression="UserType" />
        <asp:BoundField DataField="DBMS" HeaderText="DBMS" SortExpression="DBMS" />
        <asp:BoundField DataField="InstanceName" HeaderText="Instance" SortExpression="InstanceName" />
        <asp:BoundField DataField="DatabaseName" HeaderText="Database" SortExpression="DatabaseName" />
        <asp:BoundField DataField="ServerName" HeaderText="Server" SortExpression="ServerName" />
        <asp:BoundField DataField="ApplicationName" HeaderText="Application" SortExpression="ApplicationName" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Access"><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=Common/GrantAccess&amp;ID=<%# Eval("ID") %>&amp;type=<%# GetGrantType() %>', 800, 600)">Grant</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
