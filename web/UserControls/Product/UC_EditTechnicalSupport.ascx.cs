/*
 * Edits one technical support record for a product, including access details that are kept
 * encrypted. Page_Load fills the product and contact lists, wires the add-contact link, reads ID
 * and ProductID into ViewState and calls BindForm, which decrypts the sensitive columns back into
 * the text boxes. btnSubmit_Click copies the form into a CO_TechnicalSupportModel, encrypting the
 * same columns. It then calls the service's update or insert, depending on whether a positive
 * record ID is held.
 */
using System;
using System.Data;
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

public partial class UserControls_UC_EditTechnicalSupport : BasePage
{
    private const string currentPagePermissionName = "Product/UC_TechnicalSupportList";
    private bool isDelete = true;
    /// <summary>
    /// 初始化页
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, this.btnSubmit,ref isDelete);
        base.OnInit(e);
    }

    /// <summary>
    /// 技术支持记录ID
    /// </summary>
    public int TechnicalSupportID
    {
        // Kept in ViewState across postbacks. Once an insert returns a positive ID it is stored
        // here, so further saves update instead of inserting.
        get { return Format.GetIntByObject(ViewState["TechnicalSupportID"]); }
        set { ViewState["TechnicalSupportID"] = value; }
    }

    /// <summary>
    /// 产品ID
    /// </summary>
    public int ProductID
    {
        get { return Format.GetIntByObject(ViewState["ProductID"]); }
        set { ViewState["ProductID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            //绑定返回按钮事件
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            //绑定产品下拉列表
            Web_COProducts.BindDropDownList(ddlProduct);
            //绑定联系人下拉列表
            Web_CL_ContactList.BindDropDownList(ddlContactorList);
            // The link carries no real URL, and clicking it runs the page's AddContact script.
            hlAddContact.NavigateUrl = "javascript: void(0);";
            hlAddContact.Attributes.Add("onclick", "AddContact()");
            if (Request.Params["ID"] != null)
            {
                TechnicalSupportID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (Request.Params["ProductID"] != null)
            {
                ProductID = Format.GetIntByObject(Request.Params["ProductID"]);
            }
            // Preselects the product passed in the request. BindForm runs afterwards, so an
            // existing record's stored product takes over.
            if (ProductID > 0)
            {
                Format.InitDropDownList(ddlProduct, "", ProductID.ToString());
            }
            BindForm();
        }
    }
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // Customer ID number, login, password, company code and support code go through
        // StringSecurity.EncryptString, while web link, support type, SLA, description and notes
        // are stored trimmed as entered. BindForm decrypts exactly the encrypted set, so moving a
        // field between the two groups means changing both places.
        CO_TechnicalSupportModel model = new CO_TechnicalSupportModel();
        model.TechnicalSupportID = TechnicalSupportID;
        model.ProductID = Format.GetIntByObject(ddlProduct.SelectedValue);
        model.CustomerIdentificationNumber = StringSecurity.EncryptString(txtCustomerIDNumber.Text.Trim());
        model.WebLink = txtWebLink.Text.Trim();
        model.LoginID = StringSecurity.EncryptString(txtLoginID.Text.Trim());
        model.Password = StringSecurity.EncryptString(txtPassword.Text.Trim());
        model.CompanyCode = StringSecurity.EncryptString(txtCompanyCode.Text.Trim());
        model.SupportType = txtSupportType.Text.Trim();
        model.SupportCode = StringSecurity.EncryptString(txtSupportCode.Text.Trim());
        model.SLA = txtSLA.Text.Trim();
        model.SupportDescription = txtSupportDescription.Text.Trim();
        model.Notes = txtNotes.Text.Trim();
        model.ContactorID = Format.GetIntByObject(ddlContactorList.SelectedValue);
        model.CreatedBy = GetUserID();
        // Both are filled with the current user whichever branch runs, so one model serves both
        // the insert and the update call.
        model.UpdatedBy = model.CreatedBy;
        // A positive ID updates the existing record through the service; otherwise a new record is
        // inserted.
        if (TechnicalSupportID > 0)
        {
            bool bResult = GetService.CO_TechnicalSupport_Update(model);
            if (bResult)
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
            // The insert's return value becomes the held ID, and zero or less is reported as a
            // failure.
            TechnicalSupportID = GetService.CO_TechnicalSupport_Insert(model);
            if (TechnicalSupportID > 0) 
            {
                GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
            }
            else
            {
                GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
        }
    }

    /// <summary>
    /// Reloads the record by primary key when an ID is held, decrypting the encrypted columns
    /// before display and selecting its product and contact in the lists.
    /// </summary>
    public void BindForm()
    {
        if (TechnicalSupportID > 0)
        {
            DataView dv = GetDataViewFromDataSet(GetService.CO_TechnicalSupport_SelectByPK(TechnicalSupportID)); 
            if (dv != null && dv.Count > 0)
            {
                Format.InitDropDownList(ddlProduct, "", Format.GetStringByObject(dv[0]["ProductID"]));
                txtCustomerIDNumber.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["CustomerIdentificationNumber"]));
                txtWebLink.Text = Format.GetStringByObject(dv[0]["WebLink"]);
                txtLoginID.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["LoginID"]));
                txtPassword.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["Password"]));
                txtCompanyCode.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["CompanyCode"]));
                txtSLA.Text = Format.GetStringByObject(dv[0]["SLA"]);
                txtSupportType.Text = Format.GetStringByObject(dv[0]["SupportType"]);
                txtSupportCode.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["SupportCode"]));
                txtSupportDescription.Text = Format.GetStringByObject(dv[0]["SupportDescription"]);
                txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                // The contact preselection relies on ddlContactorList having been bound in
                // Page_Load before BindForm is called.
                Format.InitDropDownList(ddlContactorList, "", Format.GetStringByObject(dv[0]["ContactorID"]));
            }
        }
    }
}
