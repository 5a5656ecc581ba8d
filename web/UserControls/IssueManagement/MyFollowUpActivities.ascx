<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_MyFollowUpActivities" %>
<asp:GridView ID="gvList" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnRowDataBound="gvList_RowDataBound" OnSorting="gvList_Sorting"><Columns></Columns></asp:GridView>
<asp:TextBox ID="txtIssueTitle" runat="server"></asp:TextBox>
<asp:TextBox ID="txtActivityTitle" runat="server"></asp:TextBox>
<asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click"></asp:Button>
