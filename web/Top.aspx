<%@ Page Language="C#" AutoEventWireup="true" Inherits="Top" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="~/UserControls/Top.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <uc:Top ID="Top1" runat="server" />
        <a href="Logout.aspx" target="main">Logout</a>
    </form>
</body>
</html>
