/*
 * On first load only, points the embedded profile editor at the current user's ID and hides its
 * return button.
 */
using System;
using Raltatix.Web;
public partial class UserControls_System_UC_MyProfile : BasePage
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack) {
            
            UC_PersonalProfileEdit1.iID = UserID;
            UC_PersonalProfileEdit1.HideReturnButton();
        }
    }
    
}
