<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_Servers_UC_OSServerList" %>
<table class="form">
    <tr><td>Server Name</td><td><asp:TextBox ID="txtServerName" runat="server"></asp:TextBox></td>
        <td>OS</td><td><asp:TextBox ID="txtOS" runat="server"></asp:TextBox></td>
        <td>Vendor</td><td><asp:TextBox ID="txtVendor" runat="server"></asp:TextBox></td></tr>
    <tr><td>Division</td><td><asp:TextBox ID="txtDivision" runat="server"></asp:TextBox></td>
        <td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Mission Critical</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td>
        <td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Active</asp:ListItem><asp:ListItem>Inactive</asp:ListItem><asp:ListItem>Decommissioned</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="btAdd" runat="server" Text="Add" OnClick="btAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ServerID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="ServerID" HeaderText="ID" SortExpression="ServerID" />
        <asp:BoundField DataField="ServerName" HeaderText="Server Name" SortExpression="ServerName" />
        <asp:BoundField DataField="IPAddress" HeaderText="IP Address" SortExpression="IPAddress" />
        <asp:BoundField DataField="OS" HeaderText="OS" SortExpression="OS" />
        <asp:BoundField DataField="VendorName" HeaderText="Vendor" SortExpression="VendorName" />
        <asp:BoundField DataField="Division" HeaderText="Division" SortExpression="Division" />
        <asp:BoundField DataField="Priority" HeaderText="Priority" SortExpression="Priority" />
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID=<%# Eval("ServerID") %>&FoldTypeID=<%# GetFoldType() %>&title=Manage Servers Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID=<%# Eval("ServerID") %>', 800, 600)">View</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
