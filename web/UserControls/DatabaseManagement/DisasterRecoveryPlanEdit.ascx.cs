/*
 * Creates or edits a disaster recovery plan row that belongs to one database detail record. On the
 * first request it fills the tool, server and category lists, loads the plan when an ID is given,
 * and then shows read-only facts about the owning database. The plan's own DatabaseDetailID takes
 * precedence over the one in the query string. The store button rebuilds every column from the
 * form into a Hashtable, then updates the row when iID is positive or inserts a new one otherwise.
 * After an insert, the new ID is kept, so the next save updates that same row.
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
using Raltatix.Bll;

public partial class UserControls_DatabaseManagement_DisasterRecoveryPlanEdit : BasePage
{
    #region 2012.9.24 修改按钮权控制和优化
        /// <summary>
        /// This is the permission key checked for this page. It names the plan list page, so edit
        /// access follows access to the list.
        /// </summary>
        private const string currentPagePermissionName = "DatabaseManagement/DisasterRecoveryPlanList";
        private string tableName = "DB_DisasterRecoveryPlan";
        private bool isDelete = true;

        /// <summary>
        /// The store button and isDelete go to the inherited permission check before base
        /// initialisation, so its effects are in place before the control tree loads.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
            base.OnInit(e);
        }
    #endregion

    /// <summary>
    /// This is the plan's primary key, kept in view state. It is zero or less while the plan has
    /// not been saved yet.
    /// </summary>
    public int iID
    {
        set { this.ViewState["ID"] = value; }
        get { return Format.GetIntByObject(this.ViewState["ID"]); }
    }
    /// <summary>
    /// This is the owning database detail row, kept in view state. It is first taken from the query
    /// string, then replaced by the value stored on the plan when one is loaded.
    /// </summary>
    public int DatabaseDetailID
    {
        set { this.ViewState["DatabaseDetailID"] = value; }
        get { return Format.GetIntByObject(this.ViewState["DatabaseDetailID"]); }
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", @"window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + @"';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", @"self.close();");
            }
            // These fields only display the owning database. The ReadOnly attribute is set as a
            // plain HTML attribute, so the browser blocks typing while the text still posts back.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");

            #region 数据库数据恢复里面的选项
            // The four tool lists all show the same product options. The application list is bound
            // first, and the other three reuse its data source and its text and value fields, so
            // that binding has to come first.
            Raltatix.Web.Web_COProducts.BindDropDownList(ddlApplicationToolID);
            // Each list gets a leading "--" item with value "0" after binding, so a plan with no
            // tool chosen saves that list as the parsed value of "0".
            ddlApplicationToolID.Items.Insert(0, new ListItem("--", "0"));
            ddlDatabaseToolID.DataSource = ddlApplicationToolID.DataSource;
            ddlDatabaseToolID.DataTextField = ddlApplicationToolID.DataTextField;
            ddlDatabaseToolID.DataValueField = ddlApplicationToolID.DataValueField;
            ddlDatabaseToolID.DataBind();
            ddlDatabaseToolID.Items.Insert(0, new ListItem("--", "0"));

            ddlNetworkToolID.DataSource = ddlApplicationToolID.DataSource;
            ddlNetworkToolID.DataTextField = ddlApplicationToolID.DataTextField;
            ddlNetworkToolID.DataValueField = ddlApplicationToolID.DataValueField;
            ddlNetworkToolID.DataBind();
            ddlNetworkToolID.Items.Insert(0, new ListItem("--", "0"));

            ddlOSToolID.DataSource = ddlApplicationToolID.DataSource;
            ddlOSToolID.DataTextField = ddlApplicationToolID.DataTextField;
            ddlOSToolID.DataValueField = ddlApplicationToolID.DataValueField;
            ddlOSToolID.DataBind();
            ddlOSToolID.Items.Insert(0, new ListItem("--", "0"));
            
            // The add-product links do nothing as hyperlinks. They only run the client-side
            // AddProduct script.
            hlAddProduct1.NavigateUrl = "javascript: void(0);";
            hlAddProduct1.Attributes.Add("onclick", "AddProduct()");

            hlAddProduct2.NavigateUrl = "javascript: void(0);";
            hlAddProduct2.Attributes.Add("onclick", "AddProduct()");

            hlAddProduct3.NavigateUrl = "javascript: void(0);";
            hlAddProduct3.Attributes.Add("onclick", "AddProduct()");

            hlAddProduct4.NavigateUrl = "javascript: void(0);";
            hlAddProduct4.Attributes.Add("onclick", "AddProduct()");
            #endregion
            Raltatix.Web.WebOSServer.BindDropDownList(ddlTargetServerID);
            hlAddServer.NavigateUrl = "javascript: void(0);";
            hlAddServer.Attributes.Add("onclick", "AddServer()");

            // Changing the category runs the client-side ChangeCategory script with the list
            // element. The server does not re-render on that change.
            ddlDRCategory.Attributes.Add("onchange", "ChangeCategory(this);");
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            // The plan is read only for a positive ID. A missing row leaves the form with its
            // defaults and the documents link hidden.
            if (iID > 0)
            {
                DataView dvResult = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dvResult != null && dvResult.Count > 0)
                {
                    // InitDropDownList is given the stored value as a string, such as "12" for a
                    // tool ID, so the stored values must match the list item values.
                    Format.InitDropDownList(ddlDatabaseToolID, "", Format.GetStringByObject(dvResult[0]["DatabaseToolID"]));
                    Format.InitDropDownList(ddlDataTolerance, "", Format.GetStringByObject(dvResult[0]["DataTolerance"]));
                    Format.InitDropDownList(ddlApplicationToolID, "", Format.GetStringByObject(dvResult[0]["ApplicationToolID"]));
                    Format.InitDropDownList(ddlDRCategory, "", Format.GetStringByObject(dvResult[0]["DRCategory"]));
                    txtDRLocation.Text = Format.GetStringByObject(dvResult[0]["DRLocation"]);
                    Format.InitDropDownList(ddlDRSLA, "", Format.GetStringByObject(dvResult[0]["DRSLA"]));
                    Format.InitDropDownList(ddlDRSource, "", Format.GetStringByObject(dvResult[0]["DRSource"]));
                    Format.InitDropDownList(ddlNetworkToolID, "", Format.GetStringByObject(dvResult[0]["NetworkToolID"]));
                    txtNotes.Text = Format.GetStringByObject(dvResult[0]["Notes"]);
                    Format.InitDropDownList(ddlOSToolID, "", Format.GetStringByObject(dvResult[0]["OSToolID"]));

                    Format.InitDropDownList(ddlTargetServerID, "", Format.GetStringByObject(dvResult[0]["TargetServerID"]));
                    // Dates and times are written with the common date and time formats and parsed
                    // back with the same formats on save, so these pairs must stay in step.
                    dtbRecoveryBeginDate.Text = Format.GetStringByObject(dvResult[0]["RecoveryBeginDate"], PublicData.CommonFormatDatetimeString);
                    txtRecoveryBeginTime.Text = Format.GetStringByObject(dvResult[0]["RecoveryBeginTime"], PublicData.CommonFormatTimeString);
                    dtbRecoveryEndDate.Text = Format.GetStringByObject(dvResult[0]["RecoveryEndDate"], PublicData.CommonFormatDatetimeString);
                    txtRecoveryEndTime.Text = Format.GetStringByObject(dvResult[0]["RecoveryEndTime"], PublicData.CommonFormatTimeString);
                    #region 查看文档操作
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    // The documents link opens a popup for documentation tied to this plan ID and
                    // the disaster recovery fold type. It is shown only once a plan row exists.
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.DisasterRecoveryPlan, "Manage Disaster Recovery Plan Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;
                    #endregion
                    // The plan's stored DatabaseDetailID replaces any query-string value, so the
                    // database shown below is always the one the plan belongs to.
                    DatabaseDetailID = Format.GetIntByObject(dvResult[0]["DatabaseDetailID"]);
                }
            }
            //获得Database的基本信息
            if (DatabaseDetailID > 0)
            {
                // This is one query that joins the detail row with its DBMS type and server name.
                // The left joins keep the row even when the type or server is missing.
                string strSql = string.Format("select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}", DatabaseDetailID);
                DataView dvDb = GetDataViewFromDataSet(GetService.SelectByText(strSql));
                if (dvDb != null && dvDb.Count > 0)
                {
                    // txtID carries the database detail ID. The save handler reads it back as the
                    // plan's DatabaseDetailID, so a blank box saves whatever Format.GetIntByString
                    // returns for an empty string.
                    txtID.Text = Format.GetStringByObject(dvDb[0]["ID"]);
                    // The DBMS box shows vendor and product joined by an arrow, for example a
                    // vendor "V" and DBMS "D" display as "V -> D".
                    txtDBMS.Text = Format.GetStringByObject(dvDb[0]["DBVendor"]) + " -> " + Format.GetStringByObject(dvDb[0]["DBMS"]);
                    txtInstanceName.Text = Format.GetStringByObject(dvDb[0]["InstanceName"]);
                    txtDatabaseName.Text = Format.GetStringByObject(dvDb[0]["DatabaseName"]);
                    txtServerName.Text = Format.GetStringByObject(dvDb[0]["ServerName"]);
                }
            }
        }
    }
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is saved unless every validator on the page passed.
        if (Page.IsValid)
        {
            Hashtable hsDetail = new Hashtable();
            hsDetail["DatabaseDetailID"] = Format.GetIntByString(txtID.Text.Trim());
            hsDetail["DRCategory"] = ddlDRCategory.SelectedValue;
            hsDetail["DRSLA"] = ddlDRSLA.SelectedValue;
            hsDetail["DataTolerance"] = ddlDataTolerance.SelectedValue;
            // ID-valued lists are parsed to integers, while category, SLA, tolerance and source
            // are stored as their selected strings.
            hsDetail["TargetServerID"] = Format.GetIntByString(ddlTargetServerID.SelectedValue);
            hsDetail["DRSource"] = ddlDRSource.SelectedValue;

            hsDetail["DatabaseToolID"] = Format.GetIntByString(ddlDatabaseToolID.SelectedValue);
            hsDetail["OSToolID"] = Format.GetIntByString(ddlOSToolID.SelectedValue);
            hsDetail["NetworkToolID"] = Format.GetIntByString(ddlNetworkToolID.SelectedValue);
            hsDetail["ApplicationToolID"] = Format.GetIntByString(ddlApplicationToolID.SelectedValue);
            hsDetail["DRLocation"] = txtDRLocation.Text.Trim();
            hsDetail["RecoveryBeginDate"] = Format.GetDatebyString(dtbRecoveryBeginDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            hsDetail["RecoveryBeginTime"] = Format.GetDatebyString(txtRecoveryBeginTime.Text.Trim(), PublicData.CommonFormatTimeString);
            hsDetail["RecoveryEndDate"] = Format.GetDatebyString(dtbRecoveryEndDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            hsDetail["RecoveryEndTime"] = Format.GetDatebyString(txtRecoveryEndTime.Text.Trim(), PublicData.CommonFormatTimeString);
            hsDetail["Notes"] = txtNotes.Text.Trim();
            // A positive iID means the row exists, so only the Updated fields are stamped. Created
            // fields are set only on insert.
            if (iID > 0)
            {
                hsDetail["UpdatedBy"] = GetUserID();
                hsDetail["UpdatedDate"] = DateTime.Now;
                // The update is limited to this plan's ID. A false result shows the failure text
                // instead of the success text.
                bool isSuccess = GetService.UpdateByText(Sql.GetUpdateSql(tableName, hsDetail, string.Format("ID = {0}", iID)));
                if (isSuccess)
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));//保存成功
                }
                else
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
            else
            {
                hsDetail["CreatedBy"] = GetUserID();
                hsDetail["CreatedDate"] = DateTime.Now;
                // The insert returns the new key, and it is stored straight into iID. A value of
                // zero or less is treated as a failed save and leaves the form in insert mode.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, hsDetail));
                if (iID > 0)
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));//保存成功
                    // The documents link is set up here as well as on load, because a newly
                    // created plan had no ID when the page was first built.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.DisasterRecoveryPlan, "Manage Disaster Recovery Plan Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;
                }
                else
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }

    #region 获得应用程序实例
    /// <summary>
    /// This gives typed access to the running application object by casting it to the compiled
    /// global.asax class.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    #endregion
}
