/*
 * Parameter form for the license installation report. On first load it binds vendors and then
 * products, since the product list depends on the selected vendor. Each vendor change rebinds the
 * products for the chosen vendor.
 */
using System;

using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Report_LicenseInstallationParameter : BasePage
{
    private const string currentPagePermissionName = "Report/LicenseUnitParameter";

    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Web_COContactors.BindDropDownList(this.ddlVendor);
            this.BindProduct();
        }
    }

    private void BindProduct()
    {
        // "1 = 1" lets the vendor condition be appended with "and": vendor 12 gives "1 = 1 and
        // VendorID = 12", while no selection lists all products.
        string whereValue = "1 = 1";
        if (this.ddlVendor.SelectedValue.Length > 0)
        {
            whereValue += " and VendorID = " + Format.GetIntByObject(this.ddlVendor.SelectedValue);
        }
        Web_COProducts.BindDropDownList(this.ddlProduct, whereValue);
    }

    protected void cmdReport_Click(object sender, EventArgs e)
    {

    }
    protected void ddlVendor_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.BindProduct();
    }
}
