<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_FZ_DataAcquisitionList" %>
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
        <asp:BoundField DataField="DataSourceName" HeaderText="Data Source" SortExpression="DataSourceName" />
        <asp:BoundField DataField="DataSourceDescription" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="AcquistionMethod" HeaderText="Method" SortExpression="AcquistionMethod" />
        <asp:BoundField DataField="Frequency" HeaderText="Frequency" SortExpression="Frequency" />
        <asp:BoundField DataField="DataAcquistionEvent" HeaderText="Event" HtmlEncode="false" />
        <asp:BoundField DataField="AcquisitionStartDate" HeaderText="Start" SortExpression="AcquisitionStartDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="AcquisitionEndDate" HeaderText="End" SortExpression="AcquisitionEndDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID=<%# Eval("ID") %>&FoldTypeID=<%# GetFoldType() %>&title=Manage Data Acquisition Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
