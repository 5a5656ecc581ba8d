<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_IL_LessonsLearnedEdit" %>
<script type="text/javascript">
    // The issue picker hands back: id, title, date resolved.
    function SetReturnValue(v) {
        document.getElementById('<%= hidIssueDetailID.ClientID %>').value = v[0];
        document.getElementById('<%= txtIssueName.ClientID %>').value = v[1];
    }
</script>
<asp:HiddenField ID="hidIssueDetailID" runat="server" />
<table class="form">
    <tr><td>Issue</td><td><asp:TextBox ID="txtIssueName" runat="server" />
        <a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=IssueManagement/UC_IL_IssueDetailsSelect', 800, 600)">Select</a></td></tr>
    <tr><td>Summary</td><td><asp:TextBox ID="txtSummary" runat="server" />
        <asp:RequiredFieldValidator ID="rfvSummary" runat="server" ControlToValidate="txtSummary" ErrorMessage="Required." CssClass="error" Display="Dynamic" /></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>Recommendations</td><td><asp:TextBox ID="txtRecommendations" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td></td><td><asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false" /></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
