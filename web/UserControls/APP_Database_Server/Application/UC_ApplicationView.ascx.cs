/*
 * Read-only detail view of one application record. Page_Load sets up the return button, parses the
 * ID query value into RID, and calls ShowInfo. ShowInfo loads that row by primary key and fills
 * the fields, formatting the date columns with the shared datetime format string. It turns each of
 * the five contact roles into a link that opens that contact's view page in an 800 by 600 window.
 * ShowInfo reads only RID, so calling it again re-reads the same record.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Web;
using Raltatix.Model;

public partial class UserControls_APP_Database_Server_Application_UC_ApplicationView : BasePage
{
    /// <summary>
    /// Kept in ViewState and set only from the query string in Page_Load.
    /// </summary>
    private int RID
    {
        get
        {
            return Raltatix.Tool.Format.GetIntByObject(ViewState["RID"]);
        }
        set
        {
            ViewState["RID"] = value;
        }
    }

    public void ShowInfo()
    {
        // A value of 0 or less shows nothing, so the controls keep their markup defaults.
        if (RID > 0)
        {
            DataSet ds = GetService.APP_Application_SelectByPK(RID);
            DataView dv = GetDataViewFromDataSet(ds);

            if (dv != null && dv.Count > 0)
            {
                lblApplicationName.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["ApplicationName"]);
                lblProductName.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["ProductName"]);
                txtPatchLevel.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["PatchLevel"]);
                // The three date columns use PublicData.CommonFormatDatetimeString, so they all
                // display in the same format.
                txtPatchedOnDate.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["PatchedOnDate"], PublicData.CommonFormatDatetimeString);
                txtCategory.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Category"]);
                txtFuncation.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["ApplicationFuncation"]);
                txtPriority.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Priority"]);
                txtBusinessUnitID.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["BusinessUnitID"]);
                txtDivision.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Division"]);
                txtDepartment.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Department"]);
                txtGroup.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Group"]);
                txtStatus.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Status"]);
                txtGoLiveDate.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["GoLiveDate"], PublicData.CommonFormatDatetimeString);
                txtDecommissionedOn.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["DecommissionedOn"], PublicData.CommonFormatDatetimeString);
                txtDescription.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Description"]);
                txtNotes.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Notes"]);

                // Each contact link has a href that does nothing. Its onclick opens the contact
                // view with the role's ID column, and its text is the matching name column; for
                // example, BusinessOwnerID 42 opens ID=42 and shows the BusinessOwner name.
                hlBusinessOwnerID.NavigateUrl = "javascript: void(0);";
                hlBusinessOwnerID.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dv[0]["BusinessOwnerID"]));
                hlBusinessOwnerID.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["BusinessOwner"]);

                hlITOwnerID.NavigateUrl = "javascript: void(0);";
                hlITOwnerID.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dv[0]["ITOwnerID"]));
                hlITOwnerID.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["ITOwner"]);

                hlApplicationManagerID.NavigateUrl = "javascript: void(0);";
                hlApplicationManagerID.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dv[0]["ApplicationManagerID"]));
                hlApplicationManagerID.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["ApplicationManager"]);

                hlPrimarySupportUserID.NavigateUrl = "javascript: void(0);";
                hlPrimarySupportUserID.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dv[0]["PrimarySupportUserID"]));
                hlPrimarySupportUserID.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["PrimarySupportUser"]);

                hlSecondarySupportUserID.NavigateUrl = "javascript: void(0);";
                hlSecondarySupportUserID.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dv[0]["SecondarySupportUserID"]));
                hlSecondarySupportUserID.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["SecondarySupportUser"]);
            }
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // A blank or whitespace-only ID is skipped, so RID keeps its ViewState value; any
            // other value is parsed as an integer.
            if (Request.Params["ID"] != null && Request.Params["ID"].Trim() != string.Empty)
            {
                RID = int.Parse(Request.Params["ID"]);
            }

            // ShowInfo is called even when no ID was given, because its own RID check covers that
            // case.
            ShowInfo();
        }
    }
}
