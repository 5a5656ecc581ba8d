<%@ Page Language="C#" AutoEventWireup="true" Inherits="GrabLocalDBInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <p>DBA Wallet keeps the inventory of your licenses, products, servers, applications and databases.</p>
        <input type="button" id="btReturn" runat="server" value="Return" />
    </form>
</body>
</html>
