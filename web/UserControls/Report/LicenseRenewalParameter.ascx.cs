/*
 * Parameter page for the license report. After OnInit's permission check, the first load fills the
 * vendor list and then the product list. The product list is rebuilt by BindProduct each time the
 * vendor selection changes.
 */
using System;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Report_LicenseRenewalParameter : Raltatix.Web.BasePage
{
    #region Page / System

    private const string currentPagePermissionName = "Report/LicenseUnitParameter";

    #region Base Method

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Web_COContactors.BindDropDownList(ddlVendor);

            BindProduct();
        }
    }

    #endregion

    private void BindProduct()
    {
        // Starts from "1 = 1" so a vendor condition can be appended with "and". A selected value
        // of "7" gives "1 = 1 and VendorID = 7", while an empty or non-numeric value leaves every
        // product listed.
        string strWhere = "1 = 1";

        int intVendorID;
        if (ddlVendor.SelectedValue.Length > 0 && int.TryParse(ddlVendor.SelectedValue, out intVendorID)) strWhere += " and VendorID = " + intVendorID;

        Web_COProducts.BindDropDownList(ddlProduct, strWhere);
    }

    #endregion

    protected void cmdReport_Click(object sender, EventArgs e)
    {
    }

    protected void ddlVendor_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindProduct();
    }
}
