/*
 * Edits or creates one license usage record, which ties a license model to a server, business unit
 * and IT owner with a unit count and multiplying factor. On the first request Page_Load binds the
 * owner and server lists, copies LicenseModelID and UsageID from the query string into view state,
 * loads an existing record through LoadData and, for a new record, fills only the model, vendor
 * and product boxes. cmdStore_Click turns the form into a column map and updates the row when
 * UsageID is above zero, or inserts it otherwise and keeps the new ID so later saves update. The
 * documents link is shown only once a UsageID exists.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;
using System.Data;

using Raltatix.Web;
using Raltatix.Model;
using Raltatix.Tool;
using Raltatix.BLL;

public partial class UserControls_Licenses_UC_LicenseUsageEdit : BasePage
{
    /// <summary>
    /// 触发下载事件时的链接地址
    /// </summary>
    private const string Documents = "~/Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}";
    private const string tableName = "APP_LicenseUsage";
    private const string currentPagePermissionName = "Licenses/UC_LicenseUsageList";
    private bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {
        this.IsPermissionToVisit(currentPagePermissionName, this.cmdStore, ref this.isDelete);
        base.OnInit(e);
    }
    /// <summary>
    /// 保存该类型的ID值
    /// </summary>
    public int LicenseModelID
    {
        // Kept in view state so the value survives postbacks; LoadData overwrites any query-string
        // value with the record's own model when an existing usage is opened.
        get
        {
            return Format.GetIntByObject(this.ViewState["LicenseModelID"]);
        }
        set
        {
            this.ViewState["LicenseModelID"] = value;
        }
    }

    /// <summary>
    /// 获取要编辑的UsageID
    /// </summary>
    private int UsageID
    {
        // Above zero means an existing row is edited; zero or less means the next save inserts.
        // Set from the query string on the first request and from the insert result in
        // cmdStore_Click.
        get
        {
            return Format.GetIntByObject(this.ViewState["UsageID"]);
        }
        set
        {
            this.ViewState["UsageID"] = value;
        }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void LoadData()
    {
        if (this.UsageID > 0)
        {
            // Joins the usage to its model, product, vendor, model type, server and business unit
            // so the read-only boxes can show names; the left joins keep the usage row even when a
            // linked record is missing, with those columns then null.
            string sqlText = string.Format(@"
select li.*,model.ModelName,pro.ProductName, con.OrganizationName VendorName,
typ.Type TypeName, ser.ServerName, uni.Division, uni.Department, uni.[Group]
from APP_LicenseUsage li
left join App_LicenseModels model on li.LicenseModelID = model.LicenseModelID
left join CO_Products pro on model.ProductID = pro.ProductID
left join CO_Contactor con on model.ContactorID = con.ContactorID
left join App_LicenseModelType typ on model.ModelTypeID = typ.TypeId
left join OS_Server ser on li.ServerID = ser.ServerID
left join DB_BusinessUnits uni on uni.UnitTypeID = li.BusinessUnitID
where li.UsageID = {0}
",this.UsageID);
            DataView dvInfo = this.GetDataViewFromDataSet(this.GetService.SelectByText(sqlText));
            if (dvInfo != null && dvInfo.Count > 0)
            {
                // The record's model ID replaces any query-string value, and filling
                // txtLicenseModelID here is what stops Page_Load from running its model-only
                // lookup afterwards.
                this.LicenseModelID = Format.GetIntByObject(dvInfo[0]["LicenseModelID"]);
                this.txtLicenseModelID.Text = Format.GetStringByObject(dvInfo[0]["LicenseModelID"]);
                this.txtVendor.Text = Format.GetStringByObject(dvInfo[0]["VendorName"]);
                this.txtLicenseModelName.Text = Format.GetStringByObject(dvInfo[0]["ModelName"]);
                this.txtProduct.Text = Format.GetStringByObject(dvInfo[0]["ProductName"]);
                this.txtUnitTypeID.Text = Format.GetStringByObject(dvInfo[0]["BusinessUnitID"]);
                this.txtDivision.Text = Format.GetStringByObject(dvInfo[0]["Division"]);
                this.txtDepartment.Text = Format.GetStringByObject(dvInfo[0]["Department"]);
                this.txtGroup.Text = Format.GetStringByObject(dvInfo[0]["Group"]);
                Format.InitDropDownList(this.ddlITOwner, "", Format.GetStringByObject(dvInfo[0]["ITOwnerID"]));
                Format.InitDropDownList(this.ddlServer, "", Format.GetStringByObject(dvInfo[0]["ServerID"]));
                Format.InitDropDownList(this.ddlStatus, "", Format.GetStringByObject(dvInfo[0]["Status"]));
                this.dtbInstallatedOn.Text = Format.GetStringByObject(dvInfo[0]["InstallatedOn"], PublicData.CommonFormatDatetimeString);
                this.txtUnit.Text = Format.GetStringByObject(dvInfo[0]["Unit"]);
                this.txtMultiplyingFactor.Text = Format.GetStringByObject(dvInfo[0]["MultiplyingFactor"]);
                Format.InitDropDownList(this.ddlInstallationType, "", Format.GetStringByObject(dvInfo[0]["InstallationType"]));
                this.txtNotes.Text = Format.GetStringByObject(dvInfo[0]["Notes"]);

                this.hlDocuments.NavigateUrl = "javascript: void(0);";
                // Points at the documentation list for this usage ID under the track-license-usage
                // folder type, opened through OpenUrl at 800 by 600.
                this.hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                    this.UsageID, (int)PublicData.FoldType.TrackLicenseUsage, "Manage Track License Usage Documentations"));
                this.hlDocuments.Visible = true;
            }
        }
    }

    

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            if (null != this.Request.UrlReferrer)
            {
                // The referrer URL is JavaScript-string-encoded because it is placed inside a
                // quoted script literal.
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(this.Request.UrlReferrer)) + "';");
            }
            else
            {
                // Without a referrer the button is relabelled Close and closes the window instead
                // of navigating back.
                this.cmdReturn.Value = "Close";
                this.cmdReturn.Attributes.Add("onclick","self.close();");
            }
            // These lists are bound before LoadData runs, so they already hold their items when
            // LoadData sets the stored owner and server.
            Web_CL_ContactList.BindDropDownList(ddlITOwner);
            WebOSServer.BindDropDownList(ddlServer);

            this.hlAddServer.NavigateUrl = "javascript: void(0);";
            this.hlAddServer.Attributes.Add("onclick", "AddServer()");

            if (this.Request.Params["LicenseModelID"] != null && this.Request.Params["LicenseModelID"].Trim() != "")
            {
                this.LicenseModelID = int.Parse(this.Request.Params["LicenseModelID"]);
            }
            if (this.Request.Params["UsageID"] != null && this.Request.Params["UsageID"].Trim() != "")
            {
                this.UsageID = Format.GetIntByObject(this.Request.Params["UsageID"]);
            }

            // ReadOnly is added as a plain HTML attribute, not through the TextBox.ReadOnly
            // property, so the browser blocks typing yet posted values are still loaded;
            // cmdStore_Click reads txtLicenseModelID and txtUnitTypeID back from the form.
            this.txtLicenseModelID.Attributes.Add("ReadOnly", "true");
            this.txtLicenseModelName.Attributes.Add("ReadOnly", "true");
            this.txtVendor.Attributes.Add("ReadOnly", "true");
            this.txtProduct.Attributes.Add("ReadOnly", "true");
            this.txtUnitTypeID.Attributes.Add("ReadOnly", "true");
            this.txtDivision.Attributes.Add("ReadOnly", "true");
            this.txtDepartment.Attributes.Add("ReadOnly", "true");
            this.txtGroup.Attributes.Add("ReadOnly", "true");
            // LoadData runs before the model lookup below, so an existing record's data takes
            // precedence over the query string.
            this.LoadData();

            // Runs for a new usage opened with a model ID, or when LoadData found no row; only the
            // model, vendor and product boxes are filled.
            if (this.LicenseModelID > 0 && this.txtLicenseModelID.Text.Trim().Length <= 0)
            {
                string sqlText = string.Format(@"
select model.ModelName,pro.ProductName, con.OrganizationName VendorName
from App_LicenseModels model
left join CO_Products pro on model.ProductID = pro.ProductID
left join CO_Contactor con on model.ContactorID = con.ContactorID
left join App_LicenseModelType typ on model.ModelTypeID = typ.TypeId
where model.LicenseModelID = {0}
", this.LicenseModelID);
                DataView dvInfo = this.GetDataViewFromDataSet(this.GetService.SelectByText(sqlText));
                if (dvInfo != null && dvInfo.Count > 0)
                {
                    this.txtLicenseModelID.Text = this.LicenseModelID.ToString();
                    this.txtVendor.Text = Format.GetStringByObject(dvInfo[0]["VendorName"]);
                    this.txtLicenseModelName.Text = Format.GetStringByObject(dvInfo[0]["ModelName"]);
                    this.txtProduct.Text = Format.GetStringByObject(dvInfo[0]["ProductName"]);
                }
            }

        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            Hashtable ht = new Hashtable();

            // Each key names a column of the usage table, and the whole map is handed to
            // Sql.GetUpdateSql or Sql.GetInsertSql below.
            ht["ServerID"] = Format.GetIntByObject(this.ddlServer.SelectedValue);
            ht["LicenseModelID"] = Format.GetIntByObject(this.txtLicenseModelID.Text.Trim());
            ht["BusinessUnitID"] = Format.GetIntByObject(this.txtUnitTypeID.Text.Trim());
            ht["ITOwnerID"] = Format.GetIntByString(this.ddlITOwner.SelectedValue);
            ht["InstallatedOn"] = Format.GetDateTimeByObject(this.dtbInstallatedOn.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["Status"] = this.ddlStatus.SelectedValue;
            ht["Unit"] = Format.GetIntByObject(this.txtUnit.Text.Trim());
            ht["MultiplyingFactor"] = Format.GetDecimalByObject(this.txtMultiplyingFactor.Text.Trim());
            // The factor box is rewritten with two decimals and the total is computed from that
            // rewritten text. Example: Unit 3 and a factor that parses to 1.234 give a box value
            // of 1.23 and TotalLicenses 3.69, while the MultiplyingFactor entry keeps 1.234.
            this.txtMultiplyingFactor.Text = Format.GetStringByObject(ht["MultiplyingFactor"], "f2");
            ht["TotalLicenses"] = Format.GetIntByObject(this.txtUnit.Text.Trim()) * Format.GetDecimalByObject(this.txtMultiplyingFactor.Text.Trim());
            ht["Notes"] = this.txtNotes.Text.Trim();
            ht["InstallationType"] = this.ddlInstallationType.SelectedValue;

            if (this.UsageID > 0)
            {
                ht["UpdatedBy"] = this.GetUserID();
                // An existing usage is updated by its ID and stamped with the current user and the
                // server's local time.
                ht["UpdatedDate"] = System.DateTime.Now;

                bool res = this.GetService.UpdateByText(Sql.GetUpdateSql(UserControls_Licenses_UC_LicenseUsageEdit.tableName, ht, string.Format("UsageID = {0}", this.UsageID)));
                if (res)
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
            else
            {
                ht["CreatedBy"] = this.GetUserID();
                ht["CreatedDate"] = System.DateTime.Now;
                // The ID returned by the insert is kept in view state, so a second save from this
                // page takes the update path; a result of zero or less leaves the next save as
                // another insert.
                this.UsageID = this.GetService.InsertByText(Sql.GetInsertSql(UserControls_Licenses_UC_LicenseUsageEdit.tableName, ht));

                if (this.UsageID > 0)
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));

                    // The documents link can only be built now, since it needs the new usage ID.
                    this.hlDocuments.NavigateUrl = "javascript: void(0);";
                    this.hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                        this.UsageID, (int)PublicData.FoldType.TrackLicenseUsage, "Manage Track License Usage Documentations"));
                    this.hlDocuments.Visible = true;
                }
                else
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
            
        }
    }
}
