/*
 * Renders a list of chosen users, one div per user with a profile link and, when editable, a
 * Delete link. The users' IDs are kept in the hidUserIDs hidden field as a comma-separated list.
 * Page_Load builds the list once from the IDS property, ReInitDiv rebuilds it from a new list on
 * later requests, and GetSelectedUserIds reads the hidden field back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Text;

using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_Common_SelectMoreUsers : Raltatix.Web.BasePage
{
    #region Common

    /// <summary>
    /// div css
    /// </summary>
    protected string divCss = string.Empty;
    public string GetSelectedUserIds
    {
        get
        {
            string retValue = string.Empty;
            // An empty field or a lone comma means no users. Otherwise the list is wrapped in
            // commas, so "3,7" reads as ",3,7,".
            if (!hidUserIDs.Value.Equals(",") && hidUserIDs.Value.Length > 0)
            {
                retValue = hidUserIDs.Value;
                if (!retValue.StartsWith(","))
                {
                    retValue = "," + retValue;
                }
                if (!retValue.EndsWith(","))
                {
                    retValue += ",";
                }
            }
            return retValue;
        }
    }

    public string IDS { get { return Format.GetStringByObject(ViewState["IDS"]); } set { ViewState["IDS"] = value; } }

    /// <summary>
    /// IsView
    /// </summary>
    public bool IsView { get { return Format.GetBoolByObject(ViewState["IsView"]); } set { ViewState["IsView"] = value; } }

    /// <summary>
    /// Condition
    /// </summary>
    public string Condition { get { return Format.GetStringByObject(ViewState["Condition"]); } set { ViewState["Condition"] = value; } }

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (IDS.Length > 0)
            {
                // IDS is wrapped in commas and written back to ViewState before the lookup,
                // matching the form GetSelectedUserIds returns.
                if (!IDS.StartsWith(","))
                {
                    IDS = "," + IDS;
                }
                if (!IDS.EndsWith(","))
                {
                    IDS = IDS + ",";
                }
                DataView dataView = GetDataViewFromDataSet(GetService.Sys_Users_GetByIDs(IDS));

                if (dataView != null && dataView.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        // In view mode the Delete link is left out. Each div's id is the user ID,
                        // which the DeleteUser and OpenUrl calls also receive, and first and last
                        // names are HTML-encoded.
                        string url = IsView ? "" : string.Format("&nbsp;&nbsp;&nbsp;<a href=\"javascript:void(0);\" onclick='DeleteUser(\"{0}\")'>Delete</a>", dataView[i]["ID"]);
                        sb.Append(string.Format("<div id=\"{0}\" class=\"{1}\"> Username: <u>{2} {3}</u>; &nbsp;<a href=\"javascript:void(0);\" onclick='OpenUrl(\"Content.aspx?page=UC_PersonalProfileView&amp;ID={0}\")'><u>More..</u></a>{4}</div>", dataView[i]["ID"], divCss, HttpUtility.HtmlEncode(Format.GetStringByObject(dataView[i]["FirstName"])), HttpUtility.HtmlEncode(Format.GetStringByObject(dataView[i]["LastName"])), url));
                    }
                    // The hidden field and the div are only set when at least one user is found.
                    hidUserIDs.Value = IDS;
                    divUsers.InnerHtml = sb.ToString();
                }
            }
        }
    }
    public void ReInitDiv(string ids)
    {
        if (ids.Length > 0)
        {
            // The ids are passed on unchanged, without the comma wrapping that Page_Load applies.
            DataView dataView = GetDataViewFromDataSet(GetService.Sys_Users_GetByIDs(ids));

            if (dataView != null && dataView.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < dataView.Count; i++)
                {
                    // This markup always includes the Delete link, whatever IsView holds.
                    sb.Append(string.Format("<div id=\"{0}\" class=\"{1}\"> Username: <u>{2} {3}</u>; &nbsp;<a href=\"javascript:void(0);\" onclick='OpenUrl(\"Content.aspx?page=UC_PersonalProfileView&amp;ID={0}\")'><u>More..</u></a>&nbsp;&nbsp;&nbsp;<a href=\"javascript:void(0);\" onclick='DeleteUser(\"{0}\")'>Delete</a></div>", dataView[i]["ID"], divCss, HttpUtility.HtmlEncode(Format.GetStringByObject(dataView[i]["FirstName"])), HttpUtility.HtmlEncode(Format.GetStringByObject(dataView[i]["LastName"]))));
                }
                hidUserIDs.Value = ids;
                divUsers.InnerHtml = sb.ToString();
            }
            else
            {
                // No matching users, like an empty list, clears both the hidden field and the
                // displayed list.
                hidUserIDs.Value = string.Empty;
                divUsers.InnerHtml = string.Empty;
            }
        }
        else
        {
            hidUserIDs.Value = string.Empty;
            divUsers.InnerHtml = string.Empty;
        }
    }
}
