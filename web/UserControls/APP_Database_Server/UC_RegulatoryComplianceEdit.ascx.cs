/*
 * Edits or creates one FZ_RegulatoryCompliance record that ties a database detail to a compliance
 * item along with its audit data. On the first request Page_Load sets up the return button, locks
 * the database-detail boxes and fills the drop-downs. If an ID parameter yields a positive id, it
 * loads the record plus a joined lookup of the linked database, DBMS and server. The id is held in
 * view state through iID so it survives postbacks. cmdStore_Click builds a column-to-value
 * Hashtable from the form and updates when iID is positive or inserts otherwise, keeping the new
 * id so later saves update.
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
using Raltatix.Tool;

public partial class UserControls_APP_Database_Server_UC_RegulatoryComplianceEdit : Raltatix.Web.BasePage
{

    /// <summary>
    /// Uses the list page's key, so this edit page is granted the same permissions as the list.
    /// </summary>
    private const string currentPagePermissionName = "APP_Database_Server/UC_RegulatoryComplianceList"; //当前页权限Key

    /// <summary>
    /// Backed by ViewState so the record id survives postbacks; every check below treats a
    /// non-positive value as a new record.
    /// </summary>
    public int iID
    {
        set { ViewState["ID"] = value; }
        get { return Format.GetIntByObject(ViewState["ID"]); }
    }

    private string tableName = "FZ_RegulatoryCompliance";
    private bool isDelete = true;//删除权限

    protected override void OnInit(EventArgs e)
    {
       
        // cmdStore, the save button, is the control handed to the permission check.
        IsPermissionToVisit(currentPagePermissionName, this.cmdStore,ref isDelete);//根据权限过滤有效控件
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
             
            // UrlReferrer is null when the page is opened directly or in a new window; the button
            // then becomes Close. JavaScriptStringEncode escapes quotes and backslashes so the
            // referrer stays inside the single-quoted script string.
            if (null != Request.UrlReferrer)
            {
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                this.cmdReturn.Value = "Close";
                this.cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            // These boxes are filled from the joined lookup, not typed by the user; txtID is read
            // back as DatabaseDetailID on save.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");
            Raltatix.Web.WebCOCompliance.BindDropDownList(ddlComplianceID);
            Raltatix.Web.Web_COProducts.BindDropDownList(ddlProductUsedForComplianceID);
            // The "--" entry has value "0", so saving with nothing chosen stores 0 for
            // ProductUsedForComplianceID.
            ddlProductUsedForComplianceID.Items.Insert(0, new ListItem("--", "0"));
            // Only a non-empty ID parameter sets iID; otherwise it keeps its view-state value.
            if(Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (iID > 0)
            {
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, String.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    Format.InitDropDownList(ddlComplianceID, "", Format.GetStringByObject(dv[0]["ComplianceID"]));
                    txtRegulatedBy.Text = Format.GetStringByObject(dv[0]["RegulatedBy"]);
                    Format.InitDropDownList(ddlAuditType, "", Format.GetStringByObject(dv[0]["AuditType"]));
                    txtAuditorOrganization.Text = Format.GetStringByObject(dv[0]["AuditorOrganization"]);
                    txtAuditorName.Text = Format.GetStringByObject(dv[0]["AuditorName"]);
                    // Dates are written with CommonFormatDatetimeString, the same format
                    // cmdStore_Click uses to parse them back.
                    dtbAuditDate.Text = Format.GetStringByObject(dv[0]["AuditDate"], Raltatix.Web.PublicData.CommonFormatDatetimeString);
                    dtbNextDueDate.Text = Format.GetStringByObject(dv[0]["NextDueDate"], Raltatix.Web.PublicData.CommonFormatDatetimeString);
                    Format.InitDropDownList(ddlComplianceID, "", Format.GetStringByObject(dv[0]["ComplianceID"]));
                    txtOutcomeOfAudit.Text = Format.GetStringByObject(dv[0]["OutcomeOfAudit"]);
                    Format.InitDropDownList(ddlProductUsedForComplianceID, "", Format.GetStringByObject(dv[0]["ProductUsedForComplianceID"]));
                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    // Opens the documentation list in an 800x600 window through OpenUrl, keyed by
                    // this record's id and the DatabaseAuditCompliance folder type.
                    hlDocuments.Attributes.Add("onclick", String.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)Raltatix.Web.PublicData.FoldType.DatabaseAuditCompliance, "Manage Database Audit Compliance Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;

                    hlAuditorFindings.NavigateUrl = "javascript: void(0);";
                    // The findings list is keyed by this record's id passed as ComplianceID.
                    hlAuditorFindings.Attributes.Add("onclick", String.Format("OpenUrl('Content.aspx?Page=DatabaseManagement/FindingList&ComplianceID={0}', 800, 600)", iID));
                    hlAuditorFindings.Text = "View";
                    hlAuditorFindings.Visible = true;

                    // Looks up the linked database detail through DatabaseDetailID; the left joins
                    // keep the detail row when its DBMS type or server is missing, and those
                    // fields then come back empty.
                    string sql = String.Format(@"select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}", dv[0]["DatabaseDetailID"]);
                    DataView dv2 = GetDataViewFromDataSet(GetService.SelectByText(sql));
                    if (dv2 != null && dv2.Count > 0)
                    {
                        txtID.Text = Format.GetStringByObject(dv2[0]["ID"]);
                        // Shown as vendor and DBMS joined by " -> ".
                        txtDBMS.Text = Format.GetStringByObject(dv2[0]["DBVendor"]) + " -> " + Format.GetStringByObject(dv2[0]["DBMS"]);
                        txtInstanceName.Text = Format.GetStringByObject(dv2[0]["InstanceName"]);
                        txtDatabaseName.Text = Format.GetStringByObject(dv2[0]["DatabaseName"]);
                        txtServerName.Text = Format.GetStringByObject(dv2[0]["ServerName"]);
                    }
                }
            }

        }
    }


    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is saved when any validator on the page fails.
        if (Page.IsValid)
        {
            Hashtable table = new Hashtable();
            // The database link is taken from the read-only txtID, so it stays whatever was loaded
            // for the record.
            table["DatabaseDetailID"] = Format.GetIntByString(txtID.Text.Trim());
            table["ComplianceID"] = Format.GetIntByString(ddlComplianceID.SelectedValue);
            table["RegulatedBy"] = txtRegulatedBy.Text.Trim();
            table["AuditType"] = ddlAuditType.SelectedValue;
            table["AuditorOrganization"] = txtAuditorOrganization.Text.Trim();
            table["AuditorName"] = txtAuditorName.Text.Trim();
            table["AuditDate"] = Format.GetDatebyString(dtbAuditDate.Text.Trim(),Raltatix.Web.PublicData.CommonFormatDatetimeString);
            table["NextDueDate"] = Format.GetDatebyString(dtbNextDueDate.Text.Trim(), Raltatix.Web.PublicData.CommonFormatDatetimeString);
            table["OutcomeOfAudit"] = txtOutcomeOfAudit.Text.Trim();
            table["ProductUsedForComplianceID"] = Format.GetIntByString(ddlProductUsedForComplianceID.SelectedValue);
            table["Notes"] = txtNotes.Text.Trim();

            // The update path sets only the Updated columns, so CreatedDate and CreatedBy keep
            // their original values.
            if (iID > 0)
            {
                table["UpdatedDate"] = DateTime.Now;
                table["UpdatedBy"] = GetUserID();
                // GetUpdateSql builds the statement from the Hashtable's keys, limited to this
                // record's ID.
                bool isUpdate = GetService.UpdateByText(Raltatix.Tool.Sql.GetUpdateSql(tableName, table, String.Format("ID = {0}", iID)));
                if (isUpdate)
                {
                    GenerateClientAlerm(this.Page, Raltatix.Web.ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(this.Page, Raltatix.Web.ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
            else
            {
                table["CreatedDate"] = DateTime.Now;
                table["CreatedBy"] = GetUserID();
                // The insert's return value replaces iID; a positive value is both success and the
                // new id, and it is kept in view state so the next Store click updates instead of
                // inserting again.
                iID = GetService.InsertByText(Raltatix.Tool.Sql.GetInsertSql(tableName, table));
                if (iID > 0)
                {
                    GenerateClientAlerm(this.Page, Raltatix.Web.ProjectTextFactory.GetValueByTag("save_successfully"));
                    // Repeats the link setup from Page_Load, which only runs it on the first
                    // request and only for an existing record.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick", String.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)Raltatix.Web.PublicData.FoldType.DatabaseAuditCompliance, "Manage Database Audit Compliance Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;

                    hlAuditorFindings.NavigateUrl = "javascript: void(0);";
                    hlAuditorFindings.Attributes.Add("onclick", String.Format("OpenUrl('Content.aspx?Page=DatabaseManagement/FindingList&ComplianceID={0}', 800, 600)", iID));
                    hlAuditorFindings.Text = "View";
                    hlAuditorFindings.Visible = true;                   
                }
                else
                {
                    GenerateClientAlerm(this.Page, Raltatix.Web.ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }

        }
    }
}
