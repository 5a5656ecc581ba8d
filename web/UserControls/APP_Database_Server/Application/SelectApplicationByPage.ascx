<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_Application_SelectApplicationByPage" %>
<%@ Register TagPrefix="uc" TagName="PageButton" Src="~/UserControls/Common/PageButton.ascx" %>
<%@ Register TagPrefix="uc" TagName="GetPageData" Src="~/UserControls/Common/GetPageData.ascx" %>
<table class="form">
    <tr><td>Application Name</td><td><asp:TextBox ID="txtApplicationName" runat="server"></asp:TextBox></td>
        <td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Mission Critical</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td>
        <td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server">
            <asp:ListItem Value="">--</asp:ListItem><asp:ListItem>Active</asp:ListItem><asp:ListItem>Inactive</asp:ListItem><asp:ListItem>Decommissioned</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <input type="button" value="OK" onclick="ReturnSelectedRows(['strID', 'ApplicationName', 'PatchLevel', 'ProductID', 'Priority', 'Status'])" />
            <input type="button" value="Close" onclick="CloseSelf()" /></td></tr>
</table>
<uc:GetPageData ID="GetPageData1" runat="server" />
<uc:PageButton ID="PageButton1" runat="server" />
