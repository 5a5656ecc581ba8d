/*
 * Parameter form for the license-by-unit report. The first load binds vendors, then products
 * filtered by the selected vendor, then division, department and group lists of business units.
 * Changing the vendor rebinds the products.
 */
using System;

using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Report_LicenseUnitParameter : BasePage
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

            // Each unit list takes UnitTypeID as its value field and gets a "--" entry with value
            // "0" at index 0. It also calls the page script ChangeUnit(this) in the browser
            // whenever the selection changes.
            WebBusinessUnits.BindDropDownList(this.ddlDivision, "Division", "UnitTypeID");
            this.ddlDivision.Items.Insert(0, new System.Web.UI.WebControls.ListItem("--", "0"));
            this.ddlDivision.Attributes.Add("onchange", "ChangeUnit(this);");

            WebBusinessUnits.BindDropDownList(this.ddlDepartment, "Department", "UnitTypeID");
            this.ddlDepartment.Items.Insert(0, new System.Web.UI.WebControls.ListItem("--", "0"));
            this.ddlDepartment.Attributes.Add("onchange", "ChangeUnit(this);");

            WebBusinessUnits.BindDropDownList(this.ddlGroup, "Group", "UnitTypeID");
            this.ddlGroup.Items.Insert(0, new System.Web.UI.WebControls.ListItem("--", "0"));
            this.ddlGroup.Attributes.Add("onchange", "ChangeUnit(this);");
        }
    }

    private void BindProduct()
    {
        // Same filter pattern as above: "1 = 1", plus " and VendorID = n" when a vendor is
        // selected, so no selection lists all products.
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
