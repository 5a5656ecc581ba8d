<%@ Page Language="C#" AutoEventWireup="true" Inherits="bottom" %>
<%@ Register TagPrefix="uc" TagName="Bottom" Src="~/UserControls/Bottom.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <uc:Bottom ID="Bottom1" runat="server" />
    </form>
</body>
</html>
