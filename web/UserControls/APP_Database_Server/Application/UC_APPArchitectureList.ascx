<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_Application_UC_APPArchitectureList" %>
<table class="form">
    <tr><td>Architecture Type</td><td><asp:DropDownList ID="ddlType" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Client/Server</asp:ListItem><asp:ListItem>Web</asp:ListItem><asp:ListItem>N-Tier</asp:ListItem><asp:ListItem>Desktop</asp:ListItem><asp:ListItem>Mainframe</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
        <asp:BoundField DataField="ArchitectureType" HeaderText="Architecture Type" SortExpression="ArchitectureType" />
        <asp:BoundField DataField="SubType" HeaderText="Sub Type" SortExpression="SubType" />
        <asp:BoundField DataField="DevelopmentPlatform" HeaderText="Development Platform" SortExpression="DevelopmentPlatform" />
        <asp:BoundField DataField="PlatformVersion" HeaderText="Platform Version" SortExpression="PlatformVersion" />
        <asp:BoundField DataField="SDK" HeaderText="SDK" SortExpression="SDK" />
        <asp:BoundField DataField="Detail" HeaderText="Detail" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID=<%# Eval("ID") %>&FoldTypeID=<%# GetFoldType() %>&title=Manage Application Architecture Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="~/Content.aspx?Page=APP_Database_Server/Application/UC_APPArchitectureView&ID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
