/*
 * Edits one FZ_DataPurging row: a purge job's title, method, description, vendor, product, reason,
 * frequency, start and end dates and times, next due date, amount purged, data description, media
 * and notes, linked to a DB_DatabaseDetail row. On the first request it binds the vendor and
 * product lists and fills the form from the row. It then looks up the linked database detail with
 * its DBMS type and server for the read-only boxes. On Store it rejects a job title used by
 * another row, builds a column-to-value table and either updates with updated stamps or inserts
 * with created stamps. The view-state ID connects these steps and also feeds the documents link.
 */
using System;
using System.Data;
using System.Collections;
using Raltatix.Web;
using Raltatix.Tool;

public class UserControls_APP_Database_Server_UC_DataPurgingEdit : BasePage
{
    #region Fields
    /// <summary>
    /// Checked against the list page's permission name, like the other editors.
    /// </summary>
    private const string currentPagePermissionName = "APP_Database_Server/UC_DataPurgingList";
    private string tableName = "FZ_DataPurging";
    private bool isDelete = true;
    #endregion

    #region Controls
    protected System.Web.UI.WebControls.TextBox txtID;
    protected System.Web.UI.WebControls.TextBox txtDBMS;
    protected System.Web.UI.WebControls.TextBox txtInstanceName;
    protected System.Web.UI.WebControls.TextBox txtDatabaseName;
    protected System.Web.UI.WebControls.TextBox txtServerName;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator9;
    protected System.Web.UI.WebControls.TextBox txtPurgeJobTitle;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected System.Web.UI.WebControls.DropDownList ddlPurgeMethod;
    protected System.Web.UI.WebControls.TextBox txtDescripton;
    protected System.Web.UI.WebControls.DropDownList ddlVendorNameID;
    protected System.Web.UI.WebControls.DropDownList ddlProductNameID;
    protected System.Web.UI.WebControls.DropDownList ddlReasonToPurge;
    protected System.Web.UI.WebControls.DropDownList ddlPurgeFrequency;
    protected DateTextBox dtbPurgeStartDate;
    protected System.Web.UI.WebControls.TextBox txtPurgeStartTime;
    protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
    protected DateTextBox dtbPurgeEndDate;
    protected System.Web.UI.WebControls.TextBox txtPurgeEndTime;
    protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
    protected System.Web.UI.WebControls.CustomValidator CustomValidator1;
    protected DateTextBox dtbNextPurgeDueDate;
    protected System.Web.UI.WebControls.TextBox txtDataPurged;
    protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
    protected System.Web.UI.WebControls.TextBox txtDataDescription;
    protected System.Web.UI.WebControls.DropDownList ddlPurgeMedia;
    protected System.Web.UI.WebControls.TextBox txtNotes;
    protected System.Web.UI.WebControls.HyperLink hlDocuments;
    protected System.Web.UI.WebControls.Button cmdStore;
    protected System.Web.UI.HtmlControls.HtmlInputButton cmdReturn;
    #endregion

    #region Properties
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// Kept in view state so the ID survives from the first request to the Store postback, and
    /// holds the new ID after an insert.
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
    #endregion

    #region Event Handling
    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // With a referrer the button returns there; otherwise it is relabelled Close and
                // closes the window.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // Set as HTML attributes rather than the ReadOnly property, so the browser blocks
            // typing yet the posted txtID value still loads on postback for cmdStore_Click to
            // save.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");

            // Both time boxes call the client-side Blur function when they lose focus.
            txtPurgeStartTime.Attributes.Add("onblur", "Blur(this)");
            txtPurgeEndTime.Attributes.Add("onblur", "Blur(this)");

            // The lists are bound, and given their "--" item, before the stored vendor and product
            // are selected further down. Binding only on the first request relies on view state to
            // keep the items on postback.
            Web_COContactors.BindDropDownList(ddlVendorNameID, 1);
            // The "--" item has value "0"; while it stays selected, cmdStore_Click passes "0" to
            // GetIntByString for VendorNameID.
            ddlVendorNameID.Items.Insert(0, new System.Web.UI.WebControls.ListItem("--", "0"));
            Web_COProducts.BindDropDownList(ddlProductNameID);
            ddlProductNameID.Items.Insert(0, new System.Web.UI.WebControls.ListItem("--", "0"));

            // An empty ID parameter is ignored as well as a missing one.
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            if (iID > 0)
            {
                DataView dv = this.GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    txtPurgeJobTitle.Text = Format.GetStringByObject(dv[0]["PurgeJobTitle"]);

                    Format.InitDropDownList(ddlPurgeMethod, "", Format.GetStringByObject(dv[0]["PurgeMethod"]));

                    txtDescripton.Text = Format.GetStringByObject(dv[0]["Descripton"]);

                    Format.InitDropDownList(ddlVendorNameID, "", Format.GetStringByObject(dv[0]["VendorNameID"]));
                    Format.InitDropDownList(ddlProductNameID, "", Format.GetStringByObject(dv[0]["ProductNameID"]));
                    Format.InitDropDownList(ddlReasonToPurge, "", Format.GetStringByObject(dv[0]["ReasonToPurge"]));
                    Format.InitDropDownList(ddlPurgeFrequency, "", Format.GetStringByObject(dv[0]["PurgeFrequency"]));

                    // Date and time are separate columns, each shown with its own format string;
                    // the same pair of formats is used when saving.
                    dtbPurgeStartDate.Text = Format.GetStringByObject(dv[0]["PurgeStartDate"], PublicData.CommonFormatDatetimeString);
                    txtPurgeStartTime.Text = Format.GetStringByObject(dv[0]["PurgeStartTime"], PublicData.CommonFormatTimeString);

                    dtbPurgeEndDate.Text = Format.GetStringByObject(dv[0]["PurgeEndDate"], PublicData.CommonFormatDatetimeString);
                    txtPurgeEndTime.Text = Format.GetStringByObject(dv[0]["PurgeEndTime"], PublicData.CommonFormatTimeString);

                    dtbNextPurgeDueDate.Text = Format.GetStringByObject(dv[0]["NextPurgeDueDate"], PublicData.CommonFormatDatetimeString);
                    txtDataPurged.Text = Format.GetStringByObject(dv[0]["DataPurged"]);
                    txtDataDescription.Text = Format.GetStringByObject(dv[0]["DataDescription"]);

                    Format.InitDropDownList(ddlPurgeMedia, "", Format.GetStringByObject(dv[0]["PurgeMedia"]));

                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);

                    // NavigateUrl does nothing. The onclick opens the document list for this job,
                    // passing the row ID as RelatedID and the DataPurging folder type as
                    // FoldTypeID.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick",
                        string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                            iID, (int)PublicData.FoldType.DataPurging, "Manage Data Purging Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;

                    // The left joins still return the detail row when no DBMS type or server
                    // matches, leaving those columns null.
                    string sqlText = string.Format("select det.*,typ.*,ser.ServerName " +
                                                   "from DB_DatabaseDetail det " +
                                                   "left join DB_DBMSType typ on det.DBMSTypeID = typ.ID " +
                                                   "left join OS_Server ser on ser.ServerID = det.ServerNameID " +
                                                   "where det.ID = {0}", dv[0]["DatabaseDetailID"]);

                    DataView det = GetDataViewFromDataSet(GetService.SelectByText(sqlText));
                    if (det != null && det.Count > 0)
                    {
                        txtID.Text = Format.GetStringByObject(det[0]["ID"]);
                        // Shown as vendor and DBMS joined by " -> "; this box is display only and
                        // is not saved.
                        txtDBMS.Text = Format.GetStringByObject(det[0]["DBVendor"]) + " -> " + Format.GetStringByObject(det[0]["DBMS"]);
                        txtInstanceName.Text = Format.GetStringByObject(det[0]["InstanceName"]);
                        txtDatabaseName.Text = Format.GetStringByObject(det[0]["DatabaseName"]);
                        txtServerName.Text = Format.GetStringByObject(det[0]["ServerName"]);
                    }
                }
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            // A case-insensitive duplicate test on PurgeJobTitle that skips the current row; a new
            // record (iID 0) conflicts with any row of that title.
            DataView dv = this.GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(PurgeJobTitle) = upper('{0}') and (ID <> {1} or ID <= 0)",
                Sql.FilterInsertString(txtPurgeJobTitle.Text.Trim()), iID)));
            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(Page, "Error: Data Already Exists.", false);
                return;
            }

            Hashtable ht = new Hashtable();

            // Taken from the text posted back in the read-only txtID box.
            ht["DatabaseDetailID"] = Format.GetIntByString(txtID.Text.Trim());

            ht["PurgeJobTitle"] = txtPurgeJobTitle.Text.Trim();
            ht["PurgeMethod"] = ddlPurgeMethod.SelectedValue;
            ht["Descripton"] = txtDescripton.Text.Trim();
            // Vendor and product are saved as integers converted from the selected values, while
            // the other list selections are saved as their text values.
            ht["VendorNameID"] = Format.GetIntByString(ddlVendorNameID.SelectedValue);
            ht["ProductNameID"] = Format.GetIntByString(ddlProductNameID.SelectedValue);
            ht["ReasonToPurge"] = ddlReasonToPurge.SelectedValue;
            ht["PurgeFrequency"] = ddlPurgeFrequency.SelectedValue;
            ht["PurgeStartDate"] = Format.GetDatebyString(dtbPurgeStartDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            // Times are parsed with CommonFormatTimeString, matching how Page_Load formatted them.
            ht["PurgeStartTime"] = Format.GetDatebyString(txtPurgeStartTime.Text.Trim(), PublicData.CommonFormatTimeString);
            ht["PurgeEndDate"] = Format.GetDatebyString(dtbPurgeEndDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["PurgeEndTime"] = Format.GetDatebyString(txtPurgeEndTime.Text.Trim(), PublicData.CommonFormatTimeString);
            ht["NextPurgeDueDate"] = Format.GetDatebyString(dtbNextPurgeDueDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            // DataPurged is stored as a decimal, so it goes through GetDecimalByString rather than
            // being saved as text.
            ht["DataPurged"] = Format.GetDecimalByString(txtDataPurged.Text.Trim());
            ht["DataDescription"] = txtDataDescription.Text.Trim();
            ht["PurgeMedia"] = ddlPurgeMedia.SelectedValue;
            ht["Notes"] = txtNotes.Text.Trim();

            if (iID > 0)
            {
                // Updated stamps are set only here and created stamps only on insert, so an edit
                // keeps the original CreatedDate and CreatedBy.
                ht["UpdatedDate"] = DateTime.Now;
                ht["UpdatedBy"] = GetUserID();

                bool result = GetService.UpdateByText(Sql.GetUpdateSql(tableName, ht, string.Format("ID = {0}", iID)));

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
                ht["CreatedDate"] = DateTime.Now;
                ht["CreatedBy"] = GetUserID();

                // iID takes the new ID, so the next Store click updates this row. On success the
                // documents link is built here because Page_Load builds it only for an existing
                // row.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, ht));

                if (iID > 0)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick",
                        string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                            iID, (int)PublicData.FoldType.DataPurging, "Manage Data Purging Documentations"));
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
    #endregion
}
