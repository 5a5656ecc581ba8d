/*
 * Edits or creates one product key record. The first load points the Return button at the
 * referring page, or makes it a Close button, reads ProductKeyID and ProductID into ViewState,
 * binds the product dropdown and then calls LoadData, which fills the form from the stored record
 * and decrypts the key and code. cmdAdd_Click builds a CO_ProductKeysModel from the form, encrypts
 * the key and code again, and either updates the record or inserts a new one depending on whether
 * ProductKeyID is above 0.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Web;
using Raltatix.Model;
using Raltatix.Tool;
using Raltatix.Bll;

public partial class UserControls_Product_UC_ProductKeyEdit : Raltatix.Web.BasePage
{
    /// <summary>
    /// Uses the key list page's permission name, so this form is governed by the same rights as the
    /// list.
    /// </summary>
    const string currentPagePermissionName = "Product/UC_ProductKeyList";
    private bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {
        // cmdAdd is the save button here; it is handed to the permission check together with
        // isDelete.
        IsPermissionToVisit(currentPagePermissionName, this.cmdAdd, ref isDelete);
        base.OnInit(e);
    }
 
    public int ProductKeyID
    {
        get { return Format.GetIntByObject(ViewState["ProductKeyID"]); }
        set { ViewState["ProductKeyID"] = value; }
    }



    public int ProductID
    {
        get { return Format.GetIntByObject(ViewState["ProductID"]); }
        set { ViewState["ProductID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The referrer URL is JavaScript-encoded because it is placed inside a
                // single-quoted script literal.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // When the request carries no referrer, the button becomes a Close button that
                // closes the window.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // An empty ProductKeyID is ignored, leaving the id at 0, and the form then works as a
            // new record.
            if (Request.QueryString["ProductKeyID"] != null && Request.QueryString["ProductKeyID"] != "")
            {

                ProductKeyID = Format.GetIntByObject(Request.QueryString["ProductKeyID"]);
            }
            if (Request.Params["ProductID"] != null)
            {

                ProductID = Format.GetIntByObject(Request.Params["ProductID"]);
            }
            Web_COProducts.BindDropDownList(ddlProduct);
            if (ProductID > 0)
            {
                
                // For a new record this preselects the product from the request; for an existing
                // record LoadData then selects the record's own product.
                Format.InitDropDownList(ddlProduct, "", ProductID.ToString());
            }
            // LoadData must run after the dropdown is bound because it selects a value in it.
            LoadData();
        }
    }
    private void LoadData()
    {
        if (ProductKeyID > 0)
        {
            DataView PSKData = GetDataViewFromDataSet(GetService.COProductKeys_GetByPK(ProductKeyID));
            if (PSKData != null && PSKData.Count > 0)
            {
                Format.InitDropDownList(ddlProduct, "", Format.GetStringByObject(PSKData[0]["ProductID"]));
                // Key and code are stored encrypted; DecryptString here mirrors EncryptString in
                // cmdAdd_Click.
                txtProductKey.Text = StringSecurity.DecryptString(Format.GetStringByObject(PSKData[0]["ProductKey"]));
                txtProductCode.Text = StringSecurity.DecryptString(Format.GetStringByObject(PSKData[0]["ProductCode"]));
                // The same format string is used to parse the date on save, so a shown date can be
                // saved back unchanged.
                dtbExpiryDate.Text = Format.GetStringByObject(PSKData[0]["ExpiryDate"],PublicData.CommonFormatDatetimeString);
                txtDescription.Text = Format.GetStringByObject(PSKData[0]["Description"]);
                txtNotes.Text = Format.GetStringByObject(PSKData[0]["Notes"]);
            }
        }
    }
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        // Nothing is saved unless every validator on the page passes.
        if (Page.IsValid)
        {
            CO_ProductKeysModel Model = new CO_ProductKeysModel();
            // ProductKeyID is 0 for a new record; the insert path below ignores it and returns the
            // new id.
            Model.ProductKeyID = ProductKeyID;
            Model.ProductID = Format.GetIntByString(ddlProduct.SelectedValue);
            Model.ProductCode = StringSecurity.EncryptString(txtProductCode.Text.Trim());
            Model.Description = txtDescription.Text.Trim();
            Model.ExpiryDate = Format.GetDatebyString(dtbExpiryDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
            Model.ProductKey = StringSecurity.EncryptString(txtProductKey.Text.Trim());
            Model.Notes = txtNotes.Text.Trim();
            Model.CreatedBy = GetUserID();
            // Both audit fields are set to the current user for insert and update alike.
            Model.ModifiedBy = Model.CreatedBy;
            if (ProductKeyID > 0)
            {
                bool isResult = GetService.COProductKeys_Update(Model);
                if (isResult)
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                else
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
            else
            {
                // The new id is stored in ViewState, so a second click on the same page updates
                // that record instead of inserting a duplicate; 0 or less counts as failure.
                ProductKeyID = GetService.COProductKeys_Insert(Model);
                if (ProductKeyID > 0)
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                else
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
        }
    }
}
