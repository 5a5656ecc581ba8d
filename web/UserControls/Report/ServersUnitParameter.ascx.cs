/*
 * Fills the division, department and group lists for the per-unit server report on first load,
 * after OnInit's permission check. Each list is bound from business units with UnitTypeID as its
 * value. A "--" entry with value 0 is inserted first, and the client-side ChangeUnit script is
 * wired to each list's change event.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltatix.Web;

public partial class UserControls_Report_ServersUnitParameter : Raltatix.Web.BasePage
{
    #region Page / System

    private const string currentPagePermissionName = "Report/ServersUnitParameter";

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
            // Inserting at index 0 after binding puts "--" ahead of the bound units, so a list
            // with no choice made posts the value 0.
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

    protected void cmdServers_Click(object sender, EventArgs e)
    {
    }
}
