/*
 * Renders a breadcrumb trail from the Navigate array that the host page sets before Page_Load
 * runs. Each item with text becomes a link or a styled font element, joined by " -> " separators
 * into one label. With no items the container div is hidden instead. GetClientID exposes that
 * div's client id to callers.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_UC_Navigate : BasePage
{
    #region Atrribute Definition
    /// <summary>
    /// Backing field for Navigate; it stays null until the host page assigns the array.
    /// </summary>
    private PublicData.Navigate[] strNavigate;
    #endregion
    #region Property Definition
    public PublicData.Navigate[] Navigate
    {
        get { return strNavigate; }
        set { strNavigate = value; }
    }
    #endregion
    #region Protected Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // A null or empty array hides the whole container and leaves the label untouched.
        if (Navigate == null || Navigate.Length <= 0)
        {
            div_navigate.Visible = false;
            return;
        }
        StringBuilder navigateBuilder = new StringBuilder();
        for (int i = 0; i < Navigate.Length; i++)
        {
            string text = Format.GetStringByObject(Navigate[i].text);
            // Items with empty text are skipped and add no separator of their own.
            if (text.Length <= 0)//if empty ,not show
                continue;
            string url = Format.GetStringByObject(Navigate[i].url);
            string target = Format.GetStringByObject(Navigate[i].target);
            string css = Format.GetStringByObject(Navigate[i].css);
            bool isLink = Navigate[i].isLink;
            // An item becomes a link only when isLink is set and a url is given; otherwise its
            // text is shown in a font element with the same css class.
            if (isLink && url.Length > 0)
            {
                navigateBuilder.Append(string.Format("<a href=\"{0}\" target=\"{1}\" class=\"{2}\">{3}</a>", url, target, css, text));
            }
            else
            {
                navigateBuilder.Append(string.Format("<font class=\"{0}\">{1}</font>", css, text));
            }
            // Separators follow the array index, not the items written: for items A, "", C the
            // result is "A -> C".
            if (i != Navigate.Length - 1)
                navigateBuilder.Append(" -> ");
        }
        lbl_navigate.Text = navigateBuilder.ToString();
    }
    #endregion
    #region public function defintion
    /// <summary>
    /// Client id of the container div, for scripts that need to find or toggle the breadcrumb.
    /// </summary>
    public string GetClientID()
    {
        return div_navigate.ClientID;
    }
    #endregion
}
