/*
 * Query form for the license vendor report. After the permission check, the first load fills the
 * vendor list and then a product list filtered by the selected vendor. Each vendor change rebinds
 * the product list through the same filter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltatix.Web;

public partial class UserControls_Report_LicenseVendorParameter : BasePage
{
    private const string currentPagePermissionName = "Report/LicenseVendorParameter";
    protected override void OnInit( EventArgs e )
    {
        IsPermissionToVisit( currentPagePermissionName );
        base.OnInit( e );
    }

    protected void Page_Load( object sender, EventArgs e )
    {
        if ( !IsPostBack )
        {
            Web_COContactors.BindDropDownList(ddlVendor);
            // Must run after the vendor list is bound, because the product filter reads
            // ddlVendor.SelectedValue.
            BindProduct();
        }
    }

    private void BindProduct()
    {
        // "1 = 1" keeps the filter valid with no vendor selected; a vendor value of 7 makes it "1
        // = 1 and VendorID = 7".
        string filter = "1 = 1";
        if ( ddlVendor.SelectedValue.Length > 0 )
        {
            filter += " and VendorID = " + ddlVendor.SelectedValue;
        }
        Web_COProducts.BindDropDownList(ddlProduct, filter);
    }

    protected void cmdReport_Click( object sender, EventArgs e )
    {
    }

    protected void ddlVendor_SelectedIndexChanged( object sender, EventArgs e )
    {
        BindProduct();
    }
}
