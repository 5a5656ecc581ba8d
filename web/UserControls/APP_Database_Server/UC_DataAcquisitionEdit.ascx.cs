/*
 * Edits one FZ_DataAcquisition row: data source name and description, acquisition method,
 * frequency, event, start and end dates, and notes, linked to a DB_DatabaseDetail row. On the
 * first request it fills the form from the row, then looks up the linked database detail together
 * with its DBMS type and server and shows them in read-only boxes. On Store it rejects a data
 * source name used by another row and builds a column-to-value table. It then either updates and
 * sets the updated stamps, or inserts and sets the created stamps. The view-state ID ties loading
 * to saving, and the documents link needs that ID, so it appears only once a row exists.
 */
using System;
using System.Data;
using System.Collections;
using Raltatix.Web;
using Raltatix.Tool;
using Raltatix.Bll;

public class UserControls_APP_Database_Server_FZ_DataAcquisitionEdit : BasePage
{
    #region Fields
    /// <summary>
    /// Checked against the list page's permission name, as in the compliance editor.
    /// </summary>
    private const string currentPagePermissionName = "APP_Database_Server/UC_DataAcquisitionList";
    private string tableName = "FZ_DataAcquisition";
    private bool isDelete = true;
    #endregion

    #region Controls
    protected System.Web.UI.WebControls.TextBox txtID;
    protected System.Web.UI.WebControls.TextBox txtDBMS;
    protected System.Web.UI.WebControls.TextBox txtInstanceName;
    protected System.Web.UI.WebControls.TextBox txtDatabaseName;
    protected System.Web.UI.WebControls.TextBox txtServerName;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator9;
    protected System.Web.UI.WebControls.TextBox txtDataSourceName;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected System.Web.UI.WebControls.TextBox txtDataSourceDescription;
    protected System.Web.UI.WebControls.DropDownList ddlAcquistionMethod;
    protected System.Web.UI.WebControls.DropDownList ddlFrequency;
    protected System.Web.UI.WebControls.TextBox txtDataAcquistionEvent;
    protected DateTextBox dtbAcquisitionStartDate;
    protected DateTextBox dtbAcquisitionEndDate;
    protected System.Web.UI.WebControls.CustomValidator CustomValidator1;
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
    /// Kept in view state so the Store postback knows which row was loaded, and so it knows the new
    /// ID after an insert.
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
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // These are HTML attributes, not the TextBox ReadOnly property. The browser blocks
            // typing, but the posted value is still loaded into Text on postback, which
            // cmdStore_Click relies on when it reads txtID.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");

            // An empty ID parameter is skipped as well as a missing one, so "ID=" in the URL
            // leaves iID unchanged.
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            if (iID > 0)
            {
                DataView dv = this.GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    txtDataSourceName.Text = Format.GetStringByObject(dv[0]["DataSourceName"]);
                    txtDataSourceDescription.Text = Format.GetStringByObject(dv[0]["DataSourceDescription"]);

                    Format.InitDropDownList(ddlAcquistionMethod, "", Format.GetStringByObject(dv[0]["AcquistionMethod"]));
                    Format.InitDropDownList(ddlFrequency, "", Format.GetStringByObject(dv[0]["Frequency"]));

                    txtDataAcquistionEvent.Text = Format.GetStringByObject(dv[0]["DataAcquistionEvent"]);

                    // Dates are shown with CommonFormatDatetimeString, the same format
                    // cmdStore_Click parses them with, so an unchanged date survives a save.
                    dtbAcquisitionStartDate.Text = Format.GetStringByObject(dv[0]["AcquisitionStartDate"], PublicData.CommonFormatDatetimeString);
                    dtbAcquisitionEndDate.Text = Format.GetStringByObject(dv[0]["AcquisitionEndDate"], PublicData.CommonFormatDatetimeString);

                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);

                    // NavigateUrl does nothing. The onclick opens the document list for this row,
                    // passing the row's ID as RelatedID and the DataAcquisition folder type as
                    // FoldTypeID.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick",
                        string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                            iID, (int)PublicData.FoldType.DataAcquisition, "Manage Data Acquisition Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;

                    // The left joins keep the detail row even when no DBMS type or server matches;
                    // those columns then come back null. The row's DatabaseDetailID is written
                    // into the where clause.
                    string sqlText = string.Format("select det.*,typ.*,ser.ServerName " +
                                                   "from DB_DatabaseDetail det " +
                                                   "left join DB_DBMSType typ on det.DBMSTypeID = typ.ID " +
                                                   "left join OS_Server ser on ser.ServerID = det.ServerNameID " +
                                                   "where det.ID = {0}", dv[0]["DatabaseDetailID"]);

                    DataView det = GetDataViewFromDataSet(GetService.SelectByText(sqlText));
                    if (det != null && det.Count > 0)
                    {
                        txtID.Text = Format.GetStringByObject(det[0]["ID"]);
                        // Vendor and DBMS are joined by " -> ", so vendor V and DBMS D show as "V
                        // -> D". This box is for display only and is not put into the saved
                        // values.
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
            // The same case-insensitive duplicate test as in the compliance editor, here on
            // DataSourceName. Only the row count matters, so the constant 1 is selected.
            DataView dv = this.GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(DataSourceName) = upper('{0}') and (ID <> {1} or ID <= 0)",
                Sql.FilterInsertString(txtDataSourceName.Text.Trim()), iID)));
            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(Page, "Error: Data Already Exists.", false);
                return;
            }

            Hashtable ht = new Hashtable();

            // The link to the database detail is taken from the text posted back in the read-only
            // txtID box, converted by GetIntByString.
            ht["DatabaseDetailID"] = Format.GetIntByString(txtID.Text.Trim());

            ht["DataSourceName"] = txtDataSourceName.Text.Trim();
            ht["DataSourceDescription"] = txtDataSourceDescription.Text.Trim();
            ht["AcquistionMethod"] = ddlAcquistionMethod.SelectedValue;
            ht["Frequency"] = ddlFrequency.SelectedValue;
            ht["DataAcquistionEvent"] = txtDataAcquistionEvent.Text.Trim();
            // Parsed with the same format string used when the dates were shown.
            ht["AcquisitionStartDate"] = Format.GetDatebyString(dtbAcquisitionStartDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["AcquisitionEndDate"] = Format.GetDatebyString(dtbAcquisitionEndDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["Notes"] = txtNotes.Text.Trim();

            if (iID > 0)
            {
                // The updated stamps are set only on this branch and the created stamps only on
                // insert, so an edit never rewrites CreatedDate or CreatedBy.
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

                // iID takes the new ID. On success the documents link is built here as well,
                // because Page_Load builds it only for a row that already exists.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, ht));

                if (iID > 0)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick",
                        string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                            iID, (int)PublicData.FoldType.DataAcquisition, "Manage Data Acquisition Documentations"));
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
