    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    
    public partial class UserControls_System_UC_MyProfile {
        
        /// <summary>
        /// UC_PersonalProfileEdit1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::UserControls_UC_PersonalProfileEdit UC_PersonalProfileEdit1;
    }
