/*
 * Loads, edits and saves one row of DB_DBMSJobs, keeping its job ID and parent database-detail ID
 * in ViewState so they survive postbacks. On first load Page_Load reads ID and DatabaseDetailID
 * from the request, and InitForm fills the fields from the job row and may overwrite
 * DatabaseDetailID with the row's own value. The read-only database fields are then filled from
 * DB_DatabaseDetail joined to its DBMS type and server. cmdStore_Click rejects a duplicate title,
 * builds a column-to-value Hashtable, derives NetTime from the start and end fields, and then
 * updates or inserts depending on whether iID is positive.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_Databases_UC_DB_DBMSJobsEdit : BasePage
{
    private string tableName = "DB_DBMSJobs";
    private bool isDelete = true;

    /// <summary>
    /// Positive means an existing job; cmdStore_Click treats zero or below as a new one and sets it
    /// from the insert result.
    /// </summary>
    public int iID
    {
        get { return Format.GetIntByObject(ViewState["ID"]); }
        set { ViewState["ID"] = value; }
    }
    /// <summary>
    /// Parent DB_DatabaseDetail row, set first from the query string and then from the stored job
    /// row in InitForm.
    /// </summary>
    public int DatabaseDetailID
    {
        get { return Format.GetIntByObject(ViewState["DatabaseDetailID"]); }
        set { ViewState["DatabaseDetailID"] = value; }
    }
    /// <summary>
    /// The edit control checks access under the list page's permission name, so both controls share
    /// one permission entry.
    /// </summary>
    private const string currentPagePermissionName = "Databases/UC_DB_DBMSJobsList";

    protected override void OnInit(EventArgs e)
    {
        // The check runs before base.OnInit, with the store button and isDelete (by reference)
        // handed to it.
        base.IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);
    }
    private void InitForm(int id)
    {
        if (id>0)
        {
            // The query filters on iID rather than the id argument; Page_Load passes iID, so the
            // two agree.
            DataView dv = base.GetDataViewFromDataSet(base.GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
            if (dv!=null && dv.Count>0)
            {
                txtTitle.Text = Format.GetStringByObject(dv[0]["Title"]);
                txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                Format.InitDropDownList(this.ddlImportance, string.Empty, Format.GetStringByObject(dv[0]["Importance"]));
                Format.InitDropDownList(this.ddlJobType, string.Empty, Format.GetStringByObject(dv[0]["JobType"]));
                Format.InitDropDownList(this.ddlPrivilegesRequired, string.Empty, Format.GetStringByObject(dv[0]["PrivilegesRequired"]));
                Format.InitDropDownList(this.ddlRuntimeResourceUsage, string.Empty, Format.GetStringByObject(dv[0]["RuntimeResourceUsage"]));
                Format.InitDropDownList(this.ddlHostServerID, string.Empty, Format.GetStringByObject(dv[0]["HostServerID"]));
                Format.InitDropDownList(this.ddlRecurrence, string.Empty, Format.GetStringByObject(dv[0]["Recurrence"]));
                txtFrequency.Text = Format.GetStringByObject(dv[0]["Frequency"]);
                Format.InitDropDownList(this.ddlDay, string.Empty, Format.GetStringByObject(dv[0]["Day"]));
                Format.InitDropDownList(this.ddlMonth, string.Empty, Format.GetStringByObject(dv[0]["Month"]));
                // Dates and times are shown in separate boxes using the shared formats, and
                // cmdStore_Click parses them back with the same format strings.
                dtbStartDate.Text = Format.GetStringByObject(dv[0]["StartDate"], PublicData.CommonFormatDatetimeString);
                txtStartTime.Text = Format.GetStringByObject(dv[0]["StartTime"], PublicData.CommonFormatTimeString);
                dtbEndDate.Text = Format.GetStringByObject(dv[0]["EndDate"], PublicData.CommonFormatDatetimeString);
                txtEndTime.Text = Format.GetStringByObject(dv[0]["EndTime"], PublicData.CommonFormatTimeString);
                // Shown with two decimals in a read-only box; cmdStore_Click recalculates it on
                // each save instead of reading this box.
                txtNetTime.Text = Format.GetStringByObject(dv[0]["NetTime"], "f2");
                txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                // The documentation link needs a saved job ID as RelatedID, so it is set up only
                // here and after a successful insert.
                this.hlDocuments.NavigateUrl = "javascript: void(0);";
                this.hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                Format.GetStringByObject(iID), (int)PublicData.FoldType.DatabaseJobs, "Manage Database Jobs Documentations"));
                this.hlDocuments.Text = "View";
                this.hlDocuments.Visible = true;

                // Taken from the job row so that an edit opened with only ID still shows its
                // database details; Page_Load runs the detail lookup after InitForm for this
                // reason.
                DatabaseDetailID = Format.GetIntByObject(dv[0]["DatabaseDetailID"]);
            }
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The return button goes back to the referring URL, escaped by EncodeJsString because
            // it sits inside a single-quoted script string; with no referrer it becomes a Close
            // button that closes the window.
            if (null != base.Request.UrlReferrer)
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + EncodeJsString(Format.GetStringByObject(base.Request.UrlReferrer)) + "';");
            else
            {
                this.cmdReturn.Value = "Close";
                this.cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            // These fields come from the parent detail row, and txtID is what cmdStore_Click saves
            // as DatabaseDetailID.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");
            txtNetTime.Attributes.Add("ReadOnly", "true");
            hlAddServer.NavigateUrl = "javascript: void(0);";
            hlAddServer.Attributes.Add("onclick", "AddServer()");
            // Bound before InitForm, which passes the saved HostServerID to this list.
            WebOSServer.BindDropDownList(this.ddlHostServerID);
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
                iID = Format.GetIntByObject(Request.Params["ID"]);
            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]); 
            InitForm(iID);
            if (DatabaseDetailID > 0)
            {
                // Joins the DBMS type for vendor and DBMS names and the server for its name; the
                // left joins keep the detail row when either is missing.
                string sql = string.Format("select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}", DatabaseDetailID);
                DataView dv = base.GetDataViewFromDataSet(base.GetService.SelectByText(sql));
                if (dv != null && dv.Count > 0)
                {
                    txtID.Text = Format.GetStringByObject(dv[0]["ID"]);
                    // Vendor and DBMS are joined by an arrow, e.g. vendor A and DBMS B give "A ->
                    // B".
                    txtDBMS.Text = Format.GetStringByObject(dv[0]["DBVendor"]) + " -> " + Format.GetStringByObject(dv[0]["DBMS"]);
                    txtInstanceName.Text = Format.GetStringByObject(dv[0]["InstanceName"]);
                    txtDatabaseName.Text = Format.GetStringByObject(dv[0]["DatabaseName"]);
                    txtServerName.Text = Format.GetStringByObject(dv[0]["ServerName"]);
                }
            }
        }
    }
    private static string EncodeJsString(string value)
    {
        StringBuilder sb = new StringBuilder();
        foreach (char c in value ?? string.Empty)
        {
            if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || "/:.?=-_%~+#,;@!$*()[]".IndexOf(c) >= 0)
                sb.Append(c);
            else
                sb.AppendFormat("\\u{0:x4}", (int)c);
        }
        return sb.ToString();
    }
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is saved when the page validators fail.
        if (Page.IsValid)
        {
            // Looks for another job with the same title, compared case-insensitively; the ID
            // condition skips the row being edited, e.g. editing job 5 ignores row 5, while a new
            // job (iID 0) is compared with every row.
            DataView dvData = base.GetDataViewFromDataSet(base.GetService.SelectByParameters("1", tableName, string.Format("upper(Title) = upper('{0}') and (ID <> {1} or ID <= 0)", Sql.FilterInsertString(txtTitle.Text.Trim()), iID)));
            if (dvData != null && dvData.Count > 0)
            {
                base.GenerateClientAlerm(Page, "Error: Data Already Exists.", false);
                return;
            }
            Hashtable data = new Hashtable();
            // The parent link is read from the read-only txtID box filled in Page_Load, not from
            // the DatabaseDetailID property.
            data["DatabaseDetailID"] = Format.GetIntByString(txtID.Text.Trim());
            data["Title"] = txtTitle.Text.Trim();
            data["Description"] = txtDescription.Text.Trim();
            data["Importance"] = ddlImportance.SelectedValue;
            data["JobType"] = ddlJobType.SelectedValue;
            data["PrivilegesRequired"] = ddlPrivilegesRequired.SelectedValue;
            data["RuntimeResourceUsage"] = ddlRuntimeResourceUsage.SelectedValue;
            data["HostServerID"] = Format.GetIntByString(ddlHostServerID.SelectedValue);
            data["Recurrence"] = ddlRecurrence.SelectedValue;
            data["Frequency"] = txtFrequency.Text.Trim();
            data["Day"] = ddlDay.SelectedValue;
            data["Month"] = ddlMonth.SelectedValue;
            data["StartDate"] = Format.GetDatebyString(dtbStartDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            data["StartTime"] = Format.GetDatebyString(txtStartTime.Text.Trim(), PublicData.CommonFormatTimeString);
            data["EndDate"] = Format.GetDatebyString(dtbEndDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            data["EndTime"] = Format.GetDatebyString(txtEndTime.Text.Trim(), PublicData.CommonFormatTimeString);
            // NetTime needs both dates; a missing time defaults to 00:00:00 and is appended
            // straight after the date before parsing with the two formats joined. E.g. 08:00 to
            // 17:30 on the same date gives 9.5, stored as a double and shown as "9.50"; an end
            // before the start gives a negative value.
            if (dtbStartDate.Text.Trim().Length > 0 && dtbEndDate.Text.Trim().Length > 0)
            {
                DateTime dStart = Format.GetDatebyString(dtbStartDate.Text.Trim() + (txtStartTime.Text.Trim().Length > 0 ? txtStartTime.Text.Trim() : "00:00:00"), PublicData.CommonFormatDatetimeString + PublicData.CommonFormatTimeString);
                DateTime dEnd = Format.GetDatebyString(dtbEndDate.Text.Trim() + (txtEndTime.Text.Trim().Length > 0 ? txtEndTime.Text.Trim() : "00:00:00"), PublicData.CommonFormatDatetimeString + PublicData.CommonFormatTimeString);
                TimeSpan span = dEnd.Subtract(dStart);
                data["NetTime"] = span.TotalHours;
                txtNetTime.Text = span.TotalHours.ToString("f2");
            }
            else
            {
                // Without both dates NetTime is saved as null and the display is cleared.
                data["NetTime"] = null;
                txtNetTime.Text = string.Empty;
            }
            data["Notes"] = txtNotes.Text.Trim();
            // A positive iID updates the row in place with update audit fields; otherwise the row
            // is inserted with creation fields.
            if (iID > 0)
            {
                data["UpdatedBy"] = base.GetUserID();
                data["UpdatedDate"] = DateTime.Now;
                bool bResult = base.GetService.UpdateByText(Sql.GetUpdateSql(tableName, data, string.Format("ID = {0}", iID)));
                if (bResult)
                    base.GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                else
                    base.GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
            else
            {
                data["CreatedBy"] = base.GetUserID();
                data["CreatedDate"] = DateTime.Now;
                // The returned ID goes into ViewState, so a later save on this page updates this
                // row instead of inserting again; a non-positive result leaves the form in insert
                // mode.
                iID = base.GetService.InsertByText(Sql.GetInsertSql(tableName, data));
                if (iID > 0)
                {
                    base.GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                    this.hlDocuments.NavigateUrl = "javascript: void(0);";
                    this.hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                    Format.GetStringByObject(iID), (int)PublicData.FoldType.DatabaseJobs, "Manage Database Jobs Documentations"));
                    this.hlDocuments.Text = "View";
                    this.hlDocuments.Visible = true;
                }
                else
                    base.GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
        }
    }
}
