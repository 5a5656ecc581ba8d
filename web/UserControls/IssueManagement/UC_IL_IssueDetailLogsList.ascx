<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_IL_IssueDetailLogsList" %>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound">
    <Columns>
        <asp:BoundField DataField="UpdatedLogDate" HeaderText="Updated On" SortExpression="UpdatedLogDate" />
        <asp:BoundField DataField="DeletedLogDate" HeaderText="Deleted On" SortExpression="DeletedLogDate" />
        <asp:TemplateField HeaderText="Related To" SortExpression="SystemType"><ItemTemplate><asp:HyperLink ID="hl" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="IssueName" HeaderText="Title" SortExpression="IssueName" />
        <asp:BoundField DataField="Severity" HeaderText="Severity" SortExpression="Severity" />
        <asp:BoundField DataField="Priority" HeaderText="Priority" SortExpression="Priority" />
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:BoundField DataField="AssignName" HeaderText="Assigned To" SortExpression="AssignName" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
    </Columns>
</asp:GridView>
