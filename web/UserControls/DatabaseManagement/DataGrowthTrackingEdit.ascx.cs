/*
 * Edits one data-growth snapshot for a database. On the first request it reads a record ID or a
 * database-detail ID from the query string, loads the stored sizes into the form, and fills a
 * read-only header that describes the database from a joined detail, DBMS-type and server query.
 * Both IDs live in ViewState so they survive postbacks. A positive record ID makes the store
 * button update that row; otherwise it inserts a row and keeps the new ID. On store, the totals
 * and percentage ratios are recomputed from the entered sizes before the form values are gathered
 * into a column-name Hashtable and written through the SQL helpers.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Bll;
using Raltatix.Model;
using Raltatix.Web;
using Raltatix.Tool;
public class UserControls_DatabaseManagement_DataGrowthTrackingEdit : BasePage
{
    /// <summary>
    /// Every select, update and insert on this form targets this table, and the Hashtable keys in
    /// cmdStore_Click are its column names.
    /// </summary>
    private string tableName = "FZ_DataGrowthTracking";
    /// <summary>
    /// OnInit passes this key to the permission check. It is the list page's key, not a separate
    /// one for this edit form.
    /// </summary>
    private const string currentPagePermissionName = "DatabaseManagement/DataGrowthTrackingList";

    protected TextBox txtID;
    protected TextBox txtDBMS;
    protected TextBox txtInstanceName;
    protected TextBox txtDatabaseName;
    protected TextBox txtServerName;
    protected RequiredFieldValidator RequiredFieldValidator9;
    protected DateTextBox dtbDate;
    protected TextBox txtTime;
    protected RegularExpressionValidator RegularExpressionValidator11;
    protected TextBox txtDatabaseAllocatedMemory;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox txtDatabaseActualMemoryUsage;
    protected RegularExpressionValidator RegularExpressionValidator2;
    protected TextBox txtDatabaseAllocatedIndexSize;
    protected RegularExpressionValidator RegularExpressionValidator3;
    protected TextBox txtDatabaseActualIndexSize;
    protected RegularExpressionValidator RegularExpressionValidator4;
    protected TextBox txtDatabaseAllocatedLogSize;
    protected RegularExpressionValidator RegularExpressionValidator5;
    protected TextBox txtDatabaseActualLogSize;
    protected RegularExpressionValidator RegularExpressionValidator6;
    protected TextBox txtDatabaseAllocatedDataFiles;
    protected RegularExpressionValidator RegularExpressionValidator7;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtDatabaseActualDataFiles;
    protected RegularExpressionValidator RegularExpressionValidator8;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox txtDatabaseTotalAllocatedSpace;
    protected TextBox txtDatabaseActualUsedSpace;
    protected TextBox txtDatabaseActualUsedSpace1;
    protected TextBox txtDatabaseMemoryUsage;
    protected TextBox txtListOfFastlyGrowingTablespaces;
    protected TextBox txtListOfFastlyGrowingTables;
    protected TextBox txtListOfFastlyGrowingIndexes;
    protected Button cmdStore;
    protected HtmlInputButton cmdReturn;

    /// <summary>
    /// Record ID kept in ViewState. A value above zero switches cmdStore_Click from insert to
    /// update, and the insert result is assigned to it so a second store on the same page updates
    /// instead of inserting again.
    /// </summary>
    public int iID
    {
        get { return Format.GetIntByObject(ViewState["ID"]); }
        set { ViewState["ID"] = value; }
    }
    /// <summary>
    /// Database-detail ID that selects which database the header fields describe. It comes from the
    /// query string or, when a record is loaded, from that record's own DatabaseDetailID column.
    /// </summary>
    public int DatabaseDetailID
    {
        get { return Format.GetIntByObject(ViewState["DatabaseDetailID"]); }
        set { ViewState["DatabaseDetailID"] = value; }
    }
    /// <summary>
    /// Passed by ref to IsPermissionToVisit, so its value after OnInit is whatever that call
    /// leaves.
    /// </summary>
    private bool isDelete = true;
    protected override void OnInit(EventArgs e)
    {
        // The permission check runs before base.OnInit and is handed the store button together
        // with isDelete.
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first request; on postbacks the controls keep their
        // posted and view-state values.
        if (!IsPostBack)
        {
            #region Init return 

            // The return button goes back to the referring page, and the URL is
            // JavaScript-string-encoded so it fits inside the quoted onclick script. Without a
            // referrer the button becomes a Close button that closes the window.
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            #endregion

            // Missing or empty parameters are skipped, leaving the ViewState values as they were.
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            // Defaults the date to now; a loaded record replaces it below.
            dtbDate.Text = DateTime.Now.ToString(PublicData.CommonFormatDatetimeString);
            // Only the allocated log size and the time box get blur handlers in the browser.
            txtDatabaseAllocatedLogSize.Attributes.Add("onblur", "BlurText(this)");
            txtTime.Attributes.Add("onblur", "BlurTime(this)");

            // These attributes make the header and computed boxes read-only in the browser. The
            // computed ones are recalculated on the server in cmdStore_Click anyway.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");
            txtDatabaseTotalAllocatedSpace.Attributes.Add("ReadOnly", "true");
            txtDatabaseActualUsedSpace.Attributes.Add("ReadOnly", "true");
            txtDatabaseActualUsedSpace1.Attributes.Add("ReadOnly", "true");
            txtDatabaseMemoryUsage.Attributes.Add("ReadOnly", "true");

            if (iID > 0)
            {
                // Loads the record whose ID matches the integer iID.
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    dtbDate.Text = Format.GetStringByObject(dv[0]["Date"], PublicData.CommonFormatDatetimeString);
                    txtTime.Text = Format.GetStringByObject(dv[0]["Time"], PublicData.CommonFormatTimeString);
                    
                    // The "f0" format shows each size as a whole number with no decimals.
                    txtDatabaseAllocatedMemory.Text = Format.GetStringByObject(dv[0]["DatabaseAllocatedMemory"], "f0");
                    txtDatabaseActualMemoryUsage.Text = Format.GetStringByObject(dv[0]["DatabaseActualMemoryUsage"], "f0");
                    txtDatabaseAllocatedIndexSize.Text = Format.GetStringByObject(dv[0]["DatabaseAllocatedIndexSize"], "f0");
                    txtDatabaseActualIndexSize.Text = Format.GetStringByObject(dv[0]["DatabaseActualIndexSize"], "f0");

                    txtDatabaseAllocatedLogSize.Text = Format.GetStringByObject(dv[0]["DatabaseAllocatedLogSize"], "f0");
                    txtDatabaseActualLogSize.Text = Format.GetStringByObject(dv[0]["DatabaseActualLogSize"], "f0");

                    txtDatabaseAllocatedDataFiles.Text = Format.GetStringByObject(dv[0]["DatabaseAllocatedDataFiles"], "f0");
                    txtDatabaseActualDataFiles.Text = Format.GetStringByObject(dv[0]["DatabaseActualDataFiles"], "f0");

                    txtDatabaseTotalAllocatedSpace.Text = Format.GetStringByObject(dv[0]["DatabaseTotalAllocatedSpace"], "f0");
                    txtDatabaseActualUsedSpace.Text = Format.GetStringByObject(dv[0]["DatabaseActualUsedSpace"], "f0");
                    txtListOfFastlyGrowingTablespaces.Text = Format.GetStringByObject(dv[0]["ListOfFastlyGrowingTablespaces"], "f0");
                    txtListOfFastlyGrowingTables.Text = Format.GetStringByObject(dv[0]["ListOfFastlyGrowingTables"], "f0");
                    txtListOfFastlyGrowingIndexes.Text = Format.GetStringByObject(dv[0]["ListOfFastlyGrowingIndexes"], "f0");

                    // Used-space percentage is used divided by allocated, times 100, shown with
                    // two decimals. For example, 750 used of 1000 allocated gives 75.00. A total
                    // of zero or less shows "0" instead of dividing.
                    if (Format.GetDecimalByObject(dv[0]["DatabaseTotalAllocatedSpace"]) > 0)
                    {
                        decimal astemp = Format.GetDecimalByObject(dv[0]["DatabaseActualUsedSpace"]) / Format.GetDecimalByObject(dv[0]["DatabaseTotalAllocatedSpace"]) * 100;
                        txtDatabaseActualUsedSpace1.Text = astemp.ToString("F2");
                    }
                    else
                    {
                        txtDatabaseActualUsedSpace1.Text = "0";
                    }

                    // Memory percentage works the same way: 300 used of 1200 allocated gives
                    // 25.00, and an allocation of zero or less shows "0".
                    if (Format.GetDecimalByObject(dv[0]["DatabaseAllocatedMemory"]) > 0)
                    {
                        decimal amtemp = Format.GetDecimalByObject(dv[0]["DatabaseActualMemoryUsage"]) / Format.GetDecimalByObject(dv[0]["DatabaseAllocatedMemory"]) * 100;
                        txtDatabaseMemoryUsage.Text = amtemp.ToString("F2");
                    }
                    else
                    {
                        txtDatabaseMemoryUsage.Text = "0";
                    }

                    // The record's own database-detail ID replaces any query-string value. Because
                    // the header lookup below runs after this, the header describes the database
                    // the loaded record belongs to.
                    DatabaseDetailID = Format.GetIntByObject(dv[0]["DatabaseDetailID"]);



                }
            }
            // Without a positive database-detail ID the header boxes stay unfilled, including
            // txtID, which cmdStore_Click reads back as the record's DatabaseDetailID.
            if (DatabaseDetailID > 0)
            {
                
                // The left joins keep the detail row even when no DBMS type or server matches it.
                string sql = string.Format(
                    @"select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}",
                    DatabaseDetailID);
                DataView dv = GetDataViewFromDataSet(GetService.SelectByText(sql));
                if (dv != null && dv.Count > 0)
                {
                    // txtID holds the database-detail ID, not the record ID, and it is the source
                    // of the DatabaseDetailID that cmdStore_Click saves.
                    txtID.Text = Format.GetStringByObject(dv[0]["ID"]);
                    // Shown as the vendor and the DBMS joined by " -> ".
                    txtDBMS.Text = Format.GetStringByObject(dv[0]["DBVendor"]) +" -> "+ Format.GetStringByObject(dv[0]["DBMS"]);
                    txtInstanceName.Text = Format.GetStringByObject(dv[0]["InstanceName"]);
                    txtDatabaseName.Text = Format.GetStringByObject(dv[0]["DatabaseName"]);
                    txtServerName.Text = Format.GetStringByObject(dv[0]["ServerName"]);

                }
            }
        }
    }
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is recomputed or saved unless every validator on the page passes.
        if (this.Page.IsValid)
        {
            // Total allocated space is the integer sum of the index, log and data-file
            // allocations, so 100 + 50 + 850 gives 1000. Actual used space sums the three actual
            // sizes the same way.
            int stemp = Format.GetIntByString(txtDatabaseAllocatedIndexSize.Text.Trim())
                + Format.GetIntByString(txtDatabaseAllocatedLogSize.Text.Trim())
                + Format.GetIntByString(txtDatabaseAllocatedDataFiles.Text.Trim());
            txtDatabaseTotalAllocatedSpace.Text = stemp.ToString();

            stemp = Format.GetIntByString(txtDatabaseActualIndexSize.Text.Trim())
                + Format.GetIntByString(txtDatabaseActualLogSize.Text.Trim())
                + Format.GetIntByString(txtDatabaseActualDataFiles.Text.Trim());
            txtDatabaseActualUsedSpace.Text = stemp.ToString();

            // The ratio re-parses the totals just written back to the text boxes. With totals of
            // 1000 allocated and 750 used it shows 75.00; a total of zero or less shows "0".
            if (Format.GetDecimalByString(txtDatabaseTotalAllocatedSpace.Text.Trim()) > 0)
            {
                decimal ascstr = Format.GetDecimalByString(txtDatabaseActualUsedSpace.Text.Trim()) / Format.GetDecimalByString(txtDatabaseTotalAllocatedSpace.Text.Trim()) * 100;
                txtDatabaseActualUsedSpace1.Text = ascstr.ToString("F2");
            }
            else
            {
                txtDatabaseActualUsedSpace1.Text = "0";
            }

            // The memory ratio uses the entered allocated and actual memory, with the same guard
            // against an allocation of zero or less.
            if (Format.GetDecimalByString(txtDatabaseAllocatedMemory.Text.Trim()) > 0)
            {
                decimal amtemp = Format.GetDecimalByString(txtDatabaseActualMemoryUsage.Text.Trim()) / Format.GetDecimalByString(txtDatabaseAllocatedMemory.Text.Trim()) * 100;
                txtDatabaseMemoryUsage.Text = amtemp.ToString("F2");
            }
            else
            {
                txtDatabaseMemoryUsage.Text = "0";
            }

            // Keys are column names of the target table. The two percentage boxes are display-only
            // and are not stored.
            Hashtable CSInfo = new Hashtable();
            // An empty date falls back to the current time. The date box is then rewritten with
            // the normalised value so the page shows what was saved.
            CSInfo["Date"] = dtbDate.Text.Trim().Length > 0 ? Format.GetDatebyString(dtbDate.Text.Trim(), PublicData.CommonFormatDatetimeString) : DateTime.Now;
            dtbDate.Text = Format.GetStringByObject(CSInfo["Date"], PublicData.CommonFormatDatetimeString);
            CSInfo["Time"] = Format.GetDatebyString(txtTime.Text, PublicData.CommonFormatTimeString);
            // DatabaseDetailID comes from the read-only txtID box filled on first load, not from
            // the DatabaseDetailID property.
            CSInfo["DatabaseDetailID"] = Format.GetIntByString(txtID.Text.Trim());
            CSInfo["DatabaseAllocatedMemory"] = txtDatabaseAllocatedMemory.Text.Trim();
            CSInfo["DatabaseActualMemoryUsage"] = txtDatabaseActualMemoryUsage.Text.Trim();
            CSInfo["DatabaseAllocatedIndexSize"] = txtDatabaseAllocatedIndexSize.Text.Trim();
            CSInfo["DatabaseActualIndexSize"] = txtDatabaseActualIndexSize.Text.Trim();
            CSInfo["DatabaseAllocatedLogSize"] = txtDatabaseAllocatedLogSize.Text.Trim();
            CSInfo["DatabaseActualLogSize"] = txtDatabaseActualLogSize.Text.Trim();
            CSInfo["DatabaseAllocatedDataFiles"] = txtDatabaseAllocatedDataFiles.Text.Trim();
            CSInfo["DatabaseActualDataFiles"] = txtDatabaseActualDataFiles.Text.Trim();
            CSInfo["DatabaseTotalAllocatedSpace"] = txtDatabaseTotalAllocatedSpace.Text.Trim();
            CSInfo["DatabaseActualUsedSpace"] = txtDatabaseActualUsedSpace.Text.Trim();
            CSInfo["ListOfFastlyGrowingTablespaces"] = txtListOfFastlyGrowingTablespaces.Text.Trim();
            CSInfo["ListOfFastlyGrowingTables"] = txtListOfFastlyGrowingTables.Text.Trim();
            CSInfo["ListOfFastlyGrowingIndexes"] = txtListOfFastlyGrowingIndexes.Text.Trim();

            // A positive iID updates the existing row and stamps UpdatedBy and UpdatedDate;
            // otherwise a row is inserted with CreatedBy and CreatedDate.
            if (iID > 0)
            {
                CSInfo["UpdatedBy"] = GetUserID();
                CSInfo["UpdatedDate"] = DateTime.Now;
                bool isSave = GetService.UpdateByText(Sql.GetUpdateSql(tableName, CSInfo, string.Format("ID = {0}", iID)));
                if (isSave)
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
                CSInfo["CreatedBy"] = GetUserID();
                CSInfo["CreatedDate"] = DateTime.Now;
                // The insert result becomes iID. A value above zero counts as success and makes
                // later stores on this page update the new row.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, CSInfo));
                if (iID > 0)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
}
