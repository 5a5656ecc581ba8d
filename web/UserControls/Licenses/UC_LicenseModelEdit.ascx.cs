/*
 * Edits one license model. On first load it fills the vendor, product and model-type lists, and
 * when the request carries a positive LicenseModelID it loads that model and selects its values.
 * The ID is kept in view state. On save, cmdStore_Click first rejects a name another model already
 * uses, then updates when the ID is positive or inserts and keeps the new ID. The product list
 * depends on the chosen vendor, so BindProduct must run after the vendor is set, both on load and
 * when the vendor changes.
 */
using System;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI;
using Raltatix.Tool;
using Raltatix.Model;
using Raltatix.Web;

public partial class UserControls_Licenses_UC_LicenseModelEdit : BasePage
{
    private const string currentPagePermissionName = "";
    private string tableName = "App_LicenseModels";
    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName, this.cmdStore);        

        base.OnInit(e);
    }

    /// <summary>
    /// Lasts across postbacks in view state. 0 means a new model; after a successful first save it
    /// holds the inserted ID, so later saves update that row.
    /// </summary>
    private int LicenseModelID
    {
        get
        {
            return Format.GetIntByObject(ViewState["LicenseModelID"]);
        }
        set
        {
            ViewState["LicenseModelID"] = value;
        }
    }

    //绑定代码
    private void BindVendor()
    {
        Web_COContactors.BindDropDownList(ddlVendor,(int)PublicData.ContactorType.Vendor);
    }

    //绑定函数
    private void BindProduct()
    {
        // The always-true base lets the vendor clause be appended with " and ". With no vendor
        // chosen every product is listed; with vendor 12 the filter is "1 = 1 and VendorID = 12".
        string strWhere = "1 = 1";
        if (ddlVendor.SelectedValue != "")
        {
            strWhere += " and VendorID = " + Format.GetIntByString(ddlVendor.SelectedValue).ToString();
        }
        Web_COProducts.BindDropDownList(ddlProduct,strWhere);
    }

    //绑定授权类型
    private void BindModelType()
    {
        // When no data comes back the list is left unbound.
        DataView dv = base.GetDataViewFromDataSet(base.GetService.SelectByParameters("*",
            "App_LicenseModelType","1 = 1", "Type"));
        if (dv == null)
        {
            return;
        }

        this.ddlModelType.DataSource = dv;
        this.ddlModelType.DataTextField = "Type";
        this.ddlModelType.DataValueField = "TypeId";
        this.ddlModelType.DataBind();
        // Index 0 is a placeholder with an empty value, standing for no type chosen.
        this.ddlModelType.Items.Insert(0, new ListItem("--", ""));

    }

    //页面初始化代码
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            //新增按钮脚本
            if (null != Request.UrlReferrer)
            {
                // Return goes back to the referring page. The URL is JavaScript-escaped because it
                // sits inside a single-quoted script string.
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                this.cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            #region  //供应商添加
            Web_COContactors.BindDropDownList(ddlVendor, (int)PublicData.ContactorType.Vendor);
            BindProduct();
            BindModelType();
            #endregion



            // The ID is read from the request only on first load; postbacks use the view-state
            // copy.
            if (Request.Params["LicenseModelID"] != null)
            {
                LicenseModelID = Format.GetIntByObject(Request.Params["LicenseModelID"]);
            }

            if (LicenseModelID> 0)
            {
                
                App_LicenseModelsModel model = base.GetService.App_LicenseModels_GetModel(LicenseModelID);
                this.txtModelName.Text = model.ModelName;
                Format.InitDropDownList(ddlModelType, "", model.ModelTypeID.ToString());

                Format.InitDropDownList(ddlVendor, "", model.ContactorID.ToString());
                // Products are rebound after the model's vendor is selected, so the list holds
                // that vendor's products before the model's product is picked from it.
                BindProduct();
                Format.InitDropDownList(ddlProduct, "", model.ProductID.ToString());

                this.txtSoftwareEdition.Text = model.SoftwareEdition;
                this.txtVersion.Text = model.Version;
                this.txtModelDescription.Text = model.ModelDescription;
             }
        }
    }
    //保存代码
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid)
            return;

        //检查授权模型名称是否已经存在

        DataView dv =  GetDataViewFromDataSet(this.GetService.SelectByParameters( "1",
                tableName, string.Format("upper(ModelName) = upper('{0}') and (LicenseModelID <> {1} or LicenseModelID <= 0)"
                     , Raltatix.Tool.Sql.FilterInsertString(this.txtModelName.Text.Trim()) , LicenseModelID)));
        // The name check compares upper-cased names and leaves out the row with the current ID, so
        // re-saving a model under its own name passes. For example, editing model 7 named "Std"
        // ignores row 7, while a new model (ID 0) is blocked by any existing "std".
        if (dv != null && dv.Count > 0)
        {
            base.GenerateClientAlerm(this.Page, "Error: Data Already Exists.", false);
            return;

        }
        
        App_LicenseModelsModel item = new App_LicenseModelsModel();

        item.LicenseModelID = LicenseModelID;
        item.ProductID = Format.GetIntByString(ddlProduct.SelectedValue);
        item.SoftwareEdition = this.txtSoftwareEdition.Text.Trim();
        item.Version = this.txtVersion.Text.Trim();
        item.ModelTypeID = Format.GetIntByString(ddlModelType.SelectedValue);
        item.ModelName = this.txtModelName.Text.Trim();
        item.ModelDescription = this.txtModelDescription.Text.Trim();
        item.ContactorID = Format.GetIntByString(ddlVendor.SelectedValue);

        item.CreatedBy = base.GetUserID();
        item.UpdatedBy = base.GetUserID();

        // A positive ID means the form was opened for an existing model, or the model was already
        // inserted earlier on this page.
        if (LicenseModelID > 0)
        {
            bool updated = GetService.App_LicenseModels_Update(item);
            if (updated)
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
            // Storing the returned ID makes the next click update this row instead of inserting
            // again. A non-positive result keeps the form in add mode.
            LicenseModelID = GetService.App_LicenseModels_Add(item);
            if (LicenseModelID > 0)
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
               

            }
            else
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
        }
    }
    /// <summary>
    /// Rebinds products whenever the vendor changes, so the product list only offers that vendor's
    /// products.
    /// </summary>
    protected void ddlVendor_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindProduct();
    }
}
