/*
 * Edits one license model type, a name and a description. On first load a LicenseModelTypeID from
 * the request is kept in view state and, when positive, its row is loaded into the text boxes. On
 * save the name is checked for duplicates. The two fields are then written as an update when the
 * ID is positive, or as an insert whose new ID is kept for later saves.
 */
using System;
using System.Data;
using System.Collections;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Licenses_UC_LicenseModelTypeEdit : BasePage
{
    private const string tableName = "App_LicenseModelType";
    private const string currentPagePermissionName = "Licenses/UC_LicenseModelTypeList";
    private bool isDelete = true;
   
    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName, this.cmdStore, ref isDelete);

        base.OnInit(e);
    }

    /// <summary>
    /// 0 means a new type; the value lasts across postbacks in view state.
    /// </summary>
    private int iID
    {
        get
        {
            return Format.GetIntByObject(ViewState["iID"]);
        }
        set
        {
            ViewState["iID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            //新增按钮脚本
            if (null != Request.UrlReferrer)
            {
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                this.cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // Blank or whitespace-only values are ignored, leaving the ID at 0 and the form in add
            // mode.
            if (Request.Params["LicenseModelTypeID"] != null
                && Request.Params["LicenseModelTypeID"].Trim().Length > 0)
            {
                iID = Format.GetIntByObject(Request.Params["LicenseModelTypeID"]);
            }
            //载入数据
            if (iID > 0)
            {
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*",
                    tableName, string.Format("TypeId = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    this.txtModelTypeName.Text = Format.GetStringByObject(dv[0]["Type"]);
                    this.txtModelTypeDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                }
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid)
            return;

        // Names are compared upper-cased and the row being edited is left out, so saving type 3
        // without renaming it passes the duplicate check.
        DataView dv = GetDataViewFromDataSet(
            GetService.SelectByParameters("1", tableName, string.
                Format("upper(Type) = upper('{0}') and (TypeID <> {1} or TypeID <= 0)", Sql.FilterInsertString(txtModelTypeName.Text.Trim()), iID)));

        if (dv != null && dv.Count > 0)
        {
            GenerateClientAlerm(Page, "Error: Data Already Exists.", false);
            return;
        }

        // Keys are column names passed to the SQL builders, so both update and insert write
        // exactly these two columns.
        Hashtable ht = new Hashtable();
        ht["Description"] = Format.GetStringByObject(txtModelTypeDescription.Text.Trim());
        ht["Type"] = Format.GetStringByObject(txtModelTypeName.Text.Trim());

        if (iID > 0)
        {
            bool done = GetService.UpdateByText(Sql.GetUpdateSql(tableName, ht, string.Format("TypeId = {0}", iID)));
            if (done)
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
            }
            else
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
        }
        else
        {
            // Keeping the returned ID in view state turns the next save into an update; a
            // non-positive result leaves the form in add mode.
            iID = GetService.InsertByText(Sql.GetInsertSql(tableName, ht));
            if (iID > 0)
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
            }
            else
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
        }
    }
}
