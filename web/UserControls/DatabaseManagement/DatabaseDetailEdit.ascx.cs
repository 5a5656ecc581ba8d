/*
 * Edit form for one row of the database detail table. OnInit runs the permission check before
 * anything else. On the first load, Page_Load fills the lookup dropdowns and, when an ID arrives
 * in the request, copies that row and a summary of its parent database into the controls. The
 * Store button rejects a duplicate key, gathers the control values into a column-to-value
 * Hashtable, and then updates or inserts. The record ID lives in ViewState, which is how Page_Load
 * and the save handler share it across postbacks.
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
using Raltatix.Web;

public partial class UserControls_DatabaseManagement_DatabaseDetailEdit : BasePage
{
    #region alert page permission
    /// <summary>
    /// The permission check uses this list-page entry, so this edit page is granted whatever rights
    /// that entry carries.
    /// </summary>
    private const string currentPagePermissionName = "DatabaseManagement/DatabaseDetailList";
    /// <summary>
    /// This one table name is used by the row lookup, the duplicate check and the generated update
    /// or insert SQL.
    /// </summary>
    private string tableName = "DB_DatabaseDetail";
    /// <summary>
    /// Passed by ref into the permission check, which may change it.
    /// </summary>
    private bool isDelete = true;

    /// <summary>
    /// Kept in ViewState because a postback recreates the control. Page_Load sets it from the
    /// request, and cmdStore_Click reads it to choose between update and insert. After an insert it
    /// is overwritten with the new ID, so a later Store click updates that row.
    /// </summary>
    public int iID
    {
        get { return Format.GetIntByObject(ViewState["ID"]); }
        set { ViewState["ID"] = value; }
    }

    protected override void OnInit(EventArgs e)
    {
        // The save button is handed to the check so the check can act on it before any click
        // handler runs.
        base.IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);
    }
    #endregion alert page permission

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The referrer is JavaScript-string-encoded so that a quote in the URL cannot end
                // the script literal early.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // With no referrer there is no page to go back to, so the button is relabelled and
                // closes the window instead.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                // Set only when the parameter is present and non-empty; otherwise the iID > 0 test
                // below decides whether any row is loaded.
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            //DBVendor
            WebDBMSType.BindDropDownList(ddlDBVendor, "DBVendor", "ID");
            ddlDBVendor.Attributes.Add("onchange", "ChangeDBVendor()");

            //DBMSType
            WebDBMSType.BindDropDownList(ddlDBMSTypeID, "DBMS", "ID");
            ddlDBMSTypeID.Attributes.Add("onchange", "ChangeDBMS()");

            //WebServerName
            WebOSServer.BindDropDownList(ddlServerNameID);
            //Web_CL_ContactList
            Web_CL_ContactList.BindDropDownList(ddlITOwnerID);
            // The "--" entry carries value "0", and that value is what gets converted and saved
            // when no contact is chosen.
            ddlITOwnerID.Items.Insert(0, new ListItem("--", "0"));

            // The three DBA lists reuse the source and field names that BindDropDownList left on
            // the IT owner list, so all four show the same contacts. Each needs its own "--" item,
            // because the insert on the owner list is not part of the shared source.
            ddlPrimaryDBAID.DataSource = ddlITOwnerID.DataSource;
            ddlPrimaryDBAID.DataTextField = ddlITOwnerID.DataTextField;
            ddlPrimaryDBAID.DataValueField = ddlITOwnerID.DataValueField;
            ddlPrimaryDBAID.DataBind();
            ddlPrimaryDBAID.Items.Insert(0, new ListItem("--", "0"));

            ddlSecondaryDBAID.DataSource = ddlITOwnerID.DataSource;
            ddlSecondaryDBAID.DataTextField = ddlITOwnerID.DataTextField;
            ddlSecondaryDBAID.DataValueField = ddlITOwnerID.DataValueField;
            ddlSecondaryDBAID.DataBind();
            ddlSecondaryDBAID.Items.Insert(0, new ListItem("--", "0"));

            ddlTertiaryDBAID.DataSource = ddlITOwnerID.DataSource;
            ddlTertiaryDBAID.DataTextField = ddlITOwnerID.DataTextField;
            ddlTertiaryDBAID.DataValueField = ddlITOwnerID.DataValueField;
            ddlTertiaryDBAID.DataBind();
            ddlTertiaryDBAID.Items.Insert(0, new ListItem("--", "0"));

            ddlCluster.Attributes.Add("onchange", "ChangeCluster(this)");

            ddlDatabaseCategory.Attributes.Add("onchange", "ChangeCategory()");
            ddlStatus.Attributes.Add("onchange", "ChangeStatus()");

            //hlAddServer
            hlAddServer.NavigateUrl = "javascript: void(0);";
            hlAddServer.Attributes.Add("onclick", "AddServer()");

            //txtPID
            txtPID.Attributes.Add("ReadOnly", "true");
            // These are made read-only through a rendered HTML attribute rather than the ReadOnly
            // property. The browser blocks typing, but posted values are still accepted, and
            // txtPID is read back on save as the parent ID.
            txtPDBMS.Attributes.Add("ReadOnly", "true");
            txtPInstanceName.Attributes.Add("ReadOnly", "true");
            txtPDatabaseName.Attributes.Add("ReadOnly", "true");
            txtPServerName.Attributes.Add("ReadOnly", "true");

            // Only a positive ID puts the form in edit mode; for a new record the controls keep
            // their bound defaults.
            if (iID > 0)
            {
                // iID is an int, so the filter built here can contain only digits.
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (null != dv && dv.Count > 0)
                {
                    // The stored value is passed in so the matching item gets selected.
                    Format.InitDropDownList(ddlDBMSTypeID, "", Format.GetStringByObject(dv[0]["DBMSTypeID"]));
                    txtInstanceName.Text = Format.GetStringByObject(dv[0]["InstanceName"]);
                    txtDatabaseName.Text = Format.GetStringByObject(dv[0]["DatabaseName"]);
                    Format.InitDropDownList(ddlServerNameID, "", Format.GetStringByObject(dv[0]["ServerNameID"]));
                    // Index 0 means true and 1 means false, so the first item must carry the value
                    // "Y" that the save reads back. For example, Cluster = true selects item 0,
                    // and saving it gives "Y".Equals("Y"), which is true again.
                    ddlCluster.SelectedIndex = Format.GetBoolByObject(dv[0]["Cluster"]) == true ? 0 : 1;
                    Format.InitDropDownList(ddlInstanceRole, "", Format.GetStringByObject(dv[0]["InstanceRole"]));
                    txtInstanceSize.Text = Format.GetStringByObject(dv[0]["InstanceSize"]);
                    Format.InitDropDownList(ddlDatabaseRole, "", Format.GetStringByObject(dv[0]["DatabaseRole"]));
                    ddlArchiveLogMode.SelectedIndex = Format.GetBoolByObject(dv[0]["ArchiveLogMode"]) == true ? 0 : 1;
                    txtDatabaseSize.Text = Format.GetStringByObject(dv[0]["DatabaseSize"]);
                    txtDatabaseVersion.Text = Format.GetStringByObject(dv[0]["DatabaseVersion"]);
                    txtDatabaseEdition.Text = Format.GetStringByObject(dv[0]["DatabaseEdition"]);
                    txtPatchLevel.Text = Format.GetStringByObject(dv[0]["PatchLevel"]);
                    // Dates are shown in the common format string, the same one cmdStore_Click
                    // uses to parse them back.
                    dtbPatchedOn.Text = Format.GetStringByObject(dv[0]["PatchedOn"], PublicData.CommonFormatDatetimeString);
                    Format.InitDropDownList(ddlDatabaseType, "", Format.GetStringByObject(dv[0]["DatabaseType"]));
                    Format.InitDropDownList(ddlDatabaseCategory, "", Format.GetStringByObject(dv[0]["DatabaseCategory"]));
                    Format.InitDropDownList(ddlPriority, "", Format.GetStringByObject(dv[0]["Priority"]));
                    dtbCommissionedOn.Text = Format.GetStringByObject(dv[0]["CommissionedOn"], PublicData.CommonFormatDatetimeString);
                    dtbDecommissionedOn.Text = Format.GetStringByObject(dv[0]["DecommissionedOn"], PublicData.CommonFormatDatetimeString);
                    txtDBAGroupName.Text = Format.GetStringByObject(dv[0]["DBAGroupName"]);
                    txtDBAGroupLocation.Text = Format.GetStringByObject(dv[0]["DBAGroupLocation"]);
                    Format.InitDropDownList(ddlITOwnerID, "", Format.GetStringByObject(dv[0]["ITOwnerID"]));
                    Format.InitDropDownList(ddlPrimaryDBAID, "", Format.GetStringByObject(dv[0]["PrimaryDBAID"]));
                    Format.InitDropDownList(ddlSecondaryDBAID, "", Format.GetStringByObject(dv[0]["SecondaryDBAID"]));
                    Format.InitDropDownList(ddlTertiaryDBAID, "", Format.GetStringByObject(dv[0]["TertiaryDBAID"]));
                    Format.InitDropDownList(ddlStatus, "", Format.GetStringByObject(dv[0]["Status"]));
                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);

                    // These links are built only once a row exists, because both pages need its
                    // ID.
                    hlApplication.NavigateUrl = "javascript: void(0);";
                    hlApplication.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailAndApplications&DatabaseDetailID={0}', 800, 600)", iID));
                    hlApplication.Visible = true;

                    //hlDocuments
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    // The enum is cast to int so the documentation page receives a numeric folder
                    // type alongside the record ID.
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)"
                        , iID, (int)PublicData.FoldType.DatabaseDetail, "Manage Database Detail Documentations"));
                    hlDocuments.Visible = true;

                    // Looks up the parent row with its DBMS type and server name. Left joins keep
                    // the parent row even when its type or server has no match.
                    string strSql = string.Format(@"select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID
left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}", dv[0]["ParentDatabase"]);
                    DataView dv1 = GetDataViewFromDataSet(GetService.SelectByText(strSql));
                    if (null != dv1 && dv1.Count > 0)
                    {
                        txtPID.Text = Format.GetStringByObject(dv1[0]["ID"]);
                        // The vendor and DBMS are shown as one string, for example "X -> Y" when
                        // DBVendor is X and DBMS is Y.
                        txtPDBMS.Text = Format.GetStringByObject(dv1[0]["DBVendor"]) + " -> " + Format.GetStringByObject(dv1[0]["DBMS"]);
                        txtPInstanceName.Text = Format.GetStringByObject(dv1[0]["InstanceName"]);
                        txtPDatabaseName.Text = Format.GetStringByObject(dv1[0]["DatabaseName"]);
                        txtPServerName.Text = Format.GetStringByObject(dv1[0]["ServerName"]);
                    }
                }
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is checked or saved unless every validator passed.
        if (Page.IsValid)
        {
            // This is the duplicate test on DBMS type, instance, database name and server; trimmed
            // text goes through Sql.FilterInsertString before quoting. The ID clause leaves out
            // the row being edited. Editing ID 7 with its own key finds nothing, but if ID 12 has
            // the same key, row 12 is returned. For a new record iID is 0, so "ID <> 0" lets any
            // existing match count.
            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName,
                    string.Format("DBMSTypeID = '{0}' AND InstanceName = '{1}' AND DatabaseName = '{2}' AND ServerNameID = '{3}' and (ID <> {4} or ID <= 0)",
                        Sql.FilterInsertString(ddlDBMSTypeID.SelectedValue), Sql.FilterInsertString(txtInstanceName.Text.Trim()), Sql.FilterInsertString(txtDatabaseName.Text.Trim()), Sql.FilterInsertString(ddlServerNameID.SelectedValue), iID)));
            if (null != dv && dv.Count > 0)
            {
                // Returns before the Hashtable is built, so a duplicate writes nothing.
                GenerateClientAlerm(this.Page, "Error: Database Already Exists.");
                return;
            }

            // Each key is a column name that Sql.GetUpdateSql or Sql.GetInsertSql turns into SQL.
            Hashtable ht = new Hashtable();
            ht["DBMSTypeID"] = Format.GetIntByString(ddlDBMSTypeID.SelectedValue);
            ht["InstanceName"] = txtInstanceName.Text.Trim();
            ht["DatabaseName"] = txtDatabaseName.Text.Trim();
            ht["ServerNameID"] = Format.GetIntByString(ddlServerNameID.SelectedValue);
            // The reverse of the load mapping: a selected value of "Y" stores true, and any other
            // value stores false.
            ht["Cluster"] = ddlCluster.SelectedValue.Equals("Y");
            ht["InstanceRole"] = ddlInstanceRole.SelectedValue;
            ht["InstanceSize"] = Format.GetDecimalByString(txtInstanceSize.Text.Trim());
            ht["DatabaseRole"] = ddlDatabaseRole.SelectedValue;
            ht["ArchiveLogMode"] = ddlArchiveLogMode.SelectedValue.Equals("Y");
            ht["DatabaseSize"] = Format.GetDecimalByString(txtDatabaseSize.Text.Trim());
            ht["DatabaseVersion"] = txtDatabaseVersion.Text.Trim();
            ht["DatabaseEdition"] = txtDatabaseEdition.Text.Trim();
            ht["PatchLevel"] = txtPatchLevel.Text.Trim();
            ht["PatchedOn"] = Format.GetDatebyString(dtbPatchedOn.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["DatabaseType"] = ddlDatabaseType.SelectedValue;
            ht["DatabaseCategory"] = ddlDatabaseCategory.SelectedValue;
            ht["Priority"] = ddlPriority.SelectedValue;
            ht["CommissionedOn"] = Format.GetDatebyString(dtbCommissionedOn.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["DecommissionedOn"] = Format.GetDatebyString(dtbDecommissionedOn.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["DBAGroupName"] = txtDBAGroupName.Text.Trim();
            ht["DBAGroupLocation"] = txtDBAGroupLocation.Text.Trim();
            ht["ITOwnerID"] = Format.GetIntByString(ddlITOwnerID.SelectedValue);
            ht["PrimaryDBAID"] = Format.GetIntByString(ddlPrimaryDBAID.SelectedValue);
            ht["SecondaryDBAID"] = Format.GetIntByString(ddlSecondaryDBAID.SelectedValue);
            ht["TertiaryDBAID"] = Format.GetIntByString(ddlTertiaryDBAID.SelectedValue);
            // The parent link comes from the read-only text box, which the browser still posts.
            ht["ParentDatabase"] = Format.GetIntByString(txtPID.Text.Trim());
            ht["Status"] = ddlStatus.SelectedValue;
            ht["Notes"] = txtNotes.Text.Trim();
            // Updates stamp UpdatedBy and UpdatedDate; inserts stamp the Created pair instead.
            if (iID > 0)
            {
                ht["UpdatedBy"] = GetUserID();
                ht["UpdatedDate"] = DateTime.Now;
                // The WHERE clause limits the update to the current ID, and success or failure is
                // shown through the shared text tags.
                bool isSuccess = GetService.UpdateByText(Sql.GetUpdateSql(tableName, ht, string.Format("ID = {0}", iID)));
                if (isSuccess)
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
                ht["CreatedBy"] = GetUserID();
                ht["CreatedDate"] = DateTime.Now;
                // The insert's return value is stored straight into iID, and a positive value is
                // taken as the new row's ID. If the value is not positive, iID stays non-positive,
                // so the next Store will try another insert.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, ht));
                if (iID > 0)
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                    // A new record had no links after Page_Load, so they are built here with the
                    // new ID, in the same way as in edit mode.
                    hlApplication.NavigateUrl = "javascript: void(0);";
                    hlApplication.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailAndApplications&DatabaseDetailID={0}', 800, 600)", iID));
                    hlApplication.Visible = true;

                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)"
                        , iID, (int)PublicData.FoldType.DatabaseDetail, "Manage Database Detail Documentations"));
                    hlDocuments.Visible = true;
                }
                else
                {
                    GenerateClientAlerm(this.Page, Raltatix.Web.ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
}
