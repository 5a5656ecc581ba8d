<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Product_UC_CO_DocumentLibraryEdit" %>
<table class="form">
    <tr><td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Document Type</td><td><asp:DropDownList ID="ddlDocument" runat="server">
            <asp:ListItem>Installation Guide</asp:ListItem>
            <asp:ListItem>User Guide</asp:ListItem>
            <asp:ListItem>Release Notes</asp:ListItem>
            <asp:ListItem>White Paper</asp:ListItem>
            <asp:ListItem>Other</asp:ListItem>
        </asp:DropDownList></td></tr>
    <tr><td>Document Name</td><td><asp:TextBox ID="txtDocumentName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" />
        <asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false"></asp:HyperLink></td></tr>
</table>
