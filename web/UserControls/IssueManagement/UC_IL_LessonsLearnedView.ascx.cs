/*
 * Shows one lessons-learned entry read-only, by the ID in the query string, with links to its
 * attached documents. The Return button goes back to the referring page when there is one, or
 * closes the window otherwise.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Tool;
using Raltatix.Tool.Validator;
using Raltatix.Web;

public partial class UserControls_IssueManagement_UC_IL_LessonsLearnedView : Raltatix.Web.BasePage
{

    protected Label lblIssueTitle;
    protected Label txtSummary;
    protected Label txtRecommendations;
    protected Label txtNotes;
    protected Label lblIamges;
    protected HtmlInputButton cmdReturn;

    /// <summary>
    /// The record ID is held in ViewState under "ID". It is set from the query string on the first
    /// load only.
    /// </summary>
    public int iID
    {
        get
        {
            return Raltatix.Tool.Format.GetIntByObject(ViewState["ID"]);
        }
        set
        {
            ViewState["ID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The referrer URL is JavaScript-encoded, because it is placed inside a
                // single-quoted script string.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            if (Request.Params["ID"] != null)
            {
                iID = Raltatix.Tool.Format.GetIntByObject(Request.Params["ID"]);
            }
            // Labels are filled only when the lookup returns at least one row. Otherwise they keep
            // their markup defaults.
            if (iID > 0)
            {
                DataView dv = Raltatix.Web.Web_IL_LessonsLearned.GetDataByPK(iID);
                if (dv != null)
                {
                    if (dv.Count > 0)
                    {
                        lblIssueTitle.Text = Format.GetStringByObject(dv[0]["IssueName"]);


                        txtSummary.Text = Format.GetStringByObject(dv[0]["Summary"]);
                        txtRecommendations.Text = Format.GetStringByObject(dv[0]["Recommendations"]);
                        txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                        BindImg(iID);
                    }
                }
            }

        }
    }
    /// <summary>
    /// Each entry pairs a display name at index 0 with a path at index 1. Each becomes a new-tab
    /// link followed by a line break, with the name HTML-encoded and the path attribute-encoded.
    /// </summary>
    private void BindImg(int id)
    {
        string[][] showFileNames = Web_CO_Documentations.GetPathByRelatedIDAndFoldTypeID(id, (int)PublicData.FoldType.LessonsLearned);
        if (showFileNames != null)
        {
            // The label is cleared first, so the links replace any earlier text instead of
            // appending to it.
            lblIamges.Text = "";
            for (int i = 0; showFileNames != null && i < showFileNames.Length; i++)
            {
                if (showFileNames[0].Length >= 0)
                {
                    lblIamges.Text += string.Format("<a href=\"{0}\" target=\"_blank\">{1}</a><br />", HttpUtility.HtmlAttributeEncode(showFileNames[i][1]), HttpUtility.HtmlEncode(showFileNames[i][0].Trim()));
                }
            }
        }
    }

    /// <summary>
    /// Casts the running application object to ASP.global_asax, and throws if it is any other type.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

}
