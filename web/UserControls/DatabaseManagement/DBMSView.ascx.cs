/*
 * Shows one DBMS type record read-only in three text boxes. On the first request it loads the
 * record whose ID comes from the query string, and it keeps that ID in view state so later
 * postbacks still have it. The return button goes back to the referring page, or closes the window
 * when there is no referrer.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Web;
using Raltatix.Bll;

public partial class UserControls_DatabaseManagement_DBMSView : BasePage
{
    #region 数据库字段定义
        private string tableName = "DB_DBMSType";
    #endregion
    public int iID
    {
        set { this.ViewState["ID"] = value; }
        get { return Format.GetIntByObject(this.ViewState["ID"]); }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The referrer URL is JavaScript-string-encoded before it goes inside the
                // single-quoted onclick script.
                cmdReturn.Attributes.Add("onclick", @"window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + @"';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", @"self.close();");
            }
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            // Only a positive ID triggers the lookup. Otherwise the text boxes stay blank, as they
            // also do when no row matches.
            if (iID > 0)
            {
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    txtDBMS.Text = Format.GetStringByObject(dv[0]["DBMS"]);
                    txtDBVendor.Text = Format.GetStringByObject(dv[0]["DBVendor"]);
                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                }
            }
        }
    }
    #region 获得应用程序实例
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    #endregion
}
