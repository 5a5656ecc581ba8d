/*
 * Creates or edits a CO_Products record together with its vendor, dates and descriptive fields.
 * Page_Load fills the vendor list, reads ProductID and VendorID from the request into ViewState,
 * preselects the vendor and calls BindForm to load an existing product. On postback,
 * btnSubmit_Click requires the page validators to pass and refuses a product whose name and suit
 * already exist for the same vendor. It then inserts or updates through SQL built from a Hashtable
 * of column values. The ID returned by an insert is kept, so later saves update that row.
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
using Raltatix.Model;
using Raltatix.Service;
using Raltatix.Web;

public partial class UserControls_UC_EditProduct : BasePage
{
    private const string currentPagePermissionName = "Product/UC_ProductList";
    private string tableName = "CO_Products";
    private bool isDelete = true;
    //产品ID
    public int ProductID
    {
        // Stored in ViewState so it survives the postback. A value of zero or less makes
        // btnSubmit_Click insert rather than update.
        get { return Format.GetIntByObject(ViewState["ProductID"]); }
        set { ViewState["ProductID"] = value; }
    }

    /// <summary>
    /// VendorID
    /// </summary>
    public int VendorID
    {
        // The vendor to preselect when the page is opened for a given vendor. It is read only
        // during the first load.
        get { return Format.GetIntByObject(ViewState["VendorID"]); }
        set { ViewState["VendorID"] = value; }
    }
    /// <summary>
    /// 初始化页
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, this.btnSubmit, ref isDelete);
        base.OnInit(e);
    }
    /// <summary>
    /// 页面加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            //绑定返回按钮事件
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                // With no referrer, the button becomes a close button that calls the page's
                // CloseSelf script.
                cmdReturn.Attributes.Add("onclick", "CloseSelf();");
            }
            //绑定供应商
            Web_COContactors.BindDropDownList(ddlVendor, 1);
            if (Request.Params["ProductID"] != null)
            {
                ProductID = Format.GetIntByObject(Request.Params["ProductID"]);
            }
            if (Request.Params["VendorID"] != null)
            {
                VendorID = Format.GetIntByObject(Request.Params["VendorID"]);
            }
            // The vendor list is bound before this preselection. BindForm then replaces it with
            // the stored vendor when a product is loaded.
            if (VendorID > 0)
            {
                Format.InitDropDownList(ddlVendor, "", VendorID.ToString());
            }
            BindForm();
        }
    }
    /// <summary>
    /// 绑定产品内容
    /// </summary>
    public void BindForm()
    {
        if (ProductID > 0)
        {
            // Fetches every column of the row whose ProductID matches.
            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ProductID = {0}", ProductID)));
            if(dv.Count>0 && dv.Count > 0)
            {
                Format.InitDropDownList(ddlVendor, "", Format.GetStringByObject(dv[0]["VendorID"]));
                txtProductName.Text = Format.GetStringByObject(dv[0]["ProductName"]);
                txtProductSuit.Text = Format.GetStringByObject(dv[0]["ProductSuit"]);
                txtProductVersion.Text = Format.GetStringByObject(dv[0]["ProductVersion"]);
                // Dates are shown in PublicData.CommonFormatDatetimeString, the same format
                // btnSubmit_Click parses them with, so a loaded date round-trips on save.
                dtReleaseDate.Text = Format.GetStringByObject(dv[0]["ProductReleaseDate"], PublicData.CommonFormatDatetimeString);
                dtPurchaseDate.Text = Format.GetStringByObject(dv[0]["PurchaseDate"], PublicData.CommonFormatDatetimeString);
                txtProductEdition.Text = Format.GetStringByObject(dv[0]["ProductEdition"]);
                txtProductPatchLevel.Text = Format.GetStringByObject(dv[0]["ProductPatchLevel"]);
                txtProductDescription.Text = Format.GetStringByObject(dv[0]["ProductDescription"]);
                txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                txtPoNumber.Text = Format.GetStringByObject(dv[0]["PoNumber"]);
            }
        }
    }
    /// <summary>
    /// 保存数据
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // Nothing is checked or written unless every validator on the page passes.
        if (Page.IsValid)
        {
            //判断记录是否存在
            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(ProductName) = upper('{0}') AND upper(ProductSuit) = upper('{1}') AND VendorID = '{2}' and (ProductID <> {3} or ProductID <= 0)",
                Sql.FilterInsertString(txtProductName.Text.Trim()), Sql.FilterInsertString(txtProductSuit.Text.Trim()), Sql.FilterInsertString(ddlVendor.SelectedValue), ProductID)));
            // Matching rows have the same name and suit, ignoring case, and the same vendor,
            // excluding the product being edited. For a new product ProductID is 0, so ProductID
            // <> 0 keeps every existing row in the comparison. A match stops the save with an
            // error alert.
            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(this.Page, "Error: Product Already Exists.", false);
                return;
            }
            Hashtable ht = new Hashtable();
            ht["ProductSuit"] = txtProductSuit.Text;
            ht["PurchaseDate"] = Format.GetDatebyString(dtPurchaseDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["ProductEdition"] = txtProductEdition.Text.Trim();
            ht["ProductName"] = txtProductName.Text.Trim();
            ht["ProductPatchLevel"] = txtProductPatchLevel.Text.Trim();
            ht["ProductReleaseDate"] = Format.GetDatebyString(dtReleaseDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["ProductVersion"] = txtProductVersion.Text.Trim();
            ht["VendorID"] = Format.GetIntByString(ddlVendor.SelectedValue);
            ht["ProductDescription"] = txtProductDescription.Text.Trim();
            ht["Notes"] = txtNotes.Text.Trim();
            ht["PONumber"] = txtPoNumber.Text.Trim();
            // The insert path stamps CreatedBy/CreatedDate and the update path stamps
            // ModifiedBy/ModifiedDate.
            if (ProductID <= 0)
            {
                ht["CreatedBy"] = GetUserID();
                ht["CreatedDate"] = DateTime.Now;
                // Keeping the returned ID in ViewState turns the next submit into an update of
                // this row. A value of zero or less is reported as a failed save.
                ProductID = GetService.InsertByText(Sql.GetInsertSql(tableName, ht));
                if (ProductID > 0)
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
                ht["ModifiedBy"] = GetUserID();
                ht["ModifiedDate"] = DateTime.Now;
                // Updates only the row matching the held ProductID, and the returned flag picks
                // the success or failure message.
                bool b = GetService.UpdateByText(Sql.GetUpdateSql(tableName, ht, string.Format("ProductID = {0}", ProductID)));
                if (b)
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
}
