<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_IL_IssueResolutionList" %>
<table class="form">
    <tr><td>Summary</td><td><asp:TextBox ID="txtSummary" runat="server" /></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" DataKeyNames="ID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:BoundField DataField="IssueName" HeaderText="Issue" />
        <asp:BoundField DataField="Summary" HeaderText="Summary" HtmlEncode="false" />
        <asp:BoundField DataField="ResolvedDate" HeaderText="Resolved On" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate>
            <a href="Content.aspx?Page=IssueManagement/UC_IL_IssueResolutionView&amp;ID=<%# Eval("ID") %>">View</a>
            <a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&amp;RelatedID=<%# Eval("ID") %>&amp;FoldTypeID=<%# GetFoldType() %>&amp;title=Issue Resolution Documents', 800, 600)">Documents</a>
        </ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
