/*
 * Shows one issue resolution read-only. On first load it reads the ID from the query string,
 * fetches the row by primary key and HTML-encodes each field into labels. It then lists the
 * resolution's attached documents as links.
 */
using System;

using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_IssueManagement_UC_IL_IssueResolutionView : BasePage
{
    /// <summary>
    /// Kept in ViewState; the record is loaded only when this is positive.
    /// </summary>
    public int iID
    {
        get { return Format.GetIntByObject(ViewState["ID"]); }
        set { ViewState["ID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            if (iID > 0)
            {
                // Only the first row of the result is shown.
                System.Data.DataView dvIL_IssueResolution = Web_IL_IssueResolution.GetDataByPK(iID);
                if (dvIL_IssueResolution != null && dvIL_IssueResolution.Count > 0)
                {
                    lblIssueTitle.Text = Server.HtmlEncode(Format.GetStringByObject(dvIL_IssueResolution[0]["IssueName"]));
                    txtSummary.Text = Server.HtmlEncode(Format.GetStringByObject(dvIL_IssueResolution[0]["Summary"]));
                    txtDescription.Text = Server.HtmlEncode(Format.GetStringByObject(dvIL_IssueResolution[0]["Description"]));
                    txtDateResolved.Text = Server.HtmlEncode(Format.GetStringByObject(dvIL_IssueResolution[0]["ResolvedDate"]));
                    txtNotes.Text = Server.HtmlEncode(Format.GetStringByObject(dvIL_IssueResolution[0]["Notes"]));

                    BindImg(iID);

                }
            }
        }
    }

    /// <summary>
    /// Documents are matched by this ID and the IssueResolution fold type. In each entry, index 0
    /// is the link text and index 1 is the URL; both are encoded before being appended as an anchor
    /// and a line break.
    /// </summary>
    private void BindImg(int id)
    {
        string[][] pathInfoOfFoldType = Web_CO_Documentations.GetPathByRelatedIDAndFoldTypeID(id, (int)PublicData.FoldType.IssueResolution);
        if (pathInfoOfFoldType != null)
        {
            // Cleared first so the label holds only this list.
            lblIamges.Text = "";
            for (int i = 0; pathInfoOfFoldType != null && i < pathInfoOfFoldType.Length; i++)
            {
                if (pathInfoOfFoldType[0].Length >= 0)
                {
                    lblIamges.Text += string.Format("<a href=\"{0}\" target=\"_blank\">{1}</a><br />", System.Web.HttpUtility.HtmlAttributeEncode(pathInfoOfFoldType[i][1]), Server.HtmlEncode(pathInfoOfFoldType[i][0].Trim()));
                }
            }
        }
    }
}
