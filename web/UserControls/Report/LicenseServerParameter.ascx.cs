/*
 * Parameter page for a license-by-server report. On first load it fills the vendor, product and
 * server drop-downs, and whenever the vendor changes, the product list is rebound to match it.
 * Access is checked under the "Report/LicenseUnitParameter" name, and the report button handler is
 * empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Web;
using Raltatix.Web.UserControls;

public partial class UserControls_Report_LicenseServerParameter : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "Report/LicenseUnitParameter";

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Raltatix.Web.Web_COContactors.BindDropDownList(ddlVendor);

            // The vendor list must be bound before BindProduct runs, because BindProduct reads the
            // vendor's selected value.
            BindProduct();

            Raltatix.Web.WebOSServer.BindDropDownList(ddlServer);
        }
    }

    /// <summary>
    /// Starts from the always-true "1 = 1" so the vendor condition can be appended with " and".
    /// With no vendor selected, the filter has no vendor condition. Quotes in the selected value
    /// are doubled before it goes into the filter string.
    /// </summary>
    private void BindProduct()
    {
        string strFilter = "1 = 1";
        if (ddlVendor.SelectedValue.Length > 0)
        {
            strFilter += " and VendorID = '" + ddlVendor.SelectedValue.Replace("'", "''") + "'";
        }
        Raltatix.Web.Web_COProducts.BindDropDownList(ddlProduct, strFilter);
    }

    protected void cmdReport_Click(object sender, EventArgs e)
    {
    }
    protected void ddlVendor_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindProduct();
    }
}
