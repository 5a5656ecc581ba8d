<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DataGrowthTrackingList" %>
<table class="form">
    <tr><td>Database</td><td><asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox></td>
        <td>Used Space From</td><td><asp:TextBox ID="txtSpace1" runat="server"></asp:TextBox></td>
        <td>To</td><td><asp:TextBox ID="txtSpace2" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:BoundField DataField="DBMS" HeaderText="DBMS" SortExpression="DBMS" />
        <asp:BoundField DataField="InstanceName" HeaderText="Instance" SortExpression="InstanceName" />
        <asp:BoundField DataField="DatabaseName" HeaderText="Database" SortExpression="DatabaseName" />
        <asp:BoundField DataField="ServerName" HeaderText="Server" SortExpression="ServerName" />
        <asp:BoundField DataField="Date" HeaderText="Date" SortExpression="Date" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="DatabaseTotalAllocatedSpace" HeaderText="Allocated Space" SortExpression="DatabaseTotalAllocatedSpace" DataFormatString="{0:f0}" />
        <asp:BoundField DataField="DatabaseActualUsedSpace" HeaderText="Used Space" SortExpression="DatabaseActualUsedSpace" DataFormatString="{0:f0}" />
        <asp:BoundField DataField="DatabaseActualUsedSpace1" HeaderText="Used %" DataFormatString="{0:f2}" />
        <asp:BoundField DataField="DatabaseMemoryUsage" HeaderText="Memory %" DataFormatString="{0:f2}" />
        <asp:BoundField DataField="ListOfFastlyGrowingTablespaces" HeaderText="Growing Tablespaces" HtmlEncode="false" />
        <asp:BoundField DataField="ListOfFastlyGrowingTables" HeaderText="Growing Tables" HtmlEncode="false" />
        <asp:BoundField DataField="ListOfFastlyGrowingIndexes" HeaderText="Growing Indexes" HtmlEncode="false" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
