<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_DocumentationManageList" %>
<h3><asp:Label ID="lblTitle" runat="server"></asp:Label></h3>
<table class="form">
    <tr><td>File</td><td><asp:FileUpload ID="FileUpload1" runat="server" /></td></tr>
    <tr><td>Note</td><td><asp:TextBox ID="txtNotes" runat="server"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdUpdate" runat="server" Text="Upload" OnClick="cmd_update_Click" />
        <input type="button" value="Close" onclick="CloseSelf();" /></td></tr>
</table>
<div id="divProgress" runat="server">Uploading...</div>
<asp:HiddenField ID="hidFileNames" runat="server" />
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="DocumentationID" HeaderText="ID" SortExpression="DocumentationID" />
        <asp:TemplateField HeaderText="Document" SortExpression="DocumentName">
            <ItemTemplate><a href="<%# Eval("Path") %>" target="_blank"><%# Server.HtmlEncode(Eval("DocumentName").ToString()) %></a></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="Note" HeaderText="Note" HtmlEncode="false" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
