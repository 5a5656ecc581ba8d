/*
 * Displays one country record read-only, picked by the ID request parameter, and does its work
 * only on the first request. The return button goes back to the referring URL when the browser
 * sent one. Otherwise it is relabelled Close and closes the window. The name, symbol and
 * description labels come from the first row of Web_CO_Country.GetDataByPK.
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

public class UserControls_System_CO_CountryView : BasePage
{
    private const string currentPagePermissionName = "";
    protected Label lblName;
    protected Label lblSymbol;
    protected Label lblDescription;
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
                // The referrer is JavaScript-string-encoded because it is placed inside a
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

            // A missing or non-positive ID skips the lookup and leaves the labels as declared in
            // the markup.
            if (id > 0)
            {
                DataView dv = Web_CO_Country.GetDataByPK(id);
                if(dv != null && dv.Count > 0)
                {
                    lblName.Text = Format.GetStringByObject(dv[0]["Name"]);
                    lblSymbol.Text = Format.GetStringByObject(dv[0]["Symbol"]);
                    lblDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                }
            }
        }
    }   
}
