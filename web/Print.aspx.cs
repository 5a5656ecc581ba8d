/*
 * Print view that, on first load with view state off, adds the user control named by the page
 * query value to PlaceHolder1.
 */
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System;

public partial class MyPrint : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            this.Page.EnableViewState = false;
            if (Raltatix.Tool.Format.GetStringByObject(Request.QueryString["page"]).Length>0)
            {
                string PageName=Raltatix.Tool.Format.GetStringByObject(Request.QueryString["page"]);
                LoadAscx(PageName, this.Page);
            }
        }
    }

    /// <summary>
    /// An empty override skips the check that server controls sit inside a server form, so loaded
    /// controls can render without one.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {
    }

    private void LoadAscx(string PageName, System.Web.UI.Page Page)
    {
        // A missing or failing control hides the placeholder instead of raising an error.
        try
        {
            string path = "~/UserControls/" + PageName + ".ascx";

            System.Web.UI.Control c= Page.LoadControl(path);

            PlaceHolder1.Controls.Add(c);
        }
        catch
        {
            PlaceHolder1.Visible = false;
        }
    }
}
