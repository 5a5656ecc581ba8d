<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_FindingList" %>
<table class="form">
    <tr><td>Findings</td><td><asp:TextBox ID="txtFindings" runat="server"></asp:TextBox></td>
        <td>Recommendations</td><td><asp:TextBox ID="txtRecommendations" runat="server"></asp:TextBox></td></tr>
    <tr><td>Resolution</td><td><asp:TextBox ID="txtResolution" runat="server"></asp:TextBox></td>
        <td>Resolution Status</td><td><asp:DropDownList ID="ddlResolutionStatus" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Open</asp:ListItem><asp:ListItem>In Progress</asp:ListItem><asp:ListItem>Resolved</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
        <asp:BoundField DataField="Findings" HeaderText="Findings" HtmlEncode="false" />
        <asp:BoundField DataField="Recommendations" HeaderText="Recommendations" HtmlEncode="false" />
        <asp:BoundField DataField="Resolution" HeaderText="Resolution" HtmlEncode="false" />
        <asp:BoundField DataField="ResolutionStatus" HeaderText="Status" SortExpression="ResolutionStatus" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
