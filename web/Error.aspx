<%@ Page Language="C#" AutoEventWireup="true" Inherits="Error" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Error</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <p class="error"><asp:Label ID="lblError" runat="server"></asp:Label></p>
        <input type="button" id="cmdReturn" runat="server" value="Return" />
    </form>
</body>
</html>
