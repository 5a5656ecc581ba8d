<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ProjectManagement_ProjectDetailList" %>
<asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click"></asp:Button>
<asp:GridView ID="gvList" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnRowDeleting="gvList_RowDeleting" OnRowDataBound="gvList_RowDataBound" OnSorting="gvList_Sorting"><Columns></Columns></asp:GridView>
<asp:TextBox ID="txtProjectName" runat="server"></asp:TextBox>
<asp:DropDownList ID="ddlCategory" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddlPriority" runat="server"></asp:DropDownList>
<asp:TextBox ID="txtApplicationName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtServerName" runat="server"></asp:TextBox>
<asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click"></asp:Button>
