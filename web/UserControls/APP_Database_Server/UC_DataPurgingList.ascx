<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_DataPurgingList" %>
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
        <asp:BoundField DataField="PurgeJobTitle" HeaderText="Job Title" SortExpression="PurgeJobTitle" />
        <asp:BoundField DataField="PurgeMethod" HeaderText="Method" SortExpression="PurgeMethod" />
        <asp:BoundField DataField="Descripton" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="VendorName" HeaderText="Vendor" SortExpression="VendorName" />
        <asp:BoundField DataField="ProductName" HeaderText="Product" SortExpression="ProductName" />
        <asp:BoundField DataField="ReasonToPurge" HeaderText="Reason" SortExpression="ReasonToPurge" />
        <asp:BoundField DataField="PurgeFrequency" HeaderText="Frequency" SortExpression="PurgeFrequency" />
        <asp:BoundField DataField="NextPurgeDueDate" HeaderText="Next Due" SortExpression="NextPurgeDueDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="DataPurged" HeaderText="Data Purged" SortExpression="DataPurged" />
        <asp:BoundField DataField="DataDescription" HeaderText="Data Description" HtmlEncode="false" />
        <asp:BoundField DataField="PurgeMedia" HeaderText="Media" SortExpression="PurgeMedia" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID=<%# Eval("ID") %>&FoldTypeID=<%# GetFoldType() %>&title=Manage Data Purging Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
