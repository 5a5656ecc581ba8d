public partial class UserControls_IssueManagement_UC_IL_IssueResolutionView
{
    protected global::System.Web.UI.WebControls.Label lblIssueTitle;
    protected global::System.Web.UI.WebControls.Label txtSummary;
    protected global::System.Web.UI.WebControls.Label txtDescription;
    protected global::System.Web.UI.WebControls.Label lblResolvedBy;
    protected global::System.Web.UI.WebControls.Label txtDateResolved;
    protected global::System.Web.UI.WebControls.Label txtNotes;
    protected global::System.Web.UI.WebControls.Label lblIamges;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdReturn;
}
