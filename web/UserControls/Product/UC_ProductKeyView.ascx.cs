/*
 * Displays a single product key and offers no save path. On first load it takes ProductKeyID from
 * the query string, fetches the row through the service and fills labels and text boxes,
 * decrypting the key and product code.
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
using Raltatix.Service;

public partial class UserControls_Product_UC_ProductKeyView : BasePage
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

    /// <summary>
    ///    ProductKeyID
    /// </summary>
    public int ProductKeyID
    {
        // Held in ViewState. It stays unset when the query string lacks ProductKeyID or gives an
        // empty value, and then LoadData fills nothing.
        get { return Format.GetIntByObject(ViewState["ProductKeyID"]); }
        set { ViewState["ProductKeyID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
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
            // Only the query string is consulted here, not Request.Params as in the editors, and
            // an empty value is skipped.
            if (Request.QueryString["ProductKeyID"] != null && Request.QueryString["ProductKeyID"] != "")
            {
                ProductKeyID = Format.GetIntByObject(Request.QueryString["ProductKeyID"]);
            }

            LoadData();
        }
    }
    /// <summary>
    /// 绑定数据
    /// </summary>
    private void LoadData()
    {
        // Nothing is loaded unless a positive key ID was supplied.
        if (ProductKeyID > 0)
        {
            DataView dv = GetDataViewFromDataSet(GetService.COProductKeys_GetByPK(ProductKeyID));
            if (dv != null && dv.Count > 0 && dv != null && dv.Count > 0)
            {
                lblVendor.Text = Format.GetStringByObject(dv[0]["VendorName"]);
                lblProductName.Text = Format.GetStringByObject(dv[0]["ProductName"]);
                // ProductKey and ProductCode are stored encrypted and are decrypted for display.
                // The expiry date uses the default string conversion with no explicit format.
                txtProductKey.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["ProductKey"]));
                txtProductCode.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["ProductCode"]));
                txtExpiryDate.Text = Format.GetStringByObject(dv[0]["ExpiryDate"]);
                txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
            }
        }
    }
}
