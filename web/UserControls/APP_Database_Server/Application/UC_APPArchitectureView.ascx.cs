/*
 * Read-only display of one APP_Architecture record. On the first request it reads the ID from the
 * query string into ViewState, loads that row by primary key, and copies its fields into labels
 * and text boxes. It also points the return button at the referring page, or at closing the window
 * when there is none. Postbacks change nothing.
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

public partial class UserControls_APP_Database_Server_Application_UC_APPArchitectureView : BasePage
{
    /// <summary>
    /// Kept in ViewState; a record is loaded only when this value is positive.
    /// </summary>
    public int iID
    {
        get
        {
            return Raltatix.Tool.Format.GetIntByObject(ViewState["iID"]);
        }
        set
        {
            ViewState["iID"] = value;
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
                // Unlike the edit form, the button keeps its caption here when it is switched to
                // closing the window.
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            if (Request.Params["ID"] != null)
            {
                iID = Raltatix.Tool.Format.GetIntByObject(Request.Params["ID"]);
            }

            if (iID > 0)
            {
                DataSet ds = GetService.APP_Architecture_SelectByPK(iID);
                DataView dv = GetDataViewFromDataSet(ds);

                if (dv != null && dv.Count > 0)
                {
                    lblID.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["ID"]);
                    lblArchitectureType.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["ArchitectureType"]);
                    lblSubType.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["SubType"]);
                    lblDetail.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Detail"]);
                    txtPlatform.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["DevelopmentPlatform"]);
                    txtPlatformVersion.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["PlatformVersion"]);
                    lblSDK.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["SDK"]);
                    txtNotes.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Notes"]);
                }
            }
        }
    }
}
