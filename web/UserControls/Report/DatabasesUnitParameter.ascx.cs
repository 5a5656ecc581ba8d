/*
 * Fills the division, department and group lists for the per-unit database report on first load,
 * after OnInit's permission check. Each list is bound from business units with UnitTypeID as its
 * value and gets a leading "--" entry. Each also calls the client-side ChangeUnit script whenever
 * its selection changes.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltatix.Web;

public partial class UserControls_Report_DatabasesUnitParameter : Raltatix.Web.BasePage
{
    #region Page / System

    private const string currentPagePermissionName = "Report/DatabasesUnitParameter";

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
            WebBusinessUnits.BindDropDownList(ddlDivision, "Division", "UnitTypeID");
            // The "--" entry carries value 0. DatabasesUnitReport applies a unit filter only when
            // BusinessUnitID is above zero, so this entry stands for all units.
            ddlDivision.Items.Insert(0, new ListItem("--", "0"));
            ddlDivision.Attributes.Add("onchange", "ChangeUnit(this);");

            WebBusinessUnits.BindDropDownList(ddlDepartment, "Department", "UnitTypeID");
            ddlDepartment.Items.Insert(0, new ListItem("--", "0"));
            ddlDepartment.Attributes.Add("onchange", "ChangeUnit(this);");

            WebBusinessUnits.BindDropDownList(ddlGroup, "Group", "UnitTypeID");
            ddlGroup.Items.Insert(0, new ListItem("--", "0"));
            ddlGroup.Attributes.Add("onchange", "ChangeUnit(this);");
        }
    }

    #endregion

    #endregion

    protected void cmdDatabases_Click(object sender, EventArgs e)
    {
    }
}
