/*
 * Shows one CO_Category record read-only. On the first load, the ID from the query string, kept in
 * view state through iID, selects the row whose category and notes fill two labels, and the return
 * button goes back to the referring page or closes the window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using Raltatix.Web;
using Raltatix.Tool;
using Raltatix.Bll;

public class UserControls_APP_Database_Server_UC_CategoryView : BasePage
{
    private string tableName = "CO_Category";
    private const string currentPagePermissionName = "";

    protected Label lblCategory;
    protected Label lblNotes;
    protected HtmlInputButton cmdReturn;

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);
    }

    public int iID
    {
        get { return Format.GetIntByObject(ViewState["ID"]); }
        set { ViewState["ID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region 创建返回按钮
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            #endregion
            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            // Without a positive ID nothing is read and the labels keep their declared text.
            if (iID > 0)
            {
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    // Label text is written out as raw HTML, so stored values are HTML-encoded to
                    // appear as plain text.
                    lblCategory.Text = HttpUtility.HtmlEncode(Format.GetStringByObject(dv[0]["Category"]));
                    lblNotes.Text = HttpUtility.HtmlEncode(Format.GetStringByObject(dv[0]["Notes"]));
                }
            }
        }
    }
}
