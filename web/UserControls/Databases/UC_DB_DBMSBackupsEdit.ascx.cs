/*
 * Edits one backup record of the DB_DBMSBackups table. On the first load, Page_Load fills the
 * product lists, reads ID and DatabaseDetailID from the request, fills the form through InitForm,
 * and shows the linked database's details in read-only boxes. Both IDs are kept in ViewState, so
 * they survive postbacks without the request being read again. cmdStore_Click rejects a backup
 * method that another record already uses and derives the duration. It then updates the record
 * when iID is positive, or inserts a new one and stores the new key in iID.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_Databases_UC_DB_DBMSBackupsEdit : BasePage
{
    private string tableName = "DB_DBMSBackups";

    /// <summary>
    /// Record key, kept in ViewState across postbacks. It decides whether InitForm loads a row and
    /// whether a save updates or inserts.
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
    /// ID of the DB_DatabaseDetail row this backup belongs to. It decides which read-only database
    /// details Page_Load shows.
    /// </summary>
    public int DatabaseDetailID
    {
        get
        {
            return Format.GetIntByObject(ViewState["DatabaseDetailID"]);
        }
        set
        {
            ViewState["DatabaseDetailID"] = value;
        }
    }

    /// <summary>
    /// Set by the permission check in OnInit.
    /// </summary>
    private bool isDelete = true;
    /// <summary>
    /// The list page's permission name, so this edit form uses the same permission as the list.
    /// </summary>
    private const string currentPagePermissionName = "Databases/UC_DB_DBMSBackupsList";

    protected override void OnInit(EventArgs e)
    {
        // Checked before base.OnInit, and the store button is passed to the check together with
        // the permission name.
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);

        base.OnInit(e);
    }

    private void InitForm(int id)
    {
        // Only a positive key loads a row, so a new record starts with an empty form. The query
        // filters on the stored iID property.
        if (id > 0)
        {
            DataView dvT = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
            if (dvT != null && dvT.Count > 0)
            {
                txtBackupMethod.Text = Format.GetStringByObject(dvT[0]["BackupMethod"]);
                // Each drop-down gets the stored column value as text, so it can show the saved
                // choice.
                Format.InitDropDownList(ddlBackupSoftwareID, "", Format.GetStringByObject(dvT[0]["BackupSoftwareID"]));
                Format.InitDropDownList(ddlBackupType, "", Format.GetStringByObject(dvT[0]["BackupType"]));
                Format.InitDropDownList(ddlRecurrence, "", Format.GetStringByObject(dvT[0]["Recurrence"]));
                txtFrequency.Text = Format.GetStringByObject(dvT[0]["Frequency"]);
                Format.InitDropDownList(ddlDay, "", Format.GetStringByObject(dvT[0]["Day"]));
                Format.InitDropDownList(ddlMonth, "", Format.GetStringByObject(dvT[0]["Month"]));
                Format.InitDropDownList(ddlBackupMedia, "", Format.GetStringByObject(dvT[0]["BackupMedia"]));
                Format.InitDropDownList(ddlMediaManagementSoftwareID, "", Format.GetStringByObject(dvT[0]["MediaManagementSoftwareID"]));
                // Dates and times are formatted with the same shared formats that cmdStore_Click
                // uses to parse them back, so the two places must stay in step.
                dtbStartDate.Text = Format.GetStringByObject(dvT[0]["StartDate"], Raltatix.Web.PublicData.CommonFormatDatetimeString);
                txtStartTime.Text = Format.GetStringByObject(dvT[0]["StartTime"], Raltatix.Web.PublicData.CommonFormatTimeString);
                dtbEndDate.Text = Format.GetStringByObject(dvT[0]["EndDate"], Raltatix.Web.PublicData.CommonFormatDatetimeString);
                txtEndTime.Text = Format.GetStringByObject(dvT[0]["EndTime"], Raltatix.Web.PublicData.CommonFormatTimeString);
                txtBackupDuration.Text = Format.GetStringByObject(dvT[0]["BackupDuration"]);
                Format.InitDropDownList(ddlBackupCompressionSoftwareID, "", Format.GetStringByObject(dvT[0]["BackupCompressionSoftwareID"]));
                txtBackupRetentionPeriod.Text = Format.GetStringByObject(dvT[0]["BackupRetentionPeriod"]);
                txtNotes.Text = Format.GetStringByObject(dvT[0]["Notes"]);
                hlDocuments.NavigateUrl = "javascript: void(0);";
                // The documentation link needs a record key, so it is only set up for an existing
                // record.
                hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.DatabaseBackups, "Manage Database Backups Documentations"));
                hlDocuments.Visible = true;

                // InitForm runs after Page_Load reads DatabaseDetailID from the query string. The
                // stored record's value therefore replaces any value from the query string.
                DatabaseDetailID = Format.GetIntByObject(dvT[0]["DatabaseDetailID"]);
            }
        }
    }

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The return button goes back to the referring page when there is one; otherwise it
            // becomes a Close button that closes the window. JavaScriptStringEncode escapes the
            // URL so it can sit inside the quoted inline script.
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            // These boxes only show details of the linked database, and txtID later carries that
            // database's ID into the save.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");
            // Read-only because cmdStore_Click computes the duration from the start and end
            // values.
            txtBackupDuration.Attributes.Add("ReadOnly", "true");

            // The compression list is bound first, and its DataSource and field names are reused
            // for the other two product lists. Each list then gets its own "--" entry with value
            // "0", inserted after DataBind so binding does not drop it.
            Web_COProducts.BindDropDownList(ddlBackupCompressionSoftwareID);
            ddlBackupCompressionSoftwareID.Items.Insert(0, new ListItem("--", "0"));
            ddlBackupSoftwareID.DataSource = ddlBackupCompressionSoftwareID.DataSource;
            ddlBackupSoftwareID.DataTextField = ddlBackupCompressionSoftwareID.DataTextField;
            ddlBackupSoftwareID.DataValueField = ddlBackupCompressionSoftwareID.DataValueField;
            ddlBackupSoftwareID.DataBind();
            ddlBackupSoftwareID.Items.Insert(0, new ListItem("--", "0"));
            ddlMediaManagementSoftwareID.DataSource = ddlBackupCompressionSoftwareID.DataSource;
            ddlMediaManagementSoftwareID.DataTextField = ddlBackupCompressionSoftwareID.DataTextField;
            ddlMediaManagementSoftwareID.DataValueField = ddlBackupCompressionSoftwareID.DataValueField;
            ddlMediaManagementSoftwareID.DataBind();
            ddlMediaManagementSoftwareID.Items.Insert(0, new ListItem("--", "0"));

            // Set Pop Link
            hlAddProduct1.NavigateUrl = "javascript: void(0);";
            hlAddProduct1.Attributes.Add("onclick", "AddProduct()");
            hlAddProduct2.NavigateUrl = "javascript: void(0);";
            hlAddProduct2.Attributes.Add("onclick", "AddProduct()");
            hlAddProduct3.NavigateUrl = "javascript: void(0);";
            hlAddProduct3.Attributes.Add("onclick", "AddProduct()");

            // The request is read only on the first load; after that, ViewState supplies both IDs.
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            // InitForm must run before the detail lookup, because it can replace DatabaseDetailID
            // with the record's stored value.
            InitForm(iID);

            if (DatabaseDetailID > 0)
            {
                // Left joins keep the database row even when its DBMS type or server is missing;
                // those boxes then stay empty.
                string strSQL = string.Format("select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}", DatabaseDetailID);
                DataView dv = GetDataViewFromDataSet(GetService.SelectByText(strSQL));
                if (dv != null && dv.Count > 0)
                {
                    txtID.Text = Format.GetStringByObject(dv[0]["ID"]);
                    txtDBMS.Text = Format.GetStringByObject(dv[0]["DBVendor"]) + " -> " + Format.GetStringByObject(dv[0]["DBMS"]);
                    txtInstanceName.Text = Format.GetStringByObject(dv[0]["InstanceName"]);
                    txtDatabaseName.Text = Format.GetStringByObject(dv[0]["DatabaseName"]);
                    txtServerName.Text = Format.GetStringByObject(dv[0]["ServerName"]);
                }
            }
        }
    }

    /// <summary>
    /// Handles the Click event of the cmdStore control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is saved unless the page validators pass.
        if (Page.IsValid)
        {
            // Duplicate check on BackupMethod, ignoring letter case. For a new record iID is 0, so
            // any row with the same method matches. When editing ID 5, row 5 itself is excluded,
            // but a row 7 named "full" blocks saving "Full".
            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(BackupMethod) = upper('{0}') and (ID <> {1} or ID <= 0)", Sql.FilterInsertString(txtBackupMethod.Text.Trim()), iID)));
            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(Page, "Error: Data Already Exists.", false);
                return;
            }

            Hashtable hashTable = new Hashtable();
            // The database link comes from the read-only ID box filled in Page_Load, not from the
            // DatabaseDetailID property.
            hashTable["DatabaseDetailID"] = Format.GetIntByString(txtID.Text.Trim());
            hashTable["BackupMethod"] = txtBackupMethod.Text.Trim();
            // The "--" placeholder has value "0", so an unselected product is saved as 0.
            hashTable["BackupSoftwareID"] = Format.GetIntByString(ddlBackupSoftwareID.SelectedValue);
            hashTable["BackupType"] = ddlBackupType.SelectedValue;
            hashTable["Recurrence"] = ddlRecurrence.SelectedValue;
            hashTable["Frequency"] = txtFrequency.Text.Trim();
            hashTable["Day"] = ddlDay.SelectedValue;
            hashTable["Month"] = ddlMonth.SelectedValue;
            hashTable["BackupMedia"] = ddlBackupMedia.SelectedValue;
            hashTable["MediaManagementSoftwareID"] = Format.GetIntByString(ddlMediaManagementSoftwareID.SelectedValue);
            // These are parsed with the same formats InitForm used to display them.
            hashTable["StartDate"] = Format.GetDatebyString(dtbStartDate.Text.Trim(), Raltatix.Web.PublicData.CommonFormatDatetimeString);
            hashTable["StartTime"] = Format.GetDatebyString(txtStartTime.Text.Trim(), Raltatix.Web.PublicData.CommonFormatTimeString);
            hashTable["EndDate"] = Format.GetDatebyString(dtbEndDate.Text.Trim(), Raltatix.Web.PublicData.CommonFormatDatetimeString);
            hashTable["EndTime"] = Format.GetDatebyString(txtEndTime.Text.Trim(), Raltatix.Web.PublicData.CommonFormatTimeString);
            // The duration is computed only when both dates are present. A missing time counts as
            // "00:00:00", and each date is joined to its time and parsed with the two formats
            // combined. Example: start 08:00 and end 10:30 on the same day gives 2.5 hours, stored
            // as "2.50". An end before the start gives a negative value.
            if (dtbStartDate.Text.Trim().Length > 0 && dtbEndDate.Text.Trim().Length > 0)
            {
                DateTime sTime = Format.GetDatebyString(dtbStartDate.Text.Trim() + (txtStartTime.Text.Trim().Length > 0 ? txtStartTime.Text.Trim() : "00:00:00"), PublicData.CommonFormatDatetimeString + PublicData.CommonFormatTimeString);
                DateTime eTime = Format.GetDatebyString(dtbEndDate.Text.Trim() + (txtEndTime.Text.Trim().Length > 0 ? txtEndTime.Text.Trim() : "00:00:00"), PublicData.CommonFormatDatetimeString + PublicData.CommonFormatTimeString);
                TimeSpan ss = eTime.Subtract(sTime);
                hashTable["BackupDuration"] = ss.TotalHours.ToString("f2");
                // The computed value is also written back to the read-only box, so the user sees
                // it after the postback.
                txtBackupDuration.Text = ss.TotalHours.ToString("f2");
            }
            else
            {
                // Without both dates, the stored duration is cleared to null and the box is
                // emptied.
                hashTable["BackupDuration"] = null;
                txtBackupDuration.Text = string.Empty;
            }
            hashTable["BackupCompressionSoftwareID"] = Format.GetIntByString(ddlBackupCompressionSoftwareID.SelectedValue);
            hashTable["BackupRetentionPeriod"] = Format.GetIntByString(txtBackupRetentionPeriod.Text.Trim());
            hashTable["Notes"] = txtNotes.Text.Trim();

            // A positive key means the record exists; only the update branch sets the UpdatedBy
            // and UpdatedDate fields.
            if (iID > 0)
            {
                // UPDATE
                hashTable["UpdatedBy"] = GetUserID();
                hashTable["UpdatedDate"] = DateTime.Now;

                // Updates only the row whose ID equals iID; the result picks the success or
                // failure message.
                bool blnTranS = GetService.UpdateByText(Raltatix.Tool.Sql.GetUpdateSql(tableName, hashTable, string.Format("ID = {0}", iID)));
                if (blnTranS)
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
                // INSERT
                hashTable["CreatedBy"] = GetUserID();
                hashTable["CreatedDate"] = DateTime.Now;

                // The new key goes into ViewState through iID. If it is positive, later clicks
                // take the update branch instead of inserting the record again.
                iID = GetService.InsertByText(Raltatix.Tool.Sql.GetInsertSql(tableName, hashTable));
                if (iID > 0)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                    // Set Documentation
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    // The documentation link appears only once the insert has produced a key.
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.DatabaseBackups, "Manage Database Backups Documentations"));
                    hlDocuments.Visible = true;

                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
    #endregion
}
