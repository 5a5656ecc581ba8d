<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DataCapture_ImportData" %>
<table class="form">
    <tr><td>Data file (.csv, .xls, .xlsx)</td><td><asp:FileUpload ID="fileData" runat="server" onchange="FileUpload(this);" /></td></tr>
    <tr><td></td><td>
        <asp:Button ID="cmdRefresh" runat="server" Text="Refresh" OnClick="cmdRefreshClick" />
        <asp:Button ID="cmdImport" runat="server" Text="Import" OnClick="cmdImportClick" />
        <asp:Button ID="cmdClear" runat="server" Text="Clear" OnClick="cmdClear_Click" />
    </td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" OnPageIndexChanging="gvList_PageIndexChanging" OnRowEditing="gvList_RowEditing" OnRowCancelingEdit="gvList_RowCancelingEdit" OnRowUpdating="gvList_RowUpdating" OnRowDataBound="gvList_RowDataBound" OnSorting="gvList_Sorting">
    <Columns>
        <asp:CommandField ShowEditButton="true" />
        <asp:BoundField DataField="resultofimportdata" HeaderText="Result" ReadOnly="true" HtmlEncode="false" />
    </Columns>
</asp:GridView>
