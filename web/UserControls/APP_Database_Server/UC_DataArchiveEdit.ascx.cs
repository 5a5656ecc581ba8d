/*
 * Edits one FZ_DataArchive record and shows the details of its linked database read-only beside
 * the archive fields. On the first load the vendor and product lists are bound and the media
 * vendor and media product lists copy their sources. When the query string gives a positive ID,
 * the archive row fills the form, a second query fills the database boxes and the documents link
 * is switched on. Store rejects a duplicate archive method, collects every field with audit
 * columns into a hashtable, and updates or inserts the row. The record ID lives in view state
 * through iID and ties loading, saving and the documents link together.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using Raltatix.Web;
using Raltatix.Tool;
using Raltatix.Bll;

public class UserControls_APP_Database_Server_UC_DataArchiveEdit : BasePage
{
    private string tableName = "FZ_DataArchive";
    private const string currentPagePermissionName = "APP_Database_Server/UC_DataArchiveList";
    private bool isDelete = true;

    protected TextBox txtID;
    protected TextBox txtDBMS;
    protected TextBox txtInstanceName;
    protected TextBox txtDatabaseName;
    protected TextBox txtServerName;
    protected RequiredFieldValidator RequiredFieldValidator9;
    protected TextBox txtArchiveMethod;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtDescripton;
    protected DropDownList ddlVendorNameID;
    protected DropDownList ddlProductNameID;
    protected DropDownList ddlReasonToArchive;
    protected DropDownList ddlArchiveFrequency;
    protected DateTextBox dtbArchiveStartDate;
    protected TextBox txtArchiveStartTime;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox txtArchiveJobTitle;
    protected DateTextBox dtbArchiveEndDate;
    protected TextBox txtArchiveEndTime;
    protected RegularExpressionValidator RegularExpressionValidator2;
    protected CustomValidator CustomValidator1;
    protected DateTextBox dtbNextArchiveDueDate;
    protected TextBox txtDataArchived;
    protected RegularExpressionValidator RegularExpressionValidator3;
    protected TextBox txtDataDescription;
    protected DropDownList ddlArchiveMedia;
    protected DropDownList ddlArchiveMediaVendorID;
    protected DropDownList ddlArchiveMediaProductID;
    protected TextBox txtArchiveFormat;
    protected DropDownList ddlOnlineAvailability;
    protected TextBox txtDataRetrievalMethod;
    protected TextBox txtNotes;
    protected HyperLink hlDocuments;
    protected Button cmdStore;
    protected HtmlInputButton cmdReturn;

    protected override void OnInit(EventArgs e)
    {
        // The permission check runs before base.OnInit and is given the Store button and the
        // isDelete flag by reference.
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);
    }
    /// <summary>
    /// Kept in view state, so the ID read on the first load, or the one returned by an insert, is
    /// still known when Store posts back.
    /// </summary>
    public int iID
    {
        get { return Format.GetIntByObject(ViewState["ID"]); }
        set { ViewState["ID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region 创建返回按钮
            if (null != Request.UrlReferrer)
            {
                // The referrer is JavaScript-encoded for the single-quoted onclick script; with no
                // referrer the button becomes Close and closes the window.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            #endregion

            #region 初始化数据库信息
            // The HTML readonly attribute blocks typing in the browser, yet the boxes still post
            // their text; the TextBox ReadOnly property would make the server ignore posted
            // values, and cmdStore_Click reads txtID back as DatabaseDetailID.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");
            #endregion

            txtArchiveStartTime.Attributes.Add("onblur", "Blur(this)");
            txtArchiveEndTime.Attributes.Add("onblur", "Blur(this)");

            // The media vendor list reuses the vendor list's data source and field names within
            // this request, so it must be bound after BindDropDownList fills ddlVendorNameID; both
            // lists then offer the same entries.
            Web_COContactors.BindDropDownList(ddlVendorNameID);
            ddlArchiveMediaVendorID.DataSource = ddlVendorNameID.DataSource;
            ddlArchiveMediaVendorID.DataTextField = ddlVendorNameID.DataTextField;
            ddlArchiveMediaVendorID.DataValueField = ddlVendorNameID.DataValueField;
            ddlArchiveMediaVendorID.DataBind();

            // Same pattern for products: ddlArchiveMediaProductID copies ddlProductNameID's source
            // once that list is bound.
            Web_COProducts.BindDropDownList(ddlProductNameID);
            ddlArchiveMediaProductID.DataSource = ddlProductNameID.DataSource;
            ddlArchiveMediaProductID.DataTextField = ddlProductNameID.DataTextField;
            ddlArchiveMediaProductID.DataValueField = ddlProductNameID.DataValueField;
            ddlArchiveMediaProductID.DataBind();

            // An empty ID is treated like a missing one, so iID is not assigned and the form stays
            // blank for a new record.
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (iID > 0)
            {
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    txtArchiveMethod.Text = Format.GetStringByObject(dv[0]["ArchiveMethod"]);
                    txtDescripton.Text = Format.GetStringByObject(dv[0]["Descripton"]);
                    // Every drop-down list is bound above, before stored values are applied to it.
                    Format.InitDropDownList(ddlVendorNameID, "", Format.GetStringByObject(dv[0]["VendorNameID"]));
                    Format.InitDropDownList(ddlProductNameID, "", Format.GetStringByObject(dv[0]["ProductNameID"]));
                    Format.InitDropDownList(ddlReasonToArchive, "", Format.GetStringByObject(dv[0]["ReasonToArchive"]));
                    Format.InitDropDownList(ddlArchiveFrequency, "", Format.GetStringByObject(dv[0]["ArchiveFrequency"]));
                    // Dates and times are shown with the same format strings that cmdStore_Click
                    // parses them with, so an unchanged value round-trips.
                    dtbArchiveStartDate.Text = Format.GetStringByObject(dv[0]["ArchiveStartDate"], PublicData.CommonFormatDatetimeString);
                    txtArchiveStartTime.Text = Format.GetStringByObject(dv[0]["ArchiveStartTime"], PublicData.CommonFormatTimeString);
                    txtArchiveJobTitle.Text = Format.GetStringByObject(dv[0]["ArchiveJobTitle"]);
                    dtbArchiveEndDate.Text = Format.GetStringByObject(dv[0]["ArchiveEndDate"], PublicData.CommonFormatDatetimeString);
                    txtArchiveEndTime.Text = Format.GetStringByObject(dv[0]["ArchiveEndTime"], PublicData.CommonFormatTimeString);
                    dtbNextArchiveDueDate.Text = Format.GetStringByObject(dv[0]["NextArchiveDueDate"], PublicData.CommonFormatDatetimeString);
                    txtDataArchived.Text = Format.GetStringByObject(dv[0]["DataArchived"]);
                    txtDataDescription.Text = Format.GetStringByObject(dv[0]["DataDescription"]);
                    Format.InitDropDownList(ddlArchiveMedia, "", Format.GetStringByObject(dv[0]["ArchiveMedia"]));
                    Format.InitDropDownList(ddlArchiveMediaVendorID, "", Format.GetStringByObject(dv[0]["ArchiveMediaVendorID"]));
                    Format.InitDropDownList(ddlArchiveMediaProductID, "", Format.GetStringByObject(dv[0]["ArchiveMediaProductID"]));
                    txtArchiveFormat.Text = Format.GetStringByObject(dv[0]["ArchiveFormat"]);
                    // True selects the first item and false the second, while saving counts only
                    // the value "Y" as true, so the first item needs value Y for the flag to
                    // survive a load and a save.
                    ddlOnlineAvailability.SelectedIndex = Format.GetBoolByObject(dv[0]["OnlineAvailability"]) ? 0 : 1; ;
                    txtDataRetrievalMethod.Text = Format.GetStringByObject(dv[0]["DataRetrievalMethod"]);
                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                    // The documents link needs a saved record, so it appears only once a row is
                    // found; for ID 12 it opens the documentation list with RelatedID=12 and the
                    // DataArchiving fold type as a number.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick",
                                               string.Format(
                                                   "OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                                                   iID,
                                                   (int)PublicData.FoldType.DataArchiving,
                                                   "Manage Data Archiving Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;

                    #region 初始化数据库信息
                    // The archive row's DatabaseDetailID picks the database detail record, joined
                    // to its DBMS type and, through ServerNameID, to its server, to fill the
                    // read-only database boxes.
                    string sql = string.Format(
                        "select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}",
                        dv[0]["DatabaseDetailID"]);

                    DataView data = GetDataViewFromDataSet(GetService.SelectByText(sql));
                    if (data != null && data.Count > 0)
                    {
                        txtID.Text = Format.GetStringByObject(data[0]["ID"]);
                        // Vendor and DBMS are shown together, joined by " -> ".
                        txtDBMS.Text = Format.GetStringByObject(data[0]["DBVendor"]) + " -> " + Format.GetStringByObject(data[0]["DBMS"]);
                        txtInstanceName.Text = Format.GetStringByObject(data[0]["InstanceName"]);
                        txtDatabaseName.Text = Format.GetStringByObject(data[0]["DatabaseName"]);
                        txtServerName.Text = Format.GetStringByObject(data[0]["ServerName"]);
                    }
                    #endregion
                }
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    { 
        // Nothing is saved unless every validator on the page passes.
        if (Page.IsValid)
        {
            //检测指定数据是否存在
            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(ArchiveMethod) = upper('{0}') and (ID <> {1} or ID <= 0)", Sql.FilterInsertString(txtArchiveMethod.Text.Trim()), iID)));
            // The query above looks for another row with the same archive method, ignoring case
            // and leaving out the row being edited; for a new record every existing row is
            // compared.
            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(Page, "Error: Data Already Exists.", false);
                return;
            }

            Hashtable table = new Hashtable();

            // The database link is read back from the read-only txtID box filled on the first
            // load.
            table["DatabaseDetailID"] = Format.GetIntByString(txtID.Text.Trim());
            table["ArchiveMethod"] = txtArchiveMethod.Text.Trim();
            table["Descripton"] = txtDescripton.Text.Trim();
            // ID columns take the selected values converted to integers; reason, frequency and
            // media are stored as their selected value strings.
            table["VendorNameID"] = Format.GetIntByString(ddlVendorNameID.SelectedValue);
            table["ProductNameID"] = Format.GetIntByString(ddlProductNameID.SelectedValue);
            table["ReasonToArchive"] = ddlReasonToArchive.SelectedValue;
            table["ArchiveFrequency"] = ddlArchiveFrequency.SelectedValue;
            // Dates and times are parsed with the same format strings used to display them on
            // load.
            table["ArchiveStartDate"] = Format.GetDatebyString(dtbArchiveStartDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            table["ArchiveStartTime"] = Format.GetDatebyString(txtArchiveStartTime.Text.Trim(), PublicData.CommonFormatTimeString);
            table["ArchiveJobTitle"] = txtArchiveJobTitle.Text.Trim();
            table["ArchiveEndDate"] = Format.GetDatebyString(dtbArchiveEndDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            table["ArchiveEndTime"] = Format.GetDatebyString(txtArchiveEndTime.Text.Trim(), PublicData.CommonFormatTimeString);
            table["NextArchiveDueDate"] = Format.GetDatebyString(dtbNextArchiveDueDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            table["DataArchived"] = Format.GetDecimalByString(txtDataArchived.Text.Trim());
            table["DataDescription"] = txtDataDescription.Text.Trim();
            table["ArchiveMedia"] = ddlArchiveMedia.SelectedValue;
            table["ArchiveMediaVendorID"] = Format.GetIntByString(ddlArchiveMediaVendorID.SelectedValue);
            table["ArchiveMediaProductID"] = Format.GetIntByString(ddlArchiveMediaProductID.SelectedValue);
            table["ArchiveFormat"] = txtArchiveFormat.Text.Trim();
            // The comparison is exact and case-sensitive, so only "Y" stores true.
            table["OnlineAvailability"] = (ddlOnlineAvailability.SelectedValue.Equals("Y"));
            table["DataRetrievalMethod"] = txtDataRetrievalMethod.Text.Trim();
            table["Notes"] = txtNotes.Text.Trim();

            // Only the audit pair for the chosen action is added: an update stamps UpdatedDate and
            // UpdatedBy, an insert CreatedDate and CreatedBy.
            if (iID > 0)
            {
                table["UpdatedDate"] = System.DateTime.Now;
                table["UpdatedBy"] = GetUserID();
                #region 更新
                bool res = GetService.UpdateByText(Sql.GetUpdateSql(tableName, table, string.Format("ID = {0}", iID)));
                if (res)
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
                table["CreatedDate"] = System.DateTime.Now;
                table["CreatedBy"] = GetUserID();
                #region 新建
                // The new ID is kept in iID, so a later Store updates this row instead of
                // inserting again; a result of zero or less keeps the next Store on the insert
                // path.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, table));
                if (iID > 0)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));

                    #region 初始化文档管理的连接
                    // The documents link is enabled for the new ID just as when an existing record
                    // loads; its settings are held in view state, so it stays through later
                    // postbacks.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick",
                                               string.Format(
                                                   "OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                                                   iID,
                                                   (int)PublicData.FoldType.DataArchiving,
                                                   "Manage Data Archiving Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;
                    #endregion
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
                #endregion
            }
        }
    }
}
