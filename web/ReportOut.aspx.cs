/*
 * Renders a report user control as a download. The first load adds the control named by page to
 * PlaceHolder1. Then, depending on whether out is excel, html or word, it sets a content type and
 * an attachment header so the browser saves the rendered page as a file. Any other out value
 * leaves an ordinary page response. A control that fails to load redirects to Error.aspx.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using System;

public partial class ReportOut : System.Web.UI.Page
{
    protected bool flag;
    protected void Page_Load(object sender, EventArgs e)
    {      
        if (!IsPostBack)
        {
            // View state is turned off so the saved file carries no hidden view state data.
            this.Page.EnableViewState = false;
            PlaceHolder1.EnableViewState = false;

            if (Raltatix.Tool.Format.GetStringByObject(Request.QueryString["page"]).Length > 0)
            {
                string PageName = Raltatix.Tool.Format.GetStringByObject(Request.QueryString["page"]);
                LoadAscx(PageName, this.Page);
            }
            // name is read through Request.Params, so it can come from the query string or the
            // form.
            string fileName = Raltatix.Tool.Format.GetStringByObject(Request.Params["name"]);
            string result;
            if (Raltatix.Tool.Format.GetStringByObject(Request.QueryString["out"]) == "excel")
            {
                // With name=Sales, the file is Report_Sales_ followed by a 14-digit local
                // timestamp and .xls; an empty name gives Report__ and the timestamp.
                result = "Report_" + fileName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                Response.ContentType = "application/vnd.ms-excel;charset=UTF-8";
                Response.AddHeader("Content-Disposition", "attachment;filename=" + result);
                // The return only stops the later out checks; the page still renders its controls
                // into the attachment body.
                return;
            }
            if (Raltatix.Tool.Format.GetStringByObject(Request.QueryString["out"]) == "html")
            {
                result = "Report_" + fileName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".htm";
                Response.ContentType = "text/html;";
                Response.AddHeader("Content-Disposition", "attachment;filename=" + result);
                return;
            }
            if (Raltatix.Tool.Format.GetStringByObject(Request.QueryString["out"]) == "word")
            {
                result = "Report_" + fileName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".doc";
                Response.ContentType = "application/msword;";
                Response.AddHeader("Content-Disposition", "attachment;filename=" + result);
            }
        }
    }
    private object forLock=new object();

    /// <summary>
    /// An empty override lets loaded controls render without a server form.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {
    }

    private void LoadAscx(string PageName, System.Web.UI.Page Page)
    {
        // Any load failure redirects to Error.aspx with a fixed message, and ending the response
        // stops further processing.
        try
        {
            string path = "~/UserControls/" + PageName + ".ascx";

            System.Web.UI.Control c = Page.LoadControl(path);

            PlaceHolder1.Controls.Add(c);

        }
        catch
        {
            //show error
            Response.Redirect(string.Format("Error.aspx?{0}={1}", "ERROR_MESSAGE", "Question String have error!"),true);
        }
    }


}
