<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DatabaseDetailSelect" %>
<table class="form">
    <tr><td>DBMS</td><td><asp:DropDownList ID="ddlDBMSTypeID" runat="server"></asp:DropDownList></td>
        <td>Category</td><td><asp:DropDownList ID="ddlDatabaseCategory" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>Backup</asp:ListItem><asp:ListItem>Certification</asp:ListItem><asp:ListItem>Compliance</asp:ListItem><asp:ListItem>Demonstration</asp:ListItem><asp:ListItem>Development</asp:ListItem><asp:ListItem>Peer</asp:ListItem><asp:ListItem>Production</asp:ListItem><asp:ListItem>QA</asp:ListItem><asp:ListItem>Reporting</asp:ListItem><asp:ListItem>Test</asp:ListItem><asp:ListItem>Training</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Type</td><td><asp:DropDownList ID="ddlDatabaseType" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>OLTP</asp:ListItem><asp:ListItem>Data Warehouse</asp:ListItem><asp:ListItem>Mixed</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>Mission Critical</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <input type="button" value="Close" onclick="CloseSelf()" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound">
    <Columns>
        <asp:BoundField DataField="DBVendor" HeaderText="Vendor" SortExpression="DBVendor" />
        <asp:BoundField DataField="DBMS" HeaderText="DBMS" SortExpression="DBMS" />
        <asp:BoundField DataField="InstanceName" HeaderText="Instance" SortExpression="InstanceName" />
        <asp:BoundField DataField="DatabaseName" HeaderText="Database" SortExpression="DatabaseName" />
        <asp:BoundField DataField="ServerName" HeaderText="Server" SortExpression="ServerName" />
        <asp:BoundField DataField="DatabaseCategory" HeaderText="Category" SortExpression="DatabaseCategory" />
        <asp:BoundField DataField="DatabaseSize" HeaderText="Size" SortExpression="DatabaseSize" />
        <asp:TemplateField HeaderText="Cluster"><ItemTemplate><%# GetCluster(Eval("Cluster")) %></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
    </Columns>
</asp:GridView>
