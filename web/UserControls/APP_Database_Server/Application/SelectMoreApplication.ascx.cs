/*
 * Shows the applications whose IDs are in a comma-delimited list as HTML rows, and keeps that list
 * in a hidden field so that client script and later postbacks work from the same selection. On the
 * first request, Page_Load wraps IDS in commas, queries APP_Applications for rows whose APPID
 * appears in the list, and writes one div per row into divApplication. ReInitDiv does the same for
 * a list passed in by a caller, and it clears both the hidden field and the div when nothing
 * matches. GetSelectedApplicationIds reads the hidden field back, so callers get whatever the
 * client has left in it. IDS, IsView and Condition are kept in ViewState so they survive
 * postbacks.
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

public partial class UserControls_APP_Database_Server_Application_SelectMoreApplication : BasePage
{

    /// <summary>
    /// Written into the class attribute of every rendered row div; it is empty unless set before
    /// the rows are built.
    /// </summary>
    protected string divCss = string.Empty;

    /// <summary>
    /// 已选择的应用程序ID值
    /// </summary>
    public string GetSelectedApplicationIds
    {
        get
        {
            string strReturn = string.Empty;
            // Returns the hidden field's list bounded by commas, for example "3,7" becomes
            // ",3,7,". An empty field, or one holding only ",", yields an empty string, so callers
            // can test Length to see whether anything is selected.
            if (this.hidApplicationIds.Value.Equals(",") == false && this.hidApplicationIds.Value.Length > 0)
            {
                strReturn = this.hidApplicationIds.Value;
                if (strReturn.StartsWith(",") == false)
                {
                    strReturn = "," + strReturn;
                }
                if (strReturn.EndsWith(",") == false)
                {
                    strReturn = strReturn + ",";
                }
            }
            return strReturn;
        }
    }

    /// <summary>
    /// 设置默认的ID值
    /// </summary>
    public string IDS
    {
        get
        {
            // Set this before the first Page_Load to preselect rows; Page_Load rewrites it in
            // place with a leading and a trailing comma.
            return Raltatix.Tool.Format.GetStringByObject(ViewState["IDS"]);
        }
        set
        {
            ViewState["IDS"] = value;
        }
    }

    /// <summary>
    /// 只读查看（不显示删除链接）
    /// </summary>
    public bool IsView
    {
        get
        {
            // When true, the row builders leave out the Delete link, so the list cannot be edited
            // from this control.
            return Raltatix.Tool.Format.GetBoolByObject(ViewState["IsView"]);
        }
        set
        {
            ViewState["IsView"] = value;
        }
    }

    public string Condition
    {
        get
        {
            return Raltatix.Tool.Format.GetStringByObject(ViewState["Condition"]);
        }
        set
        {
            ViewState["Condition"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Builds the list only on the first request, so a postback does not rebuild it from IDS
        // and overwrite the hidden field the client may have changed.
        if (this.IsPostBack == false)
        {
            if (this.IDS.Length > 0)
            {
                // Bounding the list with commas gives every ID, including the first and last, a
                // comma on each side for the LIKE match below; "5,9" becomes ",5,9,".
                if (this.IDS.StartsWith(",") == false)
                {
                    this.IDS = "," + this.IDS;
                }
                if (this.IDS.EndsWith(",") == false)
                {
                    this.IDS = this.IDS + ",";
                }
                // Each row is tested against the whole list: with ",5,9," APPID 5 gives the
                // pattern '%,5,%', which matches, while APPID 59 gives '%,59,%', which does not.
                // Single quotes are doubled so that the list stays inside its SQL string literal.
                DataSet ds = GetService.SelectByParameters("*", "APP_Applications", string.Format("'{0}' like '%,' + CONVERT(nvarchar(10), APPID) + ',%'", this.IDS.Replace("'", "''")));
                DataView dv = GetDataViewFromDataSet(ds);
                if (dv != null && dv.Count > 0)
                {

                    System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                    for (int i = 0; i < dv.Count; i++)
                    {
                        // The Delete link passes the row's APPID to the client DeleteApplications
                        // function.
                        string DelStr = IsView ? "" : string.Format("&nbsp;&nbsp;&nbsp;<a href=\"javascript:void(0);\" onclick='DeleteApplications(\"{0}\")'>Delete</a>", dv[i]["APPID"]);
                        // Each div's id is the row's APPID, and the More link opens that
                        // application's view page; the text columns are HTML-encoded before they
                        // are inserted.
                        strBuilder.Append(string.Format("<div id=\"{0}\" class=\"{1}\">Application Name: <u>{2}</u>; &nbsp; Patch Level: <u>{3}</u>; &nbsp; Priority: <u>{4}</u>; &nbsp; Status: <u>{5}</u>; &nbsp;<a href=\"javascript:void(0);\" onclick='OpenUrl(\"Content.aspx?page=APP_Database_Server/Application/UC_ApplicationView&ID={0}\")'><u>More..</u></a>{6}</div>", dv[i]["APPID"], divCss, HttpUtility.HtmlEncode(Convert.ToString(dv[i]["ApplicationName"])), HttpUtility.HtmlEncode(Convert.ToString(dv[i]["PatchLevel"])), HttpUtility.HtmlEncode(Convert.ToString(dv[i]["Priority"])), HttpUtility.HtmlEncode(Convert.ToString(dv[i]["Status"])), DelStr));
                    }
                    // The hidden field is filled only when at least one row matched; otherwise it
                    // keeps the value it had in the markup.
                    this.hidApplicationIds.Value = this.IDS;
                    this.divApplication.InnerHtml = strBuilder.ToString();
                }

            }
        }
    }

    /// <summary>
    /// 重新初始化DIV
    /// </summary>
    public void ReInitDiv(string ids)
    {
        DataView dv = null;

        // Unlike Page_Load, this method uses ids exactly as given, so callers should pass a
        // comma-bounded list such as ",5,9,"; with "5,9" the first and last IDs fail the LIKE
        // match.
        if (ids.Length > 0)
        {
            dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", "APP_Applications", string.Format("'{0}' like '%,' + CONVERT(nvarchar(10), APPID) + ',%'", ids.Replace("'", "''"))));
            if (dv != null && dv.Count > 0)
            {

                System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                for (int i = 0; i < dv.Count; i++)
                {
                    string DelStr = IsView ? "" : string.Format("&nbsp;&nbsp;&nbsp;<a href=\"javascript:void(0);\" onclick='DeleteApplications(\"{0}\")'>Delete</a>", dv[i]["APPID"]);
                    strBuilder.Append(string.Format("<div id=\"{0}\" class=\"{1}\">Application Name: <u>{2}</u>; &nbsp; Patch Level: <u>{3}</u>; &nbsp; Priority: <u>{4}</u>; &nbsp; Status: <u>{5}</u>; &nbsp;<a href=\"javascript:void(0);\" onclick='OpenUrl(\"Content.aspx?page=APP_Database_Server/Application/UC_ApplicationView&ID={0}\")'><u>More..</u></a>{6}</div>", dv[i]["APPID"], divCss, HttpUtility.HtmlEncode(Convert.ToString(dv[i]["ApplicationName"])), HttpUtility.HtmlEncode(Convert.ToString(dv[i]["PatchLevel"])), HttpUtility.HtmlEncode(Convert.ToString(dv[i]["Priority"])), HttpUtility.HtmlEncode(Convert.ToString(dv[i]["Status"])), DelStr));
                }
                this.hidApplicationIds.Value = ids;
                this.divApplication.InnerHtml = strBuilder.ToString();
            }
            else
            {

                // No rows matched, so both are cleared and the hidden field lists no IDs without a
                // visible row.
                this.hidApplicationIds.Value = string.Empty;
                this.divApplication.InnerHtml = string.Empty;
            }
        }
        else
        {

            // An empty list also clears both the hidden field and the div.
            this.hidApplicationIds.Value = string.Empty;
            this.divApplication.InnerHtml = string.Empty;
        }

    }
}
