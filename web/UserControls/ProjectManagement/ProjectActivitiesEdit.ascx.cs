/*
 * Edits one project activity row in CO_ProjectActivities. On first load it reads the ID and
 * ProjectDetailID query values into view state, fills the form from the stored row when ID is
 * positive, and shows the parent project's name. On save, cmdStore_Click checks the alert-message
 * rule and task-name uniqueness, builds a column-to-value Hashtable from the controls, and then
 * either updates the row by iID or inserts a new one and keeps the returned ID. Because iID lives
 * in view state, saving again on the same page after an insert becomes an update.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Raltatix.Tool;
using Raltatix.Web;
using Raltatix.Bll;

public partial class UserControls_ProjectManagement_ProjectActivitiesEdit : BasePage
{
    /// <summary>
    /// Table used for loading the row, for the duplicate-name check and for the insert or update
    /// SQL.
    /// </summary>
    private const string tableName = "CO_ProjectActivities";
    private const string currentPagePermissionName = "ProjectManagement/ProjectActivitiesList";
    /// <summary>
    /// Passed by reference to IsPermissionToVisit in OnInit, so its value after init is whatever
    /// that call leaves in it.
    /// </summary>
    private Boolean isDelete = true;
    protected override void OnInit(System.EventArgs e)
    {
        // The permission check runs before base.OnInit and is given the save button alongside the
        // permission name.
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);
    }
    /// <summary>
    /// Record being edited, kept in view state so it survives postbacks; the code treats a value of
    /// zero or below as a new record.
    /// </summary>
    public int iID
    {
        get
        {
            return Format.GetIntByObject(ViewState["ID"]);
        }
        set
        {
            ViewState["ID"] = value;
        }
    }

    /// <summary>
    /// Parent project of the activity; it can come from the query string, but a loaded row's own
    /// ProjectDetailID replaces it.
    /// </summary>
    public int ProjectDetailID
    {
        get
        {
            return Format.GetIntByObject(ViewState["ProjectDetailID"]);
        }
        set
        {
            ViewState["ProjectDetailID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.UrlReferrer != null)
            {
                // The return button goes back to the referring URL, encoded for a JavaScript
                // string literal; with no referrer it becomes a Close button instead.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // Both fields are rendered with a ReadOnly attribute so the user cannot type into
            // them.
            txtProjectName.Attributes.Add("ReadOnly", "true");
            txtNotifyTo.Attributes.Add("ReadOnly", "true");
            Web_CL_ContactList.BindDropDownList(ddlAssignedTo);
            ddlAssignedTo.Items.Insert(0, new ListItem("--", "0"));

            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            if (Request.Params["ProjectDetailID"] != null)
            {
                ProjectDetailID = Format.GetIntByObject(Request.Params["ProjectDetailID"]);
            }

            // Only a positive ID loads data; for example ?ID=12 fills the form from row 12, while
            // a missing ID leaves an empty form for a new activity.
            if (iID > 0)
            {
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters(
                    "*",
                    tableName,
                    String.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    // The stored parent ID overrides any query value, so the project name shown
                    // below belongs to the row's own project.
                    ProjectDetailID = Format.GetIntByObject(dv[0]["ProjectDetailID"]);
                    txtTaskName.Text = Format.GetStringByObject(dv[0]["TaskName"]);
                    Format.InitDropDownList(ddlPriority, "", Format.GetStringByObject(dv[0]["Priority"]));
                    Format.InitDropDownList(ddlAssignedTo, "", Format.GetStringByObject(dv[0]["AssignedToID"]));
                    txtProgress.Text = Format.GetStringByObject(dv[0]["Progress"], "f0");
                    Format.InitDropDownList(ddlStatus, "", Format.GetStringByObject(dv[0]["Status"]));
                    dtbTargetStartDate.Text = Format.GetStringByObject(dv[0]["TargetStartDate"], PublicData.CommonFormatDatetimeString);
                    dtbTargetEndDate.Text = Format.GetStringByObject(dv[0]["TargetEndDate"], PublicData.CommonFormatDatetimeString);
                    dtbActualStartDate.Text = Format.GetStringByObject(dv[0]["ActualStartDate"], PublicData.CommonFormatDatetimeString);
                    dtbActualEndDate.Text = Format.GetStringByObject(dv[0]["ActualEndDate"], PublicData.CommonFormatDatetimeString);
                    // Index 0 means alert on and index 1 means off, while saving treats
                    // SelectedValue "1" as on, so the first item is expected to carry value "1".
                    ddlAlert.SelectedIndex = Format.GetBoolByObject(dv[0]["Alert"]) ? 0 : 1;
                    dtbAlertDate.Text = Format.GetStringByObject(dv[0]["AlertDate"], PublicData.CommonFormatDatetimeString);
                    txtNotifyTo.Text = Format.GetStringByObject(dv[0]["NotifyTo"]);
                    txtAlertMessage.Text = Format.GetStringByObject(dv[0]["AlertMessage"]);
                    txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);

                    // The documents link needs a saved ID as RelatedID, so it is only shown for an
                    // existing record; it opens an 800 by 600 window through OpenUrl.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick",
                        String.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                        iID,
                        (int)PublicData.FoldType.ProjectActivities,
                        "Manage Project Activities Documentations"));
                    hlDocuments.Visible = true;
                }
            }

            if (ProjectDetailID > 0)
            {
                // The hidden field carries the parent ID in the form, and saving reads it from
                // there rather than from the view state property.
                hidProjectDetailID.Value = ProjectDetailID.ToString();
                DataView dv = GetDataViewFromDataSet(GetService.SelectByText(String.Format("select * from CO_ProjectDetail where ID = {0}", ProjectDetailID)));
                // The project name stays empty when the parent row is not found.
                txtProjectName.Text = dv == null || dv.Count <= 0 ? String.Empty : Format.GetStringByObject(dv[0]["ProjectName"]);
            }
        }
    }
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            // An alert switched on with a blank message is rejected before any database work.
            if (ddlAlert.SelectedValue == "1" && txtAlertMessage.Text.Trim().Length <= 0)
            {
                GenerateClientAlerm(Page, "Alert Message must enter value.");
                return;
            }

            Hashtable hashtable = new Hashtable();

            hashtable["ProjectDetailID"] = Format.GetIntByString(hidProjectDetailID.Value);
            hashtable["TaskName"] = txtTaskName.Text.Trim();
            hashtable["Priority"] = ddlPriority.SelectedValue;
            hashtable["AssignedToID"] = Format.GetIntByString(ddlAssignedTo.SelectedValue);
            hashtable["Progress"] = Format.GetDecimalByString(txtProgress.Text.Trim());
            hashtable["Status"] = ddlStatus.SelectedValue;
            hashtable["TargetStartDate"] = Format.GetDatebyString(dtbTargetStartDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            hashtable["TargetEndDate"] = Format.GetDatebyString(dtbTargetEndDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            hashtable["ActualStartDate"] = Format.GetDatebyString(dtbActualStartDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            hashtable["ActualEndDate"] = Format.GetDatebyString(dtbActualEndDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            hashtable["Alert"] = ddlAlert.SelectedValue.Equals("1");
            hashtable["AlertDate"] = Format.GetDatebyString(dtbAlertDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            hashtable["NotifyTo"] = txtNotifyTo.Text.Trim();
            hashtable["AlertMessage"] = txtAlertMessage.Text.Trim();
            hashtable["Description"] = txtDescription.Text.Trim();
            hashtable["Notes"] = txtNotes.Text.Trim();

            // Every save, insert or update, sets IsSystemSend to true.
            hashtable["IsSystemSend"] = true;

            // Task names must be unique across the whole table, not just within one project. When
            // editing row 7 named "Deploy", only another row with that name conflicts; for a new
            // record iID is 0, so any existing row with the name matches.
            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters(
                "1",
                tableName,
                String.Format("TaskName = '{0}' and (ID <> {1} or ID <= 0)", Sql.FilterInsertString(txtTaskName.Text.Trim()), iID)));
            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(Page, "Error: Task Already Exists.", false);
                return;
            }
                   
            if (iID > 0)
            {

                // Updates stamp only the Updated fields and inserts only the Created fields, so
                // the creation audit values are never overwritten.
                hashtable["UpdatedBy"] = GetUserID();
                hashtable["UpdatedDate"] = DateTime.Now;

                bool updated = GetService.UpdateByText(Sql.GetUpdateSql(tableName, hashtable, String.Format("ID = {0}", iID)));
                if (updated)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));

                    return;
                }

                GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
            else
            {
                hashtable["CreatedBy"] = GetUserID();
                hashtable["CreatedDate"] = DateTime.Now;

                // The insert result becomes iID; a positive value counts as success and also turns
                // the next save on this page into an update.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, hashtable));
                if (iID > 0)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                    // The documents link is enabled only now, because the new row finally has an
                    // ID to relate documents to.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick",
                        String.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                        iID,
                        (int)PublicData.FoldType.ProjectActivities,
                        "Manage Project Activities Documentations"));
                    hlDocuments.Visible = true;

                    return;
                }

                GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
        }
    }
}
