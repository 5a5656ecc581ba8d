/*
 * Sets up the query form for the applications-by-unit report. The permission check runs during
 * initialization, ahead of the base class's own init. On the first load, three drop-down lists are
 * filled from business-unit data, and each gets a leading "--" entry with value "0" and the same
 * client-side ChangeUnit handler.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltatix.Tool;
using Raltatix.Bll;
using Raltatix.Web;
using Microsoft.Reporting.WebForms;

/// <summary>
///Description：查询的条件录入界面
///</summary>
public partial class UserControls_Report_ApplicationsUnitParameter : BasePage
{
    private const string currentPagePermissionName = "Report/ApplicationsUnitParameter";

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding happens only on the first request, so postbacks don't rebind the lists and reset
        // the user's selections.
        if ( !IsPostBack )
        {
            Raltatix.Web.WebBusinessUnits.BindDropDownList(ddlDivision, "Division", "UnitTypeID");
            // The placeholder is inserted after binding so that it lands at index 0, ahead of the
            // bound units.
            ddlDivision.Items.Insert(0, new ListItem("--", "0"));
            ddlDivision.Attributes.Add("onchange", "ChangeUnit(this);");

            Raltatix.Web.WebBusinessUnits.BindDropDownList(ddlDepartment, "Department", "UnitTypeID");
            ddlDepartment.Items.Insert(0, new ListItem("--", "0"));
            ddlDepartment.Attributes.Add("onchange", "ChangeUnit(this);");

            Raltatix.Web.WebBusinessUnits.BindDropDownList(ddlGroup, "Group", "UnitTypeID");
            ddlGroup.Items.Insert(0, new ListItem("--", "0"));
            ddlGroup.Attributes.Add("onchange", "ChangeUnit(this);");
        }
    }
    
    protected void cmdApplications_Click(object sender, EventArgs e)
    {
    }
}
