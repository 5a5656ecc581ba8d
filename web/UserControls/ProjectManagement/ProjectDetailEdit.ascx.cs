/*
 * Shows a project record for editing or creates a new one, then saves the form back. On first load
 * it reads the project ID and optional database, server or application IDs from the query string
 * into view-state properties and fills the lists. For an existing project it copies the stored row
 * into the fields and replaces those IDs with the stored ones. The remaining ID then picks the
 * system type, checked in the order database, server, application, otherwise Other. cmdStore_Click
 * turns the form into a column-to-value Hashtable and rejects a duplicate name. For an existing
 * project it also rejects a Complete status while any activity is open, then updates or inserts.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Bll;
using Raltatix.Tool;
using Raltatix.Web;
using System.Data.SqlClient;

public partial class UserControls_ProjectManagement_ProjectDetailEdit : BasePage
{
    private const string tableName = "CO_ProjectDetail";
    private const string currentPagePermissionName = "ProjectManagement/ProjectDetailList";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region 返回按钮
            if (null != Request.UrlReferrer)
            {
                // The referrer is encoded as a JavaScript string so that quotes in the URL cannot
                // end the handler's string literal early; without a referrer the button becomes a
                // Close button instead.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            #endregion
            // ID is tested only for null, while the other three IDs also skip empty values.
            if (Request.Params["ID"] != null)
                iID = Format.GetIntByObject(Request.Params["ID"]);
            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            if (Request.Params["ServerID"] != null && Request.Params["ServerID"] != "")
                ServerID = Format.GetIntByObject(Request.Params["ServerID"]);
            if (Request.Params["ApplicationID"] != null && Request.Params["ApplicationID"] != "")
                ApplicationID = Format.GetIntByObject(Request.Params["ApplicationID"]);
            // These boxes only display the database details loaded below; txtID is also read back
            // on save as the DatabaseDetailID.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");

            //OSServer
            WebOSServer.BindDropDownList(ddlServerID);
            WebAPP_Applications.BindDropDownList(ddlApplicationID);
            hlAddServer.NavigateUrl = "javascript: void(0);";
            hlAddServer.Attributes.Add("onclick", "AddServer()");

            hlAddApplication.NavigateUrl = "javascript: void(0);";
            hlAddApplication.Attributes.Add("onclick", "AddApplication()");

            ddlSystemType.Attributes.Add("onchange", "ChangeSystemType(this)");

            // The owner list offers only users with IsDelete = 0 and IsActive = 1.
            Web_Sys_Users.BindDropDownList(ddlProjectOwnerID, "IsDelete = 0 and IsActive = 1");
            ddlStatus.Attributes.Add("onchange", "ChangeStatus();");

            if (iID > 0)
            {
                #region 显示Projects详细信息

                DataView dvProjectsList =
                    GetDataViewFromDataSet(
                        GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (null != dvProjectsList && dvProjectsList.Count > 0)
                {
                    Format.InitDropDownList(ddlSystemType, "", Format.GetStringByObject(dvProjectsList[0]["SystemType"]));
                    // The system type is locked for a saved project, so its linked ID column
                    // cannot switch to another kind on save.
                    ddlSystemType.Enabled = false;
                    Format.InitDropDownList(ddlApplicationID, "", Format.GetStringByObject(dvProjectsList[0]["ApplicationID"]));
                    Format.InitDropDownList(ddlServerID, "", Format.GetStringByObject(dvProjectsList[0]["ServerID"]));
                    txtProjectName.Text = Format.GetStringByObject(dvProjectsList[0]["ProjectName"]);
                    txtDescription.Text = Format.GetStringByObject(dvProjectsList[0]["Description"]);
                    Format.InitDropDownList(ddlCategory, "", Format.GetStringByObject(dvProjectsList[0]["Category"]));
                    Format.InitDropDownList(ddlPriority, "", Format.GetStringByObject(dvProjectsList[0]["Priority"]));
                    Format.InitDropDownList(ddlProjectOwnerID, "", Format.GetStringByObject(dvProjectsList[0]["ProjectOwnerID"]));
                    Format.InitDropDownList(ddlStatus, "", Format.GetStringByObject(dvProjectsList[0]["Status"]));
                    dtbActualFinishDate.Text = Format.GetStringByObject(dvProjectsList[0]["ActualFinishDate"], PublicData.CommonFormatDatetimeString);
                    dtbActualStartDate.Text = Format.GetStringByObject(dvProjectsList[0]["ActualStartDate"], PublicData.CommonFormatDatetimeString);
                    dtbPlannedFinishDate.Text = Format.GetStringByObject(dvProjectsList[0]["PlannedFinishDate"], PublicData.CommonFormatDatetimeString);
                    dtbPlannedStartDate.Text = Format.GetStringByObject(dvProjectsList[0]["PlannedStartDate"], PublicData.CommonFormatDatetimeString);
                    txtNotes.Text = Format.GetStringByObject(dvProjectsList[0]["Notes"]);
                    // The stored IDs overwrite any passed in the query string, so the branch below
                    // follows the saved row; a saved project whose three IDs are all 0 falls
                    // through to Other.
                    DatabaseDetailID = Format.GetIntByObject(dvProjectsList[0]["DatabaseDetailID"]);
                    ServerID = Format.GetIntByObject(dvProjectsList[0]["ServerID"]);
                    ApplicationID = Format.GetIntByObject(dvProjectsList[0]["ApplicationID"]);
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    // RelatedID is the project ID and FoldTypeID the ProjectDetail folder type as
                    // an int; the documents link appears only once the project has an ID, here or
                    // after an insert.
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.ProjectDetail, "Manage Project Detail Documentations"));
                    hlDocuments.Visible = true;
                }

                #endregion
            }
            else
            {
                //insert this project；项目负责人默认值为当前登陆的用户
                Format.InitDropDownList(ddlProjectOwnerID, "", GetUserID().ToString());
            }
            // Only one ID is honoured, with database first. Example: DatabaseDetailID 5 and
            // ServerID 3 select Database, and in that case ServerID is not applied to the server
            // list.
            if (DatabaseDetailID > 0)
            {
                Format.InitDropDownList(ddlSystemType, PublicData.SystemType.Database.ToString(), "");

                //获取数据其中的内容
                string strSQL = string.Format("select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}",
                    DatabaseDetailID);
                DataView dvDatabaseDetailsList = GetDataViewFromDataSet(GetService.SelectByText(strSQL));
                if (null != dvDatabaseDetailsList && dvDatabaseDetailsList.Count > 0)
                {
                    txtID.Text = Format.GetStringByObject(dvDatabaseDetailsList[0]["ID"]);
                    // The DBMS box shows vendor and DBMS joined by " -> ", for example "V -> D".
                    txtDBMS.Text = Format.GetStringByObject(dvDatabaseDetailsList[0]["DBVendor"]) + " -> " + Format.GetStringByObject(dvDatabaseDetailsList[0]["DBMS"]);
                    txtInstanceName.Text = Format.GetStringByObject(dvDatabaseDetailsList[0]["InstanceName"]);
                    txtDatabaseName.Text = Format.GetStringByObject(dvDatabaseDetailsList[0]["DatabaseName"]);
                    txtServerName.Text = Format.GetStringByObject(dvDatabaseDetailsList[0]["ServerName"]);
                }
            }
            else if (ServerID > 0)
            {
                Format.InitDropDownList(ddlSystemType, PublicData.SystemType.Server.ToString(), "");
                Format.InitDropDownList(ddlServerID, "", ServerID.ToString());
            }
            else if (ApplicationID > 0)
            {
                Format.InitDropDownList(ddlSystemType, PublicData.SystemType.Application.ToString(), "");
                Format.InitDropDownList(ddlApplicationID, "", ApplicationID.ToString());
            }
            else//一般
            {
                Format.InitDropDownList(ddlSystemType, PublicData.SystemType.Other.ToString(), "");
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is saved unless every validator on the page passes.
        if (Page.IsValid)
        {
            Hashtable ht = new Hashtable();
            ht["SystemType"] = ddlSystemType.SelectedValue;
            // Only the ID matching the chosen system type is kept, and the other two are stored as
            // 0. Example: type Server with server 12 selected stores ServerID 12, DatabaseDetailID
            // 0 and ApplicationID 0. The database ID comes from the read-only txtID text rather
            // than from a list.
            ht["DatabaseDetailID"] = ht["SystemType"].Equals(PublicData.SystemType.Database.ToString())
                ? Format.GetIntByString(txtID.Text.Trim())
                : 0;
            ht["ServerID"] = ht["SystemType"].Equals(PublicData.SystemType.Server.ToString())
                ? Format.GetIntByString(ddlServerID.SelectedValue)
                : 0;
            ht["ApplicationID"] = ht["SystemType"].Equals(PublicData.SystemType.Application.ToString())
                ? Format.GetIntByString(ddlApplicationID.SelectedValue)
                : 0;
            ht["ProjectName"] = txtProjectName.Text.Trim();
            ht["Description"] = txtDescription.Text.Trim();
            ht["Category"] = ddlCategory.SelectedValue;
            ht["Priority"] = ddlPriority.SelectedValue;
            ht["ProjectOwnerID"] = Format.GetIntByString(ddlProjectOwnerID.SelectedValue);
            ht["Status"] = ddlStatus.SelectedValue;
            // Dates are parsed with the same format string used to display them on load, so loaded
            // values round-trip unchanged.
            ht["ActualFinishDate"] = Format.GetDatebyString(dtbActualFinishDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["ActualStartDate"] = Format.GetDatebyString(dtbActualStartDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["PlannedFinishDate"] = Format.GetDatebyString(dtbPlannedFinishDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["PlannedStartDate"] = Format.GetDatebyString(dtbPlannedStartDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["Notes"] = txtNotes.Text.Trim();

            #region 判断Projects是否已经存在

            // The duplicate check looks for another row with the same name. For a new project iID
            // is 0, so "ID <> 0 or ID <= 0" matches every row with that name. When editing ID 7,
            // the project's own row is excluded.
            DataView dvPIDSQL =
                GetDataViewFromDataSet(
                    GetService.SelectByParameters("1", tableName,
                        string.Format(
                            "ProjectName = '{0}' and (ID <> {1} or ID <= 0)",
                            Sql.FilterInsertString(txtProjectName.Text.Trim()), iID)));
            if (null != dvPIDSQL && dvPIDSQL.Count > 0)
            {
                GenerateClientAlerm(Page, "Error: Project Already Exists.", false);
                return;
            }
            #endregion

            if (iID > 0)
            {
                // The open-activity check runs only for updates; a new project can be saved
                // straight away with a Complete status.
                if (Format.GetStringByObject(ht["Status"]).Equals("complete", StringComparison.OrdinalIgnoreCase))
                {
                    DataView dvAcs =
                    GetDataViewFromDataSet(
                        GetService.SelectByParameters("*", "CO_ProjectActivities",
                            string.Format("ProjectDetailID = {0}", iID)));
                    if (null != dvAcs && dvAcs.Count > 0)
                    {
                        // Setting RowFilter narrows Count to the matching rows, so any activity
                        // whose Status is not Complete blocks the save. A project with no
                        // activities passes.
                        dvAcs.RowFilter = string.Format("Status <> '{0}'", "Complete");
                        if (dvAcs.Count > 0)
                        {
                            GenerateClientAlerm(Page,
                                "Error: At least one of the Project Tasks is not complete.");
                            return;
                        }
                    }
                }
                #region 修改Projects

                // Only the update branch adds the Updated columns and only the insert branch adds
                // the Created ones, so each save carries just its own audit pair.
                ht["UpdatedBy"] = GetUserID();
                ht["UpdatedDate"] = DateTime.Now;

                bool bUpdateProjects =
                    GetService.UpdateByText(Sql.GetUpdateSql(tableName, ht, string.Format("ID = {0}", iID)));
                if (bUpdateProjects)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }

                #endregion
            }
            else
            {
                #region 新增Projects

                ht["CreatedBy"] = GetUserID();
                ht["CreatedDate"] = DateTime.Now;

                // The insert's return value becomes the view-state ID. When positive, later saves
                // on this page update that row instead of inserting again; a result of 0 or less
                // leaves the next save inserting.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, ht));

                if (iID > 0)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.ProjectDetail, "Manage Project Detail Documentations"));
                    hlDocuments.Visible = true;
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }

                #endregion
            }
        }
    }

    /// <summary>
    /// Every read goes to view state, so the ID set on first load or after an insert is the one
    /// cmdStore_Click sees on later postbacks.
    /// </summary>
    public int iID
    {
        get { return Format.GetIntByObject(ViewState["ID"]); }
        set { ViewState["ID"] = value; }
    }
    private bool isDelete = true;
    protected override void OnInit(System.EventArgs e)
    {
        // The check runs before base.OnInit and therefore before Page_Load. It receives the save
        // button and uses the list page's permission name rather than a name for this edit page.
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);
    }

    /// <summary>
    /// Like iID, this ID and the two below live in view state, and their values are set only during
    /// the first load.
    /// </summary>
    public int DatabaseDetailID
    {
        get { return Format.GetIntByObject(ViewState["DatabaseDetailID"]); }
        set { ViewState["DatabaseDetailID"] = value; }
    }

    public int ServerID
    {
        get { return Format.GetIntByObject(ViewState["ServerID"]); }
        set { ViewState["ServerID"] = value; }
    }

    public int ApplicationID
    {
        get { return Format.GetIntByObject(ViewState["ApplicationID"]); }
        set { ViewState["ApplicationID"] = value; }
    }
}
