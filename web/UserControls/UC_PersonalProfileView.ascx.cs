/*
 * Displays one user's profile read-only, chosen by the ID request parameter, and is filled only on
 * the first request. The return button points back to the referring URL, or becomes a Close button
 * that closes the window when no referrer was sent. The user's row from Sys_Users_GetByPK fills
 * the labels, and the creating user's ID is shown as that user's name. The unit type, division,
 * department and group come from a second query on DB_BusinessUnits keyed by the user's
 * BusinessUnitID.
 */
using System;
using System.Data;
using Raltatix.Tool;
using Raltatix.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Raltatix.Web;
using static Raltatix.Web.PublicData;

public class UserControls_UC_PersonalProfileView : BasePage
{
    private const string currentPagePermissionName = "";
    protected Label lblCreateUserID;
    protected Label lblEmployeeId;
    protected Label lblFirstName;
    protected Label lblLastName;
    protected Label lblMiddleInitial;
    protected Label txtUnitTypeID;
    protected Label txtDivision;
    protected Label txtDepartment;
    protected Label txtGroup;
    protected Label lblTitle;
    protected Label lblPager;
    protected Label lblPagerType;
    protected Label lblCellPhone;
    protected Label lblEmailAddress;
    protected Label lblPhoneOffice;
    protected Label lblExt;
    protected Label lblOfficeAddressLine1;
    protected Label lblOfficeAddressLine2;
    protected Label lblCity;
    protected Label lblState;
    protected Label lblZip;
    protected Label lblCountry;
    protected Label lblMailStop;
    protected Label lblNotes;
    protected Label lblSpecialty;
    protected Label lblIsActive;
    protected Label lblCurrentLocation;
    protected HtmlInputButton cmdReturn;

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The referrer is JavaScript-string-encoded because it lands inside a
                // single-quoted literal in the onclick script.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            int id = 0;
            if (Request.Params["ID"] != null)
            {
                id = Format.GetIntByObject(Request.Params["ID"]);
            }
            // A missing or non-positive ID skips both lookups, leaving every label as declared in
            // the markup.
            if(id>0)
            {
                Sys_Users user = new Sys_Users();
                user.ID = id;
                // The lookup passes a Sys_Users object carrying only the ID and reads the first
                // table of the returned DataSet.
                DataView dv= GetService.Sys_Users_GetByPK(user).Tables[0].DefaultView;
                // Only the first returned row is used; an empty result leaves the labels as
                // declared.
                if(dv.Count>0)
                {
                    // CreateUserID is converted to an int and shown as the name that
                    // Web_Sys_Users.GetUserNameByID returns for it, not as the number.
                    lblCreateUserID.Text = Web_Sys_Users.GetUserNameByID(Format.GetIntByObject(dv[0]["CreateUserID"]));
                    lblEmployeeId.Text = Format.GetStringByObject(dv[0]["EmployeeId"]);
                    lblFirstName.Text = Format.GetStringByObject(dv[0]["FirstName"]);
                    lblLastName.Text = Format.GetStringByObject(dv[0]["LastName"]);
                    lblMiddleInitial.Text = Format.GetStringByObject(dv[0]["MiddleInitial"]);
                    lblTitle.Text = Format.GetStringByObject(dv[0]["Title"]);
                    lblPager.Text = Format.GetStringByObject(dv[0]["Pager"]);
                    lblCellPhone.Text = Format.GetStringByObject(dv[0]["CellPhone"]);
                    lblEmailAddress.Text = Format.GetStringByObject(dv[0]["EmailAddress"]);
                    lblPhoneOffice.Text = Format.GetStringByObject(dv[0]["PhoneOffice"]);
                    lblExt.Text = Format.GetStringByObject(dv[0]["Ext"]);
                    lblOfficeAddressLine1.Text = Format.GetStringByObject(dv[0]["OfficeAddressLine1"]);
                    lblOfficeAddressLine2.Text = Format.GetStringByObject(dv[0]["OfficeAddressLine2"]);
                    lblCity.Text = Format.GetStringByObject(dv[0]["City"]);
                    lblState.Text = Format.GetStringByObject(dv[0]["State"]);
                    lblZip.Text = Format.GetStringByObject(dv[0]["Zip"]);
                    lblCountry.Text = Format.GetStringByObject(dv[0]["Country"]);
                    lblMailStop.Text = Format.GetStringByObject(dv[0]["MailStop"]);
                    lblNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                    lblSpecialty.Text = Format.GetStringByObject(dv[0]["Specialty"]);
                    lblIsActive.Text = Format.GetStringByObject(dv[0]["IsActive"]);
                    lblCurrentLocation.Text = Format.GetStringByObject(dv[0]["CurrentLocation"]);
                    lblPagerType.Text = Format.GetStringByObject(dv[0]["PagerType"]);

                    // The user's BusinessUnitID is converted to an int and matched against the
                    // UnitTypeID column, so a value of 7 gives the condition UnitTypeID = 7. The
                    // result goes through GetDataViewFromDataSet before use.
                    DataView dvBusinessUnits = this.GetDataViewFromDataSet(GetService.SelectByParameters("*", "DB_BusinessUnits", string.Format("UnitTypeID = {0}", Format.GetIntByObject(dv[0]["BusinessUnitID"]))));
                    // Without a matching business unit the four unit labels stay as declared; with
                    // several matches, the first row is used.
                    if (dvBusinessUnits != null && dvBusinessUnits.Count > 0)
                    {
                        txtUnitTypeID.Text = Format.GetStringByObject(dvBusinessUnits[0]["UnitTypeID"]);
                        txtDivision.Text = Format.GetStringByObject(dvBusinessUnits[0]["Division"]);
                        txtDepartment.Text = Format.GetStringByObject(dvBusinessUnits[0]["Department"]);
                        txtGroup.Text = Format.GetStringByObject(dvBusinessUnits[0]["Group"]);
                    }
                }
            }
        }
    }   
}
