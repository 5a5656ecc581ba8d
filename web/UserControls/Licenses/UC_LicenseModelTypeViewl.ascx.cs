/*
 * Shows one license model type read-only. On first load it reads LicenseModelTypeID from the
 * request and keeps it in view state. When the ID is positive, it copies the matching row's Type
 * and Description into the page. The return button goes back to the referring page or, when there
 * is none, closes the window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Licenses_UC_LicenseModelTypeViewl : BasePage
{
    private const string tableName = "App_LicenseModelType";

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
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                this.cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // Blank values are ignored, so the ID stays 0 and nothing is loaded.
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
                // Only the first row is read, and only when one exists, so an unknown ID leaves
                // both fields empty.
                if (dv != null && dv.Count > 0)
                {
                    this.txtType.Text = Format.GetStringByObject(dv[0]["Type"]);
                    this.txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                }
            }
        }
    }
}
