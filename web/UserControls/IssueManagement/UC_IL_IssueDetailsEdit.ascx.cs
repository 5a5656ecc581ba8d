/*
 * Edits one row of IL_IssueDetails: Page_Load fills the form on first load, and cmdStore_Click
 * saves it on postback. Page_Load reads IDs from the query string into ViewState-backed properties
 * and binds the lookup lists. It then loads the stored row when iID is positive and picks a system
 * type from whichever related ID is set. cmdStore_Click rejects a duplicate issue name, gathers
 * the form into a column-to-value Hashtable, and then either logs and updates the existing row or
 * inserts a new one. After an insert, iID holds the new ID, so the next save updates that row.
 */
using System;
using System.Data;
using System.Collections;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_IssueManagement_UC_IL_IssueDetailsEdit : BasePage
{
    /// <summary>
    /// Starts true; IsPermissionToVisit receives it by reference and can change it during OnInit.
    /// </summary>
    private bool isDelete = true;

    /// <summary>
    /// Target table for the load, the duplicate-name check, the update and the insert.
    /// </summary>
    private const string tableName = "IL_IssueDetails";
    /// <summary>
    /// The permission key is the list control's path, not this edit control's own path.
    /// </summary>
    private const string currentPagePermissionName = "IssueManagement/UC_IL_IssueDetailsList";

    #region Parameters

    /// <summary>
    /// A value of 0 or less means a new issue. Page_Load loads the row and cmdStore_Click updates
    /// only when this is positive. Keeping it in ViewState lets the value survive the save
    /// postback.
    /// </summary>
    public int iID
    {
        get { return Format.GetIntByObject(ViewState["ID"]); }
        set { ViewState["ID"] = value; }
    }

    #endregion

    protected override void OnInit(EventArgs e)
    {
        // The permission check receives cmdStore and runs before base.OnInit.
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);

        base.OnInit(e);
    }

    /// <summary>
    /// Set from the query string or from the stored row. When positive, Page_Load selects the
    /// Database system type and shows that database's details in the read-only boxes.
    /// </summary>
    public int DatabaseDetailID
    {
        get { return Format.GetIntByObject(ViewState["DatabaseDetailID"]); }
        set { ViewState["DatabaseDetailID"] = value; }
    }

    /// <summary>
    /// When positive and no DatabaseDetailID is set, Page_Load selects the Server system type and
    /// preselects this server.
    /// </summary>
    public int ServerID
    {
        get { return Format.GetIntByObject(ViewState["ServerID"]); }
        set { ViewState["ServerID"] = value; }
    }

    /// <summary>
    /// Used only when neither DatabaseDetailID nor ServerID is positive; it selects the Application
    /// system type and this application.
    /// </summary>
    public int ApplicationID
    {
        get { return Format.GetIntByObject(ViewState["ApplicationID"]); }
        set { ViewState["ApplicationID"] = value; }
    }

    /// <summary>
    /// All setup runs only on the first request. On postbacks the controls keep their state through
    /// view state, and the row is not read again.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The referrer is JavaScript-encoded because it is placed inside a single-quoted
                // script string. Without a referrer, the button becomes a Close button for a popup
                // window.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // These lists must be bound before InitDropDownList selects the stored contact IDs
            // further down, or there would be no items to select.
            Web_CL_ContactList.BindDropDownList(ddlReportedByID);
            Web_CL_ContactList.BindDropDownList(ddlAssignedToID);

            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            // Empty query values are skipped, so an empty value leaves the property at its
            // ViewState value instead of converting "".
            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            if (Request.Params["ServerID"] != null && Request.Params["ServerID"] != "")
            {
                ServerID = Format.GetIntByObject(Request.Params["ServerID"]);
            }
            if (Request.Params["ApplicationID"] != null && Request.Params["ApplicationID"] != "")
            {
                ApplicationID = Format.GetIntByObject(Request.Params["ApplicationID"]);
            }
            // These boxes only display database detail data. txtID is still read back on save as
            // the DatabaseDetailID.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");

            WebOSServer.BindDropDownList(ddlServerID);
            WebAPP_Applications.BindDropDownList(ddlApplicationID);

            hlAddServer.NavigateUrl = "javascript: void(0);";
            hlAddServer.Attributes.Add("onclick", "AddServer()");

            hlAddApplication.NavigateUrl = "javascript: void(0);";
            hlAddApplication.Attributes.Add("onclick", "AddApplication()");

            ddlSystemType.Attributes.Add("onchange", "ChangeSystemType(this)");
            
            if (iID > 0)
            {
                // iID is an int, so the filter string holds only a number.
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    Format.InitDropDownList(ddlSystemType, "", Format.GetStringByObject(dv[0]["SystemType"]));
                    // The system type of an existing issue is fixed once it has been saved.
                    ddlSystemType.Enabled = false;
                    
                    Format.InitDropDownList(ddlApplicationID, "", Format.GetStringByObject(dv[0]["ApplicationID"]));
                    Format.InitDropDownList(ddlServerID, "", Format.GetStringByObject(dv[0]["ServerID"]));

                    txtIssueName.Text = Format.GetStringByObject(dv[0]["IssueName"]);
                    txtIssueDescription.Text = Format.GetStringByObject(dv[0]["IssueDescription"]);
                    Format.InitDropDownList(ddlIssueCategory, "", Format.GetStringByObject(dv[0]["IssueCategory"]));
                    Format.InitDropDownList(ddlSeverity, "", Format.GetStringByObject(dv[0]["Severity"]));
                    Format.InitDropDownList(ddlPriority, "", Format.GetStringByObject(dv[0]["Priority"]));
                    dtbDateReported.Text = Format.GetStringByObject(dv[0]["DateReported"], PublicData.CommonFormatDatetimeString);
                    Format.InitDropDownList(ddlReportedByID, "", Format.GetStringByObject(dv[0]["ReportedByID"]));
                    Format.InitDropDownList(ddlStatus, "", Format.GetStringByObject(dv[0]["Status"]));
                    Format.InitDropDownList(ddlAssignedToID, "", Format.GetStringByObject(dv[0]["AssignedToID"]));
                    dtbTargetDate.Text = Format.GetStringByObject(dv[0]["TargetDate"], PublicData.CommonFormatDatetimeString);
                    dtbDateResolved.Text = Format.GetStringByObject(dv[0]["DateResolved"], PublicData.CommonFormatDatetimeString);

                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                    txtImpactAssessment.Text = Format.GetStringByObject(dv[0]["ImpactAssessment"]);

                    // Stored related IDs replace any query-string values, so the branch below
                    // follows the saved row.
                    DatabaseDetailID = Format.GetIntByObject(dv[0]["DatabaseDetailID"]);
                    ServerID = Format.GetIntByObject(dv[0]["ServerID"]);
                    ApplicationID = Format.GetIntByObject(dv[0]["ApplicationID"]);

                    hlLog.NavigateUrl = "javascript: void(0);";
                    // The log and documents links appear only once the issue has an ID;
                    // cmdStore_Click sets the same links after an insert.
                    hlLog.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=IssueManagement/UC_IL_IssueDetailLogsList&ID={0}', 800, 600)", iID));
                    hlLog.Visible = true;

                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.IssueDetails, "Manage Issue Details Documentations"));
                    hlDocuments.Visible = true;
                }
            }
            // The first positive ID decides: database, then server, then application, otherwise
            // Other. Example: DatabaseDetailID 0, ServerID 5, ApplicationID 7 selects Server and
            // server 5.
            if (DatabaseDetailID > 0)
            {
                Format.InitDropDownList(ddlSystemType, PublicData.SystemType.Database.ToString(), "");
                
                // Joins the detail row with its DBMS type and its server name. DBVendor and DBMS,
                // used below, come from the joined type table.
                string sqlString = string.Format("select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}", DatabaseDetailID);
                DataView dv = GetDataViewFromDataSet(GetService.SelectByText(sqlString));
                if (dv != null && dv.Count > 0)
                {
                    txtID.Text = Format.GetStringByObject(dv[0]["ID"]);
                    // Shows vendor and DBMS joined by an arrow; for example, vendor V and DBMS D
                    // give "V -> D".
                    txtDBMS.Text = Format.GetStringByObject(dv[0]["DBVendor"]) + " -> " + Format.GetStringByObject(dv[0]["DBMS"]);
                    txtInstanceName.Text = Format.GetStringByObject(dv[0]["InstanceName"]);
                    txtDatabaseName.Text = Format.GetStringByObject(dv[0]["DatabaseName"]);
                    txtServerName.Text = Format.GetStringByObject(dv[0]["ServerName"]);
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

            else
            {
                Format.InitDropDownList(ddlSystemType, PublicData.SystemType.Other.ToString(), "");
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is saved unless all validators on the page pass.
        if (this.Page.IsValid)
        {
            // Case-insensitive name match that excludes the current row. With iID 0, every row
            // with that name matches, so a new issue cannot reuse a name. With iID 12, row 12
            // itself is ignored.
            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName,
                string.Format("upper(IssueName) = upper('{0}') and (ID <> {1} or ID <= 0)",
                    Sql.FilterInsertString(txtIssueName.Text.Trim()), iID)));

            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(this.Page, "Error: Data Already Exists.", false);
            }
            else
            {
                Hashtable ht = new Hashtable();
                ht["SystemType"] = ddlSystemType.SelectedValue;
                // Only the related ID for the chosen system type is kept; the other two are stored
                // as 0. Example: type Server with server "5" stores ServerID 5, DatabaseDetailID 0
                // and ApplicationID 0. The database ID comes from the txtID box, not from the
                // property.
                ht["DatabaseDetailID"] = ht["SystemType"].Equals(PublicData.SystemType.Database.ToString()) ? Format.GetIntByString(txtID.Text.Trim()) : 0;
                ht["ServerID"] = ht["SystemType"].Equals(PublicData.SystemType.Server.ToString()) ? Format.GetIntByString(ddlServerID.SelectedValue) : 0;
                ht["ApplicationID"] = ht["SystemType"].Equals(PublicData.SystemType.Application.ToString()) ? Format.GetIntByString(ddlApplicationID.SelectedValue) : 0;

                ht["IssueName"] = txtIssueName.Text.Trim();
                ht["IssueDescription"] = txtIssueDescription.Text.Trim();
                ht["IssueCategory"] = ddlIssueCategory.SelectedValue;
                ht["Severity"] = ddlSeverity.SelectedValue;
                ht["Priority"] = ddlPriority.SelectedValue;
                // Parsed with the same format string used to display the dates in Page_Load.
                ht["DateReported"] = Format.GetDatebyString(dtbDateReported.Text.Trim(), PublicData.CommonFormatDatetimeString);
                ht["ReportedByID"] = Format.GetIntByString(ddlReportedByID.SelectedValue);
                ht["Status"] = ddlStatus.SelectedValue;
                ht["AssignedToID"] = ddlAssignedToID.SelectedValue;
                ht["TargetDate"] = Format.GetDatebyString(dtbTargetDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
                ht["DateResolved"] = Format.GetDatebyString(dtbDateResolved.Text.Trim(), PublicData.CommonFormatDatetimeString);

                ht["ImpactAssessment"] = txtImpactAssessment.Text.Trim();
                ht["Notes"] = txtNotes.Text.Trim();

                if (iID > 0)
                {
                    // Marking an issue Resolved, in any letter case, is refused while a follow-up
                    // activity for it is not Complete.
                    if(Format.GetStringByObject(ht["Status"]).Equals("Resolved", StringComparison.OrdinalIgnoreCase))
                    {
                        DataView dvFrowUp = GetDataViewFromDataSet(GetService.SelectByParameters("*", "IL_FollowUpActivities", string.Format("IssueDetailID = {0}", iID)));
                        if (dvFrowUp != null && dvFrowUp.Count > 0)
                        {
                            // RowFilter narrows the fetched rows in memory, so Count now counts
                            // only activities that are not Complete.
                            dvFrowUp.RowFilter = string.Format("ActivityStatus <> '{0}'", "Complete");
                            if(dvFrowUp.Count > 0)
                            {
                                GenerateClientAlerm(this.Page, "Error: One or more activities associated to this issue are not completed.");
                                // Returning here skips both the log insert and the update, so
                                // nothing changes.
                                return;
                            }
                        }
                    }

                    ht["UpdatedBy"] = GetUserID();
                    ht["UpdatedDate"] = DateTime.Now;

                    // Copies the stored row into the log table before the update, so the log keeps
                    // the previous values. It records the current user as LogBy, getdate() as
                    // UpdatedLogDate and null as DeletedLogDate. If this ran after the update, the
                    // log would hold the new values instead.
                    string logSql = string.Format(@"
insert into [IL_IssueDetailsLog](
[IssueDetailID] ,[DeletedLogDate] ,[UpdatedLogDate] ,[LogBy] ,[SystemType] ,[DatabaseDetailID] ,[ServerID] ,[ApplicationID] ,[IssueName] ,[IssueDescription] ,[IssueCategory] ,[Severity] ,[Priority] ,[DateReported] ,[ReportedByID] ,[Status] ,[AssignedToID] ,[DateResolved] ,[TargetDate] ,[Notes] ,[ImpactAssessment] ,[CreatedDate] ,[CreatedBy] ,[UpdatedDate] ,[UpdatedBy]) 
select 
           [ID] , null            , getdate()       , {0}    ,[SystemType] ,[DatabaseDetailID] ,[ServerID] ,[ApplicationID] ,[IssueName] ,[IssueDescription] ,[IssueCategory] ,[Severity] ,[Priority] ,[DateReported] ,[ReportedByID] ,[Status] ,[AssignedToID] ,[DateResolved] ,[TargetDate] ,[Notes] ,[ImpactAssessment] ,[CreatedDate] ,[CreatedBy] ,[UpdatedDate] ,[UpdatedBy]
from IL_IssueDetails
where ID = {1}
", GetUserID(), iID);
                    GetService.InsertByText(logSql);

                    // GetUpdateSql takes the Hashtable keys as column names and limits the update
                    // to this ID.
                    bool blUpdate = GetService.UpdateByText(Sql.GetUpdateSql(tableName, ht, string.Format("ID = {0}", iID)));
                    if (blUpdate == true)
                    {
                        GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                    }
                    else
                    {
                        GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                    }
                }
                else
                {
                    
                    ht["CreatedBy"] = GetUserID();
                    ht["CreatedDate"] = DateTime.Now;

                    // The insert's result is taken as the new row ID. Storing it in iID makes a
                    // second click update this row instead of inserting a duplicate.
                    iID = GetService.InsertByText(Sql.GetInsertSql(tableName, ht));
                    if (iID > 0)
                    {
                        GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                        
                        // Shows the same links Page_Load shows for existing issues, now that an ID
                        // exists.
                        hlLog.NavigateUrl = "javascript: void(0);";
                        hlLog.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=IssueManagement/UC_IL_IssueDetailLogsList&ID={0}', 800, 600)", iID));
                        hlLog.Visible = true;

                        hlDocuments.NavigateUrl = "javascript: void(0);";
                        hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.IssueDetails, "Manage Issue Details Documentations"));
                        hlDocuments.Visible = true;
                    }
                    else
                    {
                        GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                    }
                }
            }
        }
    }
}
