/*
 * Report viewer: on first load it adds the user control named by the page query value to
 * PlaceHolder1. It points the Excel, HTML, Word and print links at ReportOut.aspx and Print.aspx
 * with the same query, so those pages load the same control. Without page the placeholder is
 * hidden, and a failing control redirects to Error.aspx.
 */
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System;

public partial class WebReport : System.Web.UI.Page
{
    /// <summary>
    /// show 类型: 为bool (指显示当前控件, 就像 .net 的 visable 属性)
    /// </summary>
    public bool show
    {
        // Stored in ViewState and true when unset, the same as the content page.
        set { this.ViewState["show"] = value; }
        get
        {
            bool b = true;

            if (this.ViewState["show"] != null)
            {
                b = Raltatix.Tool.Format.GetBoolByObject(this.ViewState["show"]);
            }

            return b;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //从其它页中直接转出, 不显示, 从本页跳出, 显示.
            if (null == Request.UrlReferrer)
            {
                show = false;
            }

            // Turning view state off here does not stop the earlier show value from being written
            // to ViewState.
            this.Page.EnableViewState = false;

            string Page="";
            if (Raltatix.Tool.Format.GetStringByObject(Request.QueryString["page"]).Length>0)
            {
                Page= Raltatix.Tool.Format.GetStringByObject(Request.QueryString["page"]);
                if (Page.Length > 0)
                {
                    LoadAscx(Page, this.Page);
                }

            }
            else
            {
                PlaceHolder1.Visible = false;
            }
        }
    }

    private void LoadAscx(string PageName, System.Web.UI.Page Page)
    {
        // The export links are set only after the control loads, so a failed load redirects before
        // any link is shown.
        try
        {
            string path = "~/UserControls/" + PageName + ".ascx";

            System.Web.UI.Control c = Page.LoadControl(path);

            PlaceHolder1.Controls.Add(c);

            //generate to word and excel

            string strURL = "ReportOut.aspx?";
            string qureyString = "";
            // Rebuilds the incoming query as key=value pairs joined by &, without URL-encoding:
            // page=Sales and name=Q1 give page=Sales&name=Q1.
            for (int i = 0; i < this.Request.QueryString.Keys.Count; i++)
            {
                qureyString = qureyString + this.Request.QueryString.Keys[i] + "=" + this.Request.QueryString[this.Request.QueryString.Keys[i]];

                if (i != this.Request.QueryString.Keys.Count - 1)
                {
                    qureyString += "&";
                }
            }

            // out goes last, so ReportOut.aspx receives page=Sales&name=Q1&out=excel.
            cmdExcel.NavigateUrl = strURL + qureyString + "&out=excel";
            cmdExcel.Visible = true;

            cmdHtml.NavigateUrl = strURL + qureyString + "&out=html";
            cmdHtml.Visible = true;

            cmdWord.NavigateUrl = strURL + qureyString + "&out=word";
            cmdWord.Visible = true;

            // The print link reuses the same query without an out value.
            cmdPrint.NavigateUrl = string.Format( "Print.aspx?{0}",qureyString);
            cmdPrint.Visible = true;
        }
        catch
        {
            //show error
            Response.Redirect(string.Format("Error.aspx?{0}={1}", "ERROR_MESSAGE", "Question String have error!"),true);
        }
    }
}
