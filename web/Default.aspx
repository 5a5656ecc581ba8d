<%@ Page Language="C#" AutoEventWireup="true" Inherits="_Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body class="frame">
    <form id="form1" runat="server">
        <iframe name="top" src="Top.aspx" class="top"></iframe>
        <div class="middle">
            <iframe name="left" src="Left.aspx" class="left"></iframe>
            <iframe name="main" src="Content.aspx" class="main"></iframe>
        </div>
        <iframe name="bottom" src="bottom.aspx" class="bottom"></iframe>
    </form>
</body>
</html>
