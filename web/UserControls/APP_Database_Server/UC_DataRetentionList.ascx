<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_DataRetentionList" %>
<table class="form">
    <tr><td>Database Name</td><td><asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
        <asp:BoundField DataField="DatabaseName" HeaderText="Database" SortExpression="DatabaseName" />
        <asp:BoundField DataField="InstanceName" HeaderText="Instance" SortExpression="InstanceName" />
        <asp:BoundField DataField="ServerName" HeaderText="Server" SortExpression="ServerName" />
        <asp:BoundField DataField="DataRetentionCategory" HeaderText="Category" SortExpression="DataRetentionCategory" />
        <asp:BoundField DataField="DataDescription" HeaderText="Data Description" HtmlEncode="false" />
        <asp:BoundField DataField="DataRetentionReason" HeaderText="Reason" />
        <asp:BoundField DataField="Compliance" HeaderText="Compliance" SortExpression="Compliance" />
        <asp:BoundField DataField="DataRetentionPeriod" HeaderText="Period" SortExpression="DataRetentionPeriod" />
        <asp:BoundField DataField="DataRetentionPeriodUnit" HeaderText="Unit" SortExpression="DataRetentionPeriodUnit" />
        <asp:BoundField DataField="DataTobeRetainedBy" HeaderText="Retained By" SortExpression="DataTobeRetainedBy" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID=<%# Eval("ID") %>&FoldTypeID=<%# GetFoldType() %>&title=Manage Data Retention Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID=<%# Eval("ID") %>&FoldTypeID=<%# GetRetentionPolicy() %>&title=Manage Data Retention Policy Documentations', 800, 600)">Policy</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
