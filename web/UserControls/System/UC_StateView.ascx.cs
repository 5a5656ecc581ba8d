/*
 * Shows a state record read-only. On first load the request ID goes to view state, and the row
 * from Web_CO_State.GetDataByPK fills the labels. The return button goes back to the referrer or
 * closes the window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Bll;
using Raltatix.Model;
using Raltatix.Tool;
using Raltatix.Data;
using Raltatix.Web;
using Raltatix.Service;

public partial class UserControls_System_UC_StateView : BasePage
{
    
    /// <summary>
    /// View-state record ID; nothing is shown unless it is positive.
    /// </summary>
    public int iID
    {
        get
        {
            return Format.GetIntByObject(ViewState["iID"]);
        }
        set
        {
            ViewState["iID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            if ((Request.Params["ID"] != null))
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            if (iID > 0)
            {
                DataView dv = Web_CO_State.GetDataByPK(iID);
                if (dv != null && dv.Count > 0)
                {
                    lblName.Text = Format.GetStringByObject(dv[0]["Name"]);
                    // Displays the country's name column rather than the CountryID that the edit
                    // form uses.
                    lblCountryName.Text = Format.GetStringByObject(dv[0]["CountryName"]);
                    lblAbbreviation.Text= Format.GetStringByObject(dv[0]["Abbreviation"]);
                    lblDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                    
                }
            }
        }
    }
}
