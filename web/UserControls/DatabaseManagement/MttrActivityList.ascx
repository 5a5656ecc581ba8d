<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_MttrActivityList" %>
<table class="form">
    <tr><td>Database</td><td><asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox></td>
        <td>Activity Type</td><td><asp:DropDownList ID="ddlActivityType" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>Restore Test</asp:ListItem><asp:ListItem>Failover Test</asp:ListItem><asp:ListItem>Actual Recovery</asp:ListItem></asp:DropDownList></td>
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
        <asp:BoundField DataField="ActivityType" HeaderText="Activity Type" SortExpression="ActivityType" />
        <asp:BoundField DataField="Frequency" HeaderText="Frequency" SortExpression="Frequency" />
        <asp:BoundField DataField="TestDate" HeaderText="Test Date" SortExpression="TestDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="NextTestDate" HeaderText="Next Test" SortExpression="NextTestDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="MTTR" HeaderText="MTTR (hours)" SortExpression="MTTR" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Documents"><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&amp;RelatedID=<%# Eval("ID") %>&amp;FoldTypeID=<%# GetFoldType() %>&amp;title=Manage MTTR Activity Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
