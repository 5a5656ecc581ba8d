/*
 * Declares the default page with a load handler that does nothing.
 */
using System.Web.UI;
using System;

public partial class _Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
