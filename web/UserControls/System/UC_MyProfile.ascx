<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_System_UC_MyProfile" %>
<%@ Register TagPrefix="uc" TagName="UC_PersonalProfileEdit" Src="~/UserControls/System/UC_PersonalProfileEdit.ascx" %>
<h3>My Profile</h3>
<uc:UC_PersonalProfileEdit ID="UC_PersonalProfileEdit1" runat="server" />
