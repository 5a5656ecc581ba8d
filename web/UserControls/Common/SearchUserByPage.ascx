<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Common_SearchUserByPage" %>
<%@ Register TagPrefix="uc" TagName="PageButton" Src="~/UserControls/Common/PageButton.ascx" %>
<%@ Register TagPrefix="uc" TagName="GetPageData" Src="~/UserControls/Common/GetPageData.ascx" %>
<table class="form">
    <tr><td>User Name</td><td><asp:TextBox ID="txtUserName" runat="server"></asp:TextBox></td>
        <td>User ID</td><td><asp:TextBox ID="txtUserID" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <input type="button" value="OK" onclick="ReturnSelectedRows(['strID', 'FirstName', 'LastName', 'Pager', 'PagerType', 'CellPhone', 'EmailAddress'])" />
            <input type="button" value="Close" onclick="CloseSelf()" /></td></tr>
</table>
<uc:GetPageData ID="GetPageData1" runat="server" />
<uc:PageButton ID="PageButton1" runat="server" />
