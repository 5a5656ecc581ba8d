/*
 * Edits a single data retention record that is tied to a database by DatabaseDetailID. On the
 * first request, Page_Load reads an ID from the query string into view state, fills the compliance
 * list, and loads the record. It then loads the linked database's DBMS, instance, database and
 * server into read-only boxes. cmdStore_Click rejects a category that another record already uses,
 * then updates when an ID is known or inserts otherwise. A successful insert stores the new ID, so
 * later saves on the same page update that record. The policy document link appears only once the
 * record has an ID.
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

public partial class UserControls_APP_Database_Server_UC_DataRetentionEdit : Raltatix.Web.BasePage
{
    private string tableName = "FZ_DataRetention";

    private const string currentPagePermissionName = "APP_Database_Server/UC_DataRetentionList";
    private bool isDelete = true;

    /// <summary>
    /// Lives in view state so the record identity survives postbacks. A positive value means an
    /// existing record, and cmdStore_Click branches on it between update and insert.
    /// </summary>
    public int iID
    {
        get
        {
            return Raltatix.Tool.Format.GetIntByObject(ViewState["ID"]);
        }
        set
        {
            ViewState["ID"] = value;
        }
    }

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
                // The referrer URL is JavaScript-string-encoded because it is placed inside a
                // single-quoted script string.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // With no referring page to go back to, the button is relabelled and closes the
                // window instead.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // Setting the HTML attribute rather than the TextBox ReadOnly property keeps these
            // boxes uneditable in the browser while the server still accepts their posted values.
            // cmdStore_Click reads txtID back as the DatabaseDetailID.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");

            // The compliance list must be filled before the stored ComplianceID is selected from
            // it further down.
            WebCOCompliance.BindDropDownList(ddlComplianceID);
           
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Raltatix.Tool.Format.GetIntByObject(Request.Params["ID"]);
            }

            // Without a positive ID the form stays empty, for a new record.
            if (iID > 0)
            {
                DataView dv = this.GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    txtDataRetentionCategory.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["DataRetentionCategory"]);
                    txtDataDescription.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["DataDescription"]);
                    txtDataRetentionReason.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["DataRetentionReason"]);
                    Raltatix.Tool.Format.InitDropDownList(ddlComplianceID, "", Raltatix.Tool.Format.GetStringByObject(dv[0]["ComplianceID"]));
                    txtDataRetentionPeriod.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["DataRetentionPeriod"]);
                    Raltatix.Tool.Format.InitDropDownList(ddlDataRetentionPeriodUnit, "", Raltatix.Tool.Format.GetStringByObject(dv[0]["DataRetentionPeriodUnit"]));
                    // Formatted with the same pattern cmdStore_Click uses to parse the date back,
                    // so an unchanged value round-trips.
                    dtbDataTobeRetainedBy.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["DataTobeRetainedBy"], PublicData.CommonFormatDatetimeString);
                    txtNotes.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Notes"]);

                    // The link opens the documentation manager in an 800 by 600 window, keyed by
                    // this record's ID and the policy document fold type. It is only set up when
                    // an ID exists.
                    hlPolicyDocument.NavigateUrl = "javascript: void(0);";
                    hlPolicyDocument.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                    iID, (int)PublicData.FoldType.DataRetentionPolicyDocument, "Manage Data Retention Policy Document Documentations"));
                    hlPolicyDocument.Text = "View";
                    hlPolicyDocument.Visible = true;                    
                    
                    // A second query fetches the linked database's details through the stored
                    // DatabaseDetailID. If that database is not found, the read-only boxes stay
                    // blank.
                    string sql = string.Format(@"select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}", dv[0]["DatabaseDetailID"]);
                    DataView dv1 = this.GetDataViewFromDataSet(GetService.SelectByText(sql));
                    if (dv1 != null && dv1.Count > 0)
                    {
                        txtID.Text = Raltatix.Tool.Format.GetStringByObject(dv1[0]["ID"]);
                        // Shows vendor and DBMS joined by an arrow, so vendor A with DBMS B reads
                        // "A -> B".
                        txtDBMS.Text = Raltatix.Tool.Format.GetStringByObject(dv1[0]["DBVendor"]) + " -> " + Raltatix.Tool.Format.GetStringByObject(dv1[0]["DBMS"]);
                        txtInstanceName.Text = Raltatix.Tool.Format.GetStringByObject(dv1[0]["InstanceName"]);
                        txtDatabaseName.Text = Raltatix.Tool.Format.GetStringByObject(dv1[0]["DatabaseName"]);
                        txtServerName.Text = Raltatix.Tool.Format.GetStringByObject(dv1[0]["ServerName"]);
                    }
                }
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is checked or saved while any validator on the page fails.
        if (Page.IsValid)
        {
            // Compares categories case-insensitively and excludes the record being edited. With
            // iID 0, any stored row with the same category blocks the save. With iID 7, record 7
            // itself is skipped, so re-saving it unchanged passes.
            DataView dv = this.GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(DataRetentionCategory) = upper('{0}') and (ID <> {1} or ID <= 0)",
                Raltatix.Tool.Sql.FilterInsertString(txtDataRetentionCategory.Text.Trim()),
                iID)));

            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(this.Page, "Error: Data Already Exists.", false);
                return;
            }

            // Column names map to values. Text is trimmed, and IDs, period and date are converted
            // before the SQL is built.
            Hashtable ht = new Hashtable();
            ht["DatabaseDetailID"] = Raltatix.Tool.Format.GetIntByString(txtID.Text.Trim());
            ht["DataRetentionCategory"] = txtDataRetentionCategory.Text.Trim();
            ht["DataDescription"] = txtDataDescription.Text.Trim();
            ht["DataRetentionReason"] = txtDataRetentionReason.Text.Trim();
            ht["ComplianceID"] = Raltatix.Tool.Format.GetIntByString(ddlComplianceID.SelectedValue);
            ht["DataRetentionPeriod"] = Raltatix.Tool.Format.GetIntByString(txtDataRetentionPeriod.Text.Trim());
            ht["DataRetentionPeriodUnit"] = ddlDataRetentionPeriodUnit.SelectedValue;
            ht["DataTobeRetainedBy"] = Raltatix.Tool.Format.GetDatebyString(dtbDataTobeRetainedBy.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["Notes"] = txtNotes.Text.Trim();

            // Audit columns differ by branch: updates stamp UpdatedDate and UpdatedBy, and inserts
            // stamp CreatedDate and CreatedBy.
            if (iID > 0)
            {
                ht["UpdatedDate"] = DateTime.Now;
                ht["UpdatedBy"] = GetUserID();

                bool flag = GetService.UpdateByText(Raltatix.Tool.Sql.GetUpdateSql(tableName, ht, string.Format("ID = {0}", iID)));
                if (flag)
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
                ht["CreatedDate"] = DateTime.Now;
                ht["CreatedBy"] = GetUserID();

                // The returned value replaces iID in view state. A positive result turns the next
                // click on this page into an update, while a non-positive result leaves the next
                // save as another insert.
                iID = GetService.InsertByText(Raltatix.Tool.Sql.GetInsertSql(tableName, ht));

                if (iID > 0)
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));

                    hlPolicyDocument.NavigateUrl = "javascript: void(0);";
                    hlPolicyDocument.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                    iID, (int)PublicData.FoldType.DataRetentionPolicyDocument, "Manage Data Retention Policy Document Documentations"));
                    hlPolicyDocument.Text = "View";
                    hlPolicyDocument.Visible = true;
                }
                else
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
}
