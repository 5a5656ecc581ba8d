/*
 * Declares the bottom page with a load handler that does nothing.
 */
using System;

public partial class bottom : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
