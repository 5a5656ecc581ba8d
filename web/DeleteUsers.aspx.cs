/*
 * Declares the user deletion page with a load handler that does nothing.
 */
using System;

public partial class DeleteUsers : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
