/*
 * Creates or edits one lessons-learned record tied to an issue. On the first request it fills the
 * issue name and hidden issue ID from the IssueDetailID query value. When an ID is also given, it
 * loads that record, which overrides both values and reveals the documents link. cmdStore_Click
 * builds a model from the form and updates when iID is set, otherwise it inserts and keeps the new
 * ID so later saves update. Permission is checked against the list page before initialisation.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Model;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_IssueManagement_UC_IL_LessonsLearnedEdit : Raltatix.Web.BasePage
{
    /// <summary>
    /// The list page's name is used, so edit rights follow the list page's permission.
    /// </summary>
    private const string currentPagePermissionName = "IssueManagement/UC_IL_LessonsLearnedList";

    private bool isDelete = true;

    /// <summary>
    /// Kept in view state so a postback knows whether the form holds an existing record.
    /// </summary>
    public int iID
    {
        set { this.ViewState["ID"] = value; }
        get { return Format.GetIntByObject(this.ViewState["ID"]); }
    }

    protected override void OnInit(EventArgs e)
    {
        this.IsPermissionToVisit(currentPagePermissionName, this.cmdStore, ref isDelete);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                this.cmdReturn.Value = "Close";
                this.cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // The hidden field carries the issue ID to the save handler. The issue name is looked
            // up only for display and stays empty if the issue is not found.
            if ((Request.Params["IssueDetailID"] != null))
            {
                this.hidIssueDetailID.Value = Format.GetStringByObject(Request.Params["IssueDetailID"]);

                DataView dataView = Web_IL_IssueDetails.GetDataByPK(Format.GetIntByObject(Request.Params["IssueDetailID"]));
                this.txtIssueName.Text = dataView != null && dataView.Count > 0 ? Format.GetStringByObject(dataView[0]["IssueName"]) : string.Empty;
            }

            if ((Request.Params["ID"] != null))
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }    

            // Runs after the IssueDetailID block, so an existing record's own issue ID and name
            // replace the query-string values.
            if (iID > 0)
            {
                DataView dataView = Web_IL_LessonsLearned.GetDataByPK(iID);
                if (dataView != null && dataView.Count > 0)
                {
                    this.txtIssueName.Text = Format.GetStringByObject(dataView[0]["IssueName"]);
                    this.hidIssueDetailID.Value = Format.GetStringByObject(dataView[0]["IssueDetailID"]);
                    this.txtSummary.Text = Format.GetStringByObject(dataView[0]["Summary"]);
                    this.txtDescription.Text = Format.GetStringByObject(dataView[0]["Description"]);
                    this.txtRecommendations.Text = Format.GetStringByObject(dataView[0]["Recommendations"]);
                    this.txtNotes.Text = Format.GetStringByObject(dataView[0]["Notes"]);

                    // Shown only once a record exists, because the documents page is keyed by this
                    // record's ID as RelatedID together with the LessonsLearned fold type.
                    this.hlDocuments.NavigateUrl = "javascript: void(0);";
                    this.hlDocuments.Attributes.Add("onclick",
                        string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.LessonsLearned, "Manage Lessons Learnt Documentations"));
                    this.hlDocuments.Visible = true;
                }
            }
        }
    }
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is saved when any validator on the page fails.
        if (Page.IsValid)
        {
            IL_LessonsLearnedModel model = new IL_LessonsLearnedModel();
            model.IssueDetailID = Format.GetIntByString(this.hidIssueDetailID.Value);
            model.Summary = this.txtSummary.Text.Trim();
            model.Description = this.txtDescription.Text.Trim();
            model.Recommendations = this.txtRecommendations.Text.Trim();
            model.Notes = this.txtNotes.Text.Trim();
            // Creator, creation time and updater are set to the current user and time on both
            // insert and update.
            model.CreatedBy = this.GetUserID();
            model.CreatedDate = DateTime.Now;
            model.UpdatedBy = model.CreatedBy;

            if (iID > 0)
            {
                model.ID = iID;
                bool upOk = Web_IL_LessonsLearned.Update(model);
                if (upOk)
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
            else
            {
                // The new ID is kept in view state, so pressing Store again updates this record
                // instead of inserting a second one. A result of zero or less counts as failure.
                this.iID = Web_IL_LessonsLearned.Insert(model);
                if (this.iID > 0)
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));

                    // Same documents link as for a loaded record, now that the new ID exists.
                    this.hlDocuments.NavigateUrl = "javascript: void(0);";
                    this.hlDocuments.Attributes.Add("onclick",
                        string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.LessonsLearned, "Manage Lessons Learnt Documentations"));
                    this.hlDocuments.Visible = true;
                }
                else
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
}
