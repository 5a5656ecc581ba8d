namespace Raltatix.Tool
{
    using System.Web.UI.WebControls;

    /// <summary>
    /// A text box that holds a date, typed in the site's date layout.
    /// </summary>
    public class DateTextBox : TextBox
    {
    }
}
