<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="ForgotPassword" Src="~/UserControls/ForgotPassword.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet - Forgot password</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h3>Forgot password</h3>
    <uc:ForgotPassword ID="ForgotPassword1" runat="server" />
    <p><a href="ForgotPasswordByEmail.aspx">Forgot the login id too?</a> <a href="Login.aspx">Login</a></p>
    </form>
</body>
</html>
