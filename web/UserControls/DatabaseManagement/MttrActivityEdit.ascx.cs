/*
 * Creates or edits one MTTR activity record for a database detail. On the first request, Page_Load
 * reads ID and DatabaseDetailID from the query string. An existing record fills the form and
 * replaces DatabaseDetailID with its stored value, and then the detail's descriptive fields fill
 * the read-only boxes. cmdStore_Click gathers the form into a Hashtable and computes MTTR in hours
 * from the recovery begin and end dates and times. It updates the record when iID is positive;
 * otherwise it inserts one and keeps the returned ID in ViewState, so later saves become updates.
 * The documents link appears only once the record has an ID.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_DatabaseManagement_MttrActivityEdit : Raltatix.Web.BasePage
{
    /// <summary>
    /// This edit page checks permission under the list page's name.
    /// </summary>
    private const string currentPagePermissionName = "DatabaseManagement/MttrActivityList";
    private string tableName = "DB_MTTRActivity";
    private bool isDelete = true;
    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e); 
    }

    /// <summary>
    /// Kept in ViewState across postbacks; a value that is not positive means the form saves a new
    /// record.
    /// </summary>
    public int iID
    {
        get { return Format.GetIntByObject(ViewState["ID"]); }
        set
        {
            ViewState["ID"] = value;
        }
    }

    public int DatabaseDetailID
    {
        get { return Format.GetIntByObject(ViewState["DatabaseDetailID"]); }
        set
        {
            ViewState["DatabaseDetailID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The return button goes back to the referring URL, which is encoded for use inside
            // the JavaScript string. With no referrer, it becomes a Close button instead.
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // These boxes show values taken from the database detail or computed on save, so users
            // cannot type into them.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");
            txtDatabaseSize.Attributes.Add("ReadOnly", "true");
            txtMTTR.Attributes.Add("ReadOnly", "true");
            txtMTTR.Attributes.Add("onblur", "Bluer(this)");

            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            // For an existing record, its stored DatabaseDetailID overrides any value from the
            // query string.
            if (iID > 0)
            {
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    Format.InitDropDownList(ddlFrequency, "", Format.GetStringByObject(dv[0]["Frequency"]));
                    Format.InitDropDownList(ddlActivityType, "", Format.GetStringByObject(dv[0]["ActivityType"]));
                    // Dates use the common date format and the separate time fields use the time
                    // format, because the record stores recovery dates and times in separate
                    // columns.
                    dtbTestDate.Text = Format.GetStringByObject(dv[0]["TestDate"], PublicData.CommonFormatDatetimeString);
                    dtbNextTestDate.Text = Format.GetStringByObject(dv[0]["NextTestDate"], PublicData.CommonFormatDatetimeString); 
                    Format.InitDropDownList(ddlRestoreSource, "", Format.GetStringByObject(dv[0]["RestoreSource"]));
                    // This size is overwritten further down by the detail's current size whenever
                    // the detail row is found.
                    txtDatabaseSize.Text = Format.GetStringByObject(dv[0]["DatabaseSize"]);
                    txtRestoreMethod.Text = Format.GetStringByObject(dv[0]["RestoreMethod"]);

                    dtbRecoveryBeginDate.Text = Format.GetStringByObject(dv[0]["RecoveryBeginDate"], PublicData.CommonFormatDatetimeString);
                    txtRecoveryBeginTime.Text = Format.GetStringByObject(dv[0]["RecoveryBeginTime"], PublicData.CommonFormatTimeString);

                    dtbRecoveryEndDate.Text = Format.GetStringByObject(dv[0]["RecoveryEndDate"], PublicData.CommonFormatDatetimeString);
                    txtRecoveryEndTime.Text = Format.GetStringByObject(dv[0]["RecoveryEndTime"], PublicData.CommonFormatTimeString);
                    txtMTTR.Text = Format.GetStringByObject(dv[0]["MTTR"]);
                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);

                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    // The documents link needs a saved record ID, so it is shown only once iID is
                    // known.
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.MTTRActivity, "Manage MTTR Activity Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;
                    DatabaseDetailID = Format.GetIntByObject(dv[0]["DatabaseDetailID"]);
                }
            }

            // Runs for both new and existing records, using whichever DatabaseDetailID is set by
            // this point.
            if (DatabaseDetailID > 0)
            {
                string sqlSelect = string.Format("select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}", DatabaseDetailID);
                DataView ddv = GetDataViewFromDataSet(GetService.SelectByText(sqlSelect));
                if (ddv != null && ddv.Count > 0)
                {
                    // txtID holds the database detail ID, not the record's ID; cmdStore_Click
                    // reads it back as DatabaseDetailID.
                    txtID.Text = Format.GetStringByObject(ddv[0]["ID"]);
                    txtDBMS.Text = Format.GetStringByObject(ddv[0]["DBVendor"]) + " -> " + Format.GetStringByObject(ddv[0]["DBMS"]);
                    txtInstanceName.Text = Format.GetStringByObject(ddv[0]["InstanceName"]);
                    txtDatabaseName.Text = Format.GetStringByObject(ddv[0]["DatabaseName"]);
                    txtServerName.Text = Format.GetStringByObject(ddv[0]["ServerName"]);
                    txtDatabaseSize.Text = Format.GetStringByObject(ddv[0]["DatabaseSize"]);
                }
            }
        }
    }



    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is saved unless every validator on the page passes.
        if (Page.IsValid)
        {
            Hashtable table = new Hashtable();
            // The detail link comes from the read-only txtID box that was filled at load.
            table["DatabaseDetailID"] = Format.GetIntByString(txtID.Text.Trim());
            table["Frequency"] = ddlFrequency.SelectedValue;
            table["ActivityType"] = ddlActivityType.SelectedValue;
            table["TestDate"] = Format.GetDatebyString(dtbTestDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            table["NextTestDate"] = Format.GetDatebyString(dtbNextTestDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            table["RestoreSource"] = ddlRestoreSource.SelectedValue;
            table["DatabaseSize"] = Format.GetDecimalByString(txtDatabaseSize.Text.Trim());
            table["RestoreMethod"] = txtRestoreMethod.Text.Trim();

            table["RecoveryBeginDate"] = Format.GetDatebyString(dtbRecoveryBeginDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            table["RecoveryBeginTime"] = Format.GetDatebyString(txtRecoveryBeginTime.Text.Trim(), PublicData.CommonFormatTimeString);

            table["RecoveryEndDate"] = Format.GetDatebyString(dtbRecoveryEndDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            table["RecoveryEndTime"] = Format.GetDatebyString(txtRecoveryEndTime.Text.Trim(), PublicData.CommonFormatTimeString);

            // MTTR is (end date − begin date) plus (end time − begin time). For example, a begin
            // of 22:00 on one day and an end of 01:30 on the next gives 24 h + (−20.5 h) = 3.5 h,
            // stored as "3.50".
            TimeSpan ts = ((DateTime)table["RecoveryEndDate"]).Subtract((DateTime)table["RecoveryBeginDate"]);
            ts = ts.Add(((DateTime)table["RecoveryEndTime"]).Subtract((DateTime)table["RecoveryBeginTime"]));
            // Stored as a string with two decimals, and written back to txtMTTR so the user sees
            // the computed value.
            table["MTTR"] = ts.TotalHours.ToString("f2");
            txtMTTR.Text = Format.GetStringByObject(table["MTTR"]);
            table["Notes"] = txtNotes.Text.Trim();

            bool result;

            if (iID > 0)
            {
                // An existing record is updated by its ID with every field in the table.
                result = GetService.UpdateByText(Sql.GetUpdateSql(tableName, table, string.Format("ID = {0}", iID)));
                if (result)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
            else
            {
                // The insert's return value becomes iID. A positive ID is kept in ViewState, so
                // the next save updates this record instead of inserting again.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, table));
                if (iID > 0)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));

                    // Now that the record has an ID, the documents link can be enabled.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.MTTRActivity, "Manage MTTR Activity Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }



}
