public partial class UserControls_IssueManagement_UC_IL_IssueDetailsEdit
{
    protected global::System.Web.UI.WebControls.DropDownList ddlSystemType;
    protected global::System.Web.UI.WebControls.TextBox txtID;
    protected global::System.Web.UI.WebControls.TextBox txtDBMS;
    protected global::System.Web.UI.WebControls.TextBox txtInstanceName;
    protected global::System.Web.UI.WebControls.TextBox txtDatabaseName;
    protected global::System.Web.UI.WebControls.TextBox txtServerName;
    protected global::System.Web.UI.WebControls.CustomValidator CustomValidator1;
    protected global::System.Web.UI.WebControls.DropDownList ddlApplicationID;
    protected global::System.Web.UI.WebControls.HyperLink hlAddApplication;
    protected global::System.Web.UI.WebControls.DropDownList ddlServerID;
    protected global::System.Web.UI.WebControls.HyperLink hlAddServer;
    protected global::System.Web.UI.WebControls.TextBox txtIssueName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected global::System.Web.UI.WebControls.TextBox txtIssueDescription;
    protected global::System.Web.UI.WebControls.DropDownList ddlIssueCategory;
    protected global::System.Web.UI.WebControls.DropDownList ddlSeverity;
    protected global::System.Web.UI.WebControls.DropDownList ddlPriority;
    protected global::Raltatix.Tool.DateTextBox dtbDateReported;
    protected global::System.Web.UI.WebControls.DropDownList ddlReportedByID;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.DropDownList ddlAssignedToID;
    protected global::Raltatix.Tool.DateTextBox dtbTargetDate;
    protected global::System.Web.UI.WebControls.CustomValidator CustomValidator2;
    protected global::Raltatix.Tool.DateTextBox dtbDateResolved;
    protected global::System.Web.UI.WebControls.CustomValidator CustomValidator3;
    protected global::System.Web.UI.WebControls.TextBox txtImpactAssessment;
    protected global::System.Web.UI.WebControls.TextBox txtNotes;
    protected global::System.Web.UI.WebControls.HyperLink hlDocuments;
    protected global::System.Web.UI.WebControls.HyperLink hlLog;
    protected global::System.Web.UI.WebControls.Button cmdStore;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdReturn;
}
