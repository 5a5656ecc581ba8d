<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_Application_UC_ApplicationsList" %>
<table class="form">
    <tr><td>Application Name</td><td><asp:TextBox ID="txtApplicationName" runat="server"></asp:TextBox></td>
        <td>Product Name</td><td><asp:TextBox ID="txtProductName" runat="server"></asp:TextBox></td>
        <td>Vendor</td><td><asp:TextBox ID="txtVendor" runat="server"></asp:TextBox></td></tr>
    <tr><td>Division</td><td><asp:TextBox ID="txtDvision" runat="server"></asp:TextBox></td>
        <td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Mission Critical</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td>
        <td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Active</asp:ListItem><asp:ListItem>Inactive</asp:ListItem><asp:ListItem>Decommissioned</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="APPID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="APPID" HeaderText="ID" SortExpression="APPID" />
        <asp:BoundField DataField="ApplicationName" HeaderText="Application Name" SortExpression="ApplicationName" />
        <asp:BoundField DataField="VendorName" HeaderText="Vendor" SortExpression="VendorName" />
        <asp:BoundField DataField="PatchLevel" HeaderText="Patch Level" SortExpression="PatchLevel" />
        <asp:BoundField DataField="Division" HeaderText="Division" SortExpression="Division" />
        <asp:BoundField DataField="Priority" HeaderText="Priority" SortExpression="Priority" />
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:BoundField DataField="HtmlDescription" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="HtmlNotes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID=<%# Eval("APPID") %>&FoldTypeID=<%# GetFoldType() %>&title=Manage Application Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationView&ID=<%# Eval("APPID") %>', 800, 600)">View</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
