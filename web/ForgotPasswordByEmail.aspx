<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="ForgotPasswordByEmail" Src="~/UserControls/ForgotPasswordByEmail.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet - Forgot login id and password</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h3>Forgot login id and password</h3>
    <uc:ForgotPasswordByEmail ID="ForgotPasswordByEmail1" runat="server" />
    <p><a href="Login.aspx">Login</a></p>
    </form>
</body>
</html>
