using System;

public partial class Top : System.Web.UI.Page
{
    /// <summary>
    /// No load logic runs. The content comes from the Top1 user control.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
