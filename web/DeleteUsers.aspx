<%@ Page Language="C#" AutoEventWireup="true" Inherits="DeleteUsers" %>
<%@ Register TagPrefix="uc" TagName="UC_Navigate" Src="~/UserControls/UC_Navigate.ascx" %>
<%@ Register TagPrefix="uc" TagName="UC_PersonalProfileList" Src="~/UserControls/System/UC_PersonalProfileList.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet - Delete users</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:UC_Navigate ID="UC_Navigate1" runat="server" />
    <h3>Delete users</h3>
    <uc:UC_PersonalProfileList ID="UC_PersonalProfileList1" runat="server" />
    </form>
</body>
</html>
