/*
 * Displays one technical support record without any editing. On first load, BindForm reads ID from
 * the request, fetches the record by primary key, decrypts the encrypted access fields into text
 * boxes and fills the vendor, product and notes labels. The contact's name comes from a second
 * lookup by the record's ContactorID.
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
using Raltatix.Web;
using Raltatix.Model;
using Raltatix.Service;

public partial class UserControls_UC_ViewTechnicalSupport : BasePage
{
    private const string currentPagePermissionName = "";
    /// <summary>
    /// 初始化页
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);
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
            BindForm();
        }
    }
    /// <summary>
    /// The ID is read from the request into a local variable rather than ViewState. That is enough
    /// because BindForm runs only on the first load.
    /// </summary>
    public void BindForm()
    {
        int iID = 0;
        // Request.Params also covers form, cookie and server variables, not only the query string.
        if (Request.Params["ID"] != null)
        {
            iID = Format.GetIntByObject(Request.Params["ID"]);
        }
        if (iID > 0)
        {
            DataView dv = GetDataViewFromDataSet(GetService.CO_TechnicalSupport_SelectByPK(iID)); 
            if (dv != null && dv.Count > 0)
            {
                lblVendor.Text = Format.GetStringByObject(dv[0]["VendorName"]);
                lblProductName.Text = Format.GetStringByObject(dv[0]["ProductName"]);
                // The same five columns the editor encrypts are decrypted here, and the rest are
                // shown as stored.
                txtCustomerIDNumber.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["CustomerIdentificationNumber"]));
                txtWebLink.Text = Format.GetStringByObject(dv[0]["WebLink"]);
                txtLoginID.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["LoginID"]));
                txtPassword.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["Password"]));
                txtCompanyCode.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["CompanyCode"]));
                txtSLA.Text = Format.GetStringByObject(dv[0]["SLA"]);
                txtSupportType.Text = Format.GetStringByObject(dv[0]["SupportType"]);
                txtSupportCode.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["SupportCode"]));
                txtSupportDescription.Text = Format.GetStringByObject(dv[0]["SupportDescription"]);
                lblNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);

                //绑定联系人姓名
                DataView contactorData = Web_CL_ContactList.GetDataByPK(Format.GetIntByObject(dv[0]["ContactorID"]));
                // The name is FirstName and LastName joined by one space, so "A" and "B" give "A
                // B". When the lookup returns no row, lblContact keeps whatever text it already
                // had.
                if (contactorData != null && contactorData.Count > 0)
                {
                    lblContact.Text = Format.GetStringByObject(contactorData[0]["FirstName"]) + " " + Format.GetStringByObject(contactorData[0]["LastName"]);
                }
            }
        }
    }
}
