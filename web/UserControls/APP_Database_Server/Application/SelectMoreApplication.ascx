<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_Application_SelectMoreApplication" %>
<script type="text/javascript">
function SetReturnValue(v) {
    var hidden = document.getElementById('<%= hidApplicationIds.ClientID %>'), div = document.getElementById('<%= divApplication.ClientID %>');
    var ids = v[0].split(','), names = v[1].split(',');
    if (hidden.value == '') hidden.value = ',';
    for (var i = 0; i < ids.length; i++) {
        if (hidden.value.indexOf(',' + ids[i] + ',') >= 0) continue;
        hidden.value += ids[i] + ',';
        div.innerHTML += '<div id="' + ids[i] + '" class="<%= divCss %>">Application Name: <u>' + names[i] + '</u>; &nbsp;<a href="javascript:void(0);" onclick="DeleteApplications(\'' + ids[i] + '\')">Delete</a></div>';
    }
}
</script>
<div>
    <asp:HiddenField ID="hidApplicationIds" runat="server" />
    <div id="divApplication" runat="server"></div>
    <% if (!IsView) { %><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=APP_Database_Server/Application/SelectApplicationByPage&selecttype=true&condition=<%= Server.UrlEncode(ProtectCondition(Condition)) %>', 800, 600)">Add Applications</a><% } %>
</div>
