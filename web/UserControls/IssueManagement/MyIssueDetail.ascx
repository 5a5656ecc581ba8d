<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_MyIssueDetail" %>
<asp:GridView ID="gvList" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnRowDataBound="gvList_RowDataBound" OnSorting="gvList_Sorting"><Columns></Columns></asp:GridView>
<asp:TextBox ID="txtIssueName" runat="server"></asp:TextBox>
<asp:DropDownList ID="ddlIssueCategory" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddlPriority" runat="server"></asp:DropDownList>
<asp:TextBox ID="txtApplicationName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtServerName" runat="server"></asp:TextBox>
<asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click"></asp:Button>
