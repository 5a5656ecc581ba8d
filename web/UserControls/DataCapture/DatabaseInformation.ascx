<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DataCapture_DatabaseInformation" %>
<table class="form">
    <tr><td>SQL Server login</td><td><asp:TextBox ID="txtLogin" runat="server"></asp:TextBox></td></tr>
    <tr><td>Password</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
    <tr><td></td><td>
        <asp:Button ID="cmdGet" runat="server" Text="Get Databases" OnClick="cmdGet_Click" />
        <asp:Button ID="cmdUpload" runat="server" Text="Upload" OnClick="cmdUpload_Click" />
    </td></tr>
</table>
<asp:Label ID="lblErrorMessage" runat="server" CssClass="error"></asp:Label>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" OnRowDataBound="gvList_RowDataBound" OnSorting="gvList_Sorting" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:CommandField ShowDeleteButton="true" />
        <asp:BoundField DataField="DBMS" HeaderText="DBMS" SortExpression="DBMS" />
        <asp:BoundField DataField="ServerName" HeaderText="Server Name" SortExpression="ServerName" />
        <asp:BoundField DataField="InstanceName" HeaderText="Instance Name" SortExpression="InstanceName" />
        <asp:BoundField DataField="DatabaseName" HeaderText="Database Name" SortExpression="DatabaseName" />
        <asp:BoundField DataField="IsClustered" HeaderText="Clustered" SortExpression="IsClustered" />
        <asp:BoundField DataField="InstanceSize" HeaderText="Instance Size (GB)" SortExpression="InstanceSize" />
        <asp:BoundField DataField="DatabaseSize" HeaderText="Database Size (GB)" SortExpression="DatabaseSize" />
        <asp:BoundField DataField="DatabaseVersion" HeaderText="Version" SortExpression="DatabaseVersion" />
        <asp:BoundField DataField="DatabaseEdition" HeaderText="Edition" SortExpression="DatabaseEdition" />
        <asp:BoundField DataField="PatchLevel" HeaderText="Patch Level" SortExpression="PatchLevel" />
    </Columns>
</asp:GridView>
