/*
 * Fills the home page dashboard with counts for the signed-in user: active, due-this-week and
 * overdue projects, plus open, due and overdue activities, issues and follow-up activities. Each
 * area runs one SQL query and then gets its several counts by swapping RowFilter on the same
 * DataView. Count always reflects the filter set just before it is read. The week runs from the
 * Monday to the Sunday around today. Everything is computed only on first load, and the dashboard
 * links open popup windows through a client script.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using Raltatix.Data;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_UC_Homepage : BasePage
{
    #region Attribute Definition
    /// <summary>
    /// Status values compared against the Status or ActivityStatus columns; each is also the text
    /// of a SQL or RowFilter literal.
    /// </summary>
    private string projectStatus = "Active";
    private string projectComplete = "Complete";
    private string activityComplete = "Complete";
    private string issueResolved = "Resolved";
    private string followUpActivitiesComplete = "Complete";
    #endregion
    #region Protected Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // The labels keep their text in view state, so nothing is recomputed on postback.
        if (!IsPostBack)
        {
            // The links do not navigate; their onclick calls OpenUrl with the target page and a
            // window size of 800 × 600.
            hlMyDatabase.NavigateUrl = "javascript: void(0);";
            hlMyDatabase.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=DatabaseManagement/MyDatabaseDetail', 800, 600)"));

            hlMyProjects.NavigateUrl = "javascript: void(0);";
            hlMyProjects.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=ProjectManagement/MyProjects', 800, 600)"));

            hlMyActivities.NavigateUrl = "javascript: void(0);";
            hlMyActivities.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=ProjectManagement/MyActivities', 800, 600)"));

            hlMyIssue.NavigateUrl = "javascript: void(0);";
            hlMyIssue.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=IssueManagement/MyIssueDetail', 800, 600)"));

            hlMyFollowUpActivities.NavigateUrl = "javascript: void(0);";
            hlMyFollowUpActivities.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=IssueManagement/MyFollowUpActivities', 800, 600)"));

            #region Set MyDatabase
            int iUserID = GetUserID();
            // The three database summary child controls receive the user id to filter their own
            // data.
            MyDatabaseByRole1.iUserID = iUserID;
            MyDatabaseByCategory1.iUserID = iUserID;
            MyDatabaseByPriority1.iUserID = iUserID;
            #endregion
            #region Set Projects
            DayOfWeek dw = DateTime.Now.DayOfWeek;
            // Week bounds from the day of the week: on a Wednesday (3) Monday is today − 2 and
            // Sunday is today + 4; on a Sunday (0) they become today + 1 and today + 7, the
            // following week.
            DateTime dtMon = DateTime.Now.AddDays(1 - (int)dw);
            DateTime dtSun = DateTime.Now.AddDays(7 - (int)dw);
            // Selects only projects owned by the user; every project count below filters this one
            // result.
            string strText = string.Format("select pro.* from CO_ProjectDetail pro where pro.ProjectOwnerID = {0}", iUserID);
            DataView dvProject = Format.GetFromDataSet(GetService.SelectByText(strText));
            if (dvProject != null)
            {
                dvProject.RowFilter = string.Format("Status = '{0}'", projectStatus);
                lblProjectActive.Text = dvProject.Count.ToString();
                // Invariant culture formats the dates in the form DataView # literals expect;
                // .Date sets both bounds to midnight.
                dvProject.RowFilter = string.Format(CultureInfo.InvariantCulture, @"
(ActualFinishDate is not null and #{0}# <= ActualFinishDate and ActualFinishDate <= #{1}#) or
(ActualFinishDate is null and #{0}# <= PlannedFinishDate and PlannedFinishDate <= #{1}#)
                ", dtMon.Date, dtSun.Date);
                // A project counts as due this week by its actual finish date when one exists,
                // otherwise by its planned finish date.
                lblProjectDueThisWeek.Text = dvProject.Count.ToString();
                // Overdue means not complete and finishing on or before today, using the same
                // actual-else-planned choice of date.
                dvProject.RowFilter = string.Format(CultureInfo.InvariantCulture, @"
Status <> '{1}' and (
(ActualFinishDate is not null and ActualFinishDate <= #{0}#) or
(ActualFinishDate is null and PlannedFinishDate <= #{0}#))
", DateTime.Now.Date, projectComplete);
                lblProjectOverDue.Text = dvProject.Count.ToString();
            }
            #endregion
            #region Set Activities
            // Activities are matched to the user through the contact list, and completed ones are
            // excluded in SQL, so the first count is the number of open activities.
            strText = string.Format(@"
select * from CO_ProjectActivities act, CL_ContactList con 
where act.AssignedToID = con.ContactID and con.SystemUserID = {0} and Status <> '{1}'
", iUserID, activityComplete);
            DataView dvActivities = Format.GetFromDataSet(GetService.SelectByText(strText));
            if (dvActivities != null)
            {
                lblMyActivities.Text = dvActivities.Count.ToString();
                // Due this week uses the actual end date when one exists, otherwise the target end
                // date.
                dvActivities.RowFilter = string.Format(CultureInfo.InvariantCulture, @"
(ActualEndDate is not null and #{0}# <= ActualEndDate and ActualEndDate <= #{1}#) or
(ActualEndDate is null and #{0}# <= TargetEndDate and TargetEndDate <= #{1}#)
                ", dtMon.Date, dtSun.Date);
                lblActivitiesDueThisWeek.Text = dvActivities.Count.ToString();
                // No status condition is needed here because the query already dropped completed
                // activities.
                dvActivities.RowFilter = string.Format(CultureInfo.InvariantCulture, @"
(ActualEndDate is not null and ActualEndDate <= #{0}#) or
(ActualEndDate is null and TargetEndDate <= #{0}#)
", DateTime.Now.Date);
                lblActivitiesOverDue.Text = dvActivities.Count.ToString();
            }
            #endregion
            #region Set Issue
            // Issues are not filtered by status in SQL; each count below adds its own Status <>
            // Resolved condition.
            strText = string.Format(@"
select issue.* from IL_IssueDetails issue, CL_ContactList con 
where issue.AssignedToID = con.ContactID and con.SystemUserID = {0}
", iUserID);
            DataView dvIssue = Format.GetFromDataSet(GetService.SelectByText(strText));
            if (dvIssue != null)
            {
                dvIssue.RowFilter = string.Format("Status <> '{0}'", issueResolved);
                lblMyIssues.Text = dvIssue.Count.ToString();
                // Issues have a single TargetDate, so there is no actual-else-planned choice as
                // for projects and activities.
                dvIssue.RowFilter = string.Format(CultureInfo.InvariantCulture, @"
#{0}# <= TargetDate and TargetDate <= #{1}# and Status <> '{2}'
                ", dtMon.Date, dtSun.Date, issueResolved);
                lblIssueDueThisWeek.Text = dvIssue.Count.ToString();
                dvIssue.RowFilter = string.Format(CultureInfo.InvariantCulture, @"
TargetDate <= #{0}# and Status <> '{1}'
                ", DateTime.Now.Date, issueResolved);
                lblIssueOverdue.Text = dvIssue.Count.ToString();
            }
            #endregion
            #region Set FollowUp Activities
            // Completed follow-up activities are excluded in SQL, as for project activities, but
            // with the ActivityStatus column.
            strText = string.Format(@"
select * from IL_FollowUpActivities act, CL_ContactList con 
where act.AssignedToID = con.ContactID and con.SystemUserID = {0} and ActivityStatus <> '{1}'
", iUserID, followUpActivitiesComplete);
            DataView dvFollowUpActivities = Format.GetFromDataSet(GetService.SelectByText(strText));
            if (dvFollowUpActivities != null)
            {
                lblIssueActivities.Text = dvFollowUpActivities.Count.ToString();
                // Same due-this-week rule as the project activities, with PlannedEndDate in place
                // of TargetEndDate.
                dvFollowUpActivities.RowFilter = string.Format(CultureInfo.InvariantCulture, @"
(ActualEndDate is not null and #{0}# <= ActualEndDate and ActualEndDate <= #{1}#) or
(ActualEndDate is null and #{0}# <= PlannedEndDate and PlannedEndDate <= #{1}#)
                ", dtMon.Date, dtSun.Date);
                lblIssueActivitiesDueThisWeek.Text = dvFollowUpActivities.Count.ToString();
                dvFollowUpActivities.RowFilter = string.Format(CultureInfo.InvariantCulture, @"
(ActualEndDate is not null and ActualEndDate <= #{0}#) or
(ActualEndDate is null and PlannedEndDate <= #{0}#)
                ", DateTime.Now.Date);
                lblIssueActivitiesOverdue.Text = dvFollowUpActivities.Count.ToString();
            }
            #endregion
        }
    }
    #endregion
}
