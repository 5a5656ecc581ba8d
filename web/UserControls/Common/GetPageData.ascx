<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Common_GetPageData" %>
<asp:GridView ID="gvList" runat="server" AutoGenerateColumns="false" AllowSorting="true" CssClass="grid" OnRowDataBound="gvList_RowDataBound" OnSorting="gvList_Sorting" OnRowCreated="gvList_RowCreated"></asp:GridView>
<asp:HiddenField ID="hidID" runat="server" />
