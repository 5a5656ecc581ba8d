/*
 * Declares the login page with a load handler that does nothing.
 */
using System;

public partial class MyLogin : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
