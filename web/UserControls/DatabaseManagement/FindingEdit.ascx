<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_FindingEdit" %>
<table class="form">
    <tr><td>Findings</td><td><asp:TextBox ID="txtFindings" runat="server" TextMode="MultiLine"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtFindings" ErrorMessage="Enter the findings." CssClass="error"></asp:RequiredFieldValidator></td></tr>
    <tr><td>Recommendations</td><td><asp:TextBox ID="txtRecommendations" runat="server" TextMode="MultiLine"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtRecommendations" ErrorMessage="Enter the recommendations." CssClass="error"></asp:RequiredFieldValidator></td></tr>
    <tr><td>Resolution</td><td><asp:TextBox ID="txtResolution" runat="server" TextMode="MultiLine"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtResolution" ErrorMessage="Enter the resolution." CssClass="error"></asp:RequiredFieldValidator></td></tr>
    <tr><td>Resolution Status</td><td><asp:DropDownList ID="ddlResolutionStatus" runat="server">
        <asp:ListItem>Open</asp:ListItem><asp:ListItem>In Progress</asp:ListItem><asp:ListItem>Resolved</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
