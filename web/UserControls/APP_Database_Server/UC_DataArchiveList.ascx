<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_DataArchiveList" %>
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
        <asp:BoundField DataField="ArchiveJobTitle" HeaderText="Job Title" SortExpression="ArchiveJobTitle" />
        <asp:BoundField DataField="ArchiveMethod" HeaderText="Method" SortExpression="ArchiveMethod" />
        <asp:BoundField DataField="Descripton" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="VendorName" HeaderText="Vendor" SortExpression="VendorName" />
        <asp:BoundField DataField="ProductName" HeaderText="Product" SortExpression="ProductName" />
        <asp:BoundField DataField="ReasonToArchive" HeaderText="Reason" SortExpression="ReasonToArchive" />
        <asp:BoundField DataField="ArchiveFrequency" HeaderText="Frequency" SortExpression="ArchiveFrequency" />
        <asp:BoundField DataField="NextArchiveDueDate" HeaderText="Next Due" SortExpression="NextArchiveDueDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="DataArchived" HeaderText="Data Archived" SortExpression="DataArchived" />
        <asp:BoundField DataField="DataDescription" HeaderText="Data Description" HtmlEncode="false" />
        <asp:BoundField DataField="ArchiveMedia" HeaderText="Media" SortExpression="ArchiveMedia" />
        <asp:BoundField DataField="ArchiveMediaVendor" HeaderText="Media Vendor" SortExpression="ArchiveMediaVendor" />
        <asp:BoundField DataField="ArchiveMediaProduct" HeaderText="Media Product" SortExpression="ArchiveMediaProduct" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID=<%# Eval("ID") %>&FoldTypeID=<%# GetFoldType() %>&title=Manage Data Archiving Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
