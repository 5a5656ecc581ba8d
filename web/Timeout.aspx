<%@ Page Language="C#" AutoEventWireup="true" Inherits="Timeout" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <% if (isShow != "false") { %><p>Your session has timed out.</p><% } else { %><p>You have logged out.</p><% } %>
        <a href="Login.aspx" target="_top">Login again</a>
    </form>
</body>
</html>
