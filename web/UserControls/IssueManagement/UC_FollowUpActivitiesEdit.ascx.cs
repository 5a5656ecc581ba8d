/*
 * Edits or creates one follow-up activity that belongs to an issue. On the first load, Page_Load
 * sets up the return button, fills both contact dropdowns, takes the parent issue from the
 * IssueDetailID query value and, when an ID is given, loads that activity into the form.
 * cmdStore_Click rejects a title that another activity already uses, builds a model from the form,
 * and updates or inserts depending on iID. iID is kept in ViewState, so it carries the record from
 * the load to the save across postbacks. After a successful insert it holds the new ID, so later
 * saves become updates.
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
using Raltatix.Model;
using Raltatix.Web;
using Web = Raltatix.Web;

public partial class UserControls_IssueManagement_UC_FollowUpActivitiesEdit : BasePage
{
    #region 权限设置

    /// <summary>
    /// Access is checked under the list control's permission name, so this edit form shares the
    /// list's rights.
    /// </summary>
    private const string currentPagePermissionName = "IssueManagement/UC_FollowUpActivitiesList";

    /// <summary>
    /// The check runs before base.OnInit, during initialization and ahead of Page_Load and any
    /// click handler. It is given the save button and isDelete by reference.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);
    }

    #endregion

    #region 参数

    /// <summary>
    /// The control is rebuilt on each request, so a plain field would be 0 again on postback and
    /// every save would insert; ViewState keeps the ID across postbacks.
    /// </summary>
    public int iID
    {
        get
        {
            return Format.GetIntByObject(ViewState["ID"]);
        }
        set
        {
            ViewState["ID"] = value;
        }
    }
    private bool isDelete = true;
    /// <summary>
    /// This is the table that the duplicate-title check in cmdStore_Click searches.
    /// </summary>
    private string tableName = "IL_FollowUpActivities";

    #endregion

    #region 页面加载事件

    protected void Page_Load(object sender, EventArgs e)
    {
        // The form is filled only on the first request. On a postback this would overwrite the
        // user's input with stored values before the click handler reads it.
        if (!IsPostBack)
        {
            #region 权限

            #region 返回页面
            if (null != Request.UrlReferrer)
            {
                // The referrer URL sits inside a single-quoted script literal, so
                // JavaScriptStringEncode escapes any quotes or backslashes that would end the
                // string early.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // With no referrer, for example when the page is opened as a popup, the button
                // becomes Close and shuts the window.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            #endregion

            #endregion

            // ReadOnly is set as an HTML attribute, not as the TextBox ReadOnly property. The
            // browser blocks typing, but the posted text is still loaded on postback, and
            // cmdStore_Click reads txtNotifyTo for NotifyTo.
            txtIssueName.Attributes.Add("ReadOnly", "true");
            txtNotifyTo.Attributes.Add("ReadOnly", "true");

            #region 绑定下拉列表

            Web_CL_ContactList.BindDropDownList(ddlAssignedTo);
            // The "--" item is inserted after binding so that it stays first. Its value "0" is
            // what the save stores as AssignedToID when no contact is picked.
            ddlAssignedTo.Items.Insert(0, new ListItem("--", "0"));

            Web_CL_ContactList.BindDropDownList(ddlCompletedBy);
            ddlCompletedBy.Items.Insert(0, new ListItem("--", "0"));

            #endregion

            #region 数据初始化

            #region 问题主表ID
            // Only a positive issue ID is taken. It is kept in the hidden field so the save can
            // attach the activity to that issue.
            if (Request.Params["IssueDetailID"] != null && Format.GetIntByObject(Request.Params["IssueDetailID"]) > 0)
            {
                hidIssueDetailID.Value = Format.GetStringByObject(Request.Params["IssueDetailID"]);
                DataView dv = Web_IL_IssueDetails.GetDataByPK(Format.GetIntByObject(Request.Params["IssueDetailID"]));
                txtIssueName.Text = dv == null || dv.Count <= 0 ? string.Empty : Format.GetStringByObject(dv[0]["IssueName"]);
            }
            #endregion

            #region 附件

            #endregion

            #region 编辑

            #region ID
            // This query value is read only on the first load; after that, ViewState supplies iID.
            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            #endregion


            if (iID > 0) //如果ID大于0,就绑定数据,进行编辑功能的启用
            {
                DataView dv = Format.GetFromDataSet(GetService.IL_FollowUpActivities_GetByPK(iID));
                if (dv != null && dv.Count > 0)
                {

                    txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                    txtActivityTitle.Text = Format.GetStringByObject(dv[0]["ActivityTitle"]);
                    dtbPlannedEndDate.Text = Format.GetStringByObject(dv[0]["PlannedEndDate"], Web.PublicData.CommonFormatDatetimeString);
                    dtbPlannedStartDate.Text = Format.GetStringByObject(dv[0]["PlannedStartDate"], Web.PublicData.CommonFormatDatetimeString);
                    dtbActualEndDate.Text = Format.GetStringByObject(dv[0]["ActualEndDate"], Web.PublicData.CommonFormatDatetimeString);
                    dtbActualStartDate.Text = Format.GetStringByObject(dv[0]["ActualStartDate"], Web.PublicData.CommonFormatDatetimeString);
                    dtbAlertDate.Text = Format.GetStringByObject(dv[0]["AlertDate"], Web.PublicData.CommonFormatDatetimeString);
                    txtNotifyTo.Text = Format.GetStringByObject(dv[0]["NotifyTo"]);
                    txtAlertMessage.Text = Format.GetStringByObject(dv[0]["AlertMessage"]);
                    tbNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);

                    Format.InitDropDownList(ddlAssignedTo, string.Empty, Format.GetStringByObject(dv[0]["AssignedToID"]));
                    // True selects the first item and false the second. The save reads true only
                    // when the selected value is "1", so the item order and values in the markup
                    // must match this mapping.
                    ddlAlert.SelectedIndex = Format.GetBoolByObject(dv[0]["Alert"]) ? 0 : 1;
                    Format.InitDropDownList(ddlRecurrence, string.Empty, Format.GetStringByObject(dv[0]["Recurrence"]));
                    Format.InitDropDownList(ddlActivityStatus, string.Empty, Format.GetStringByObject(dv[0]["ActivityStatus"]));
                    Format.InitDropDownList(ddlCompletedBy, string.Empty, Format.GetStringByObject(dv[0]["CompletedByID"]));
                    Format.InitDropDownList(ddlPriority, string.Empty, Format.GetStringByObject(dv[0]["Priority"]));
                    txtIssueName.Text = Format.GetStringByObject(dv[0]["IssueName"]);
                    // When editing, the record's own issue replaces any IssueDetailID taken from
                    // the query string above.
                    hidIssueDetailID.Value = Format.GetStringByObject(dv[0]["IssueDetailID"]);

                    // The documents link appears only once the activity has an ID, because
                    // RelatedID ties the documents to this activity.
                    hlDocuments.NavigateUrl = "javascript: void(0);";

                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.IssueFollowUpActivities, "Manage Issue Follow Up Activities Documentations"));
                    hlDocuments.Visible = true;
                }
            }
            #endregion
            #endregion
        }
    }
    #endregion

    #region 编辑与添加
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            // The title match ignores case and excludes the record being edited. For example,
            // editing ID 7 titled "Call vendor" finds only other rows with that title. On insert,
            // iID is 0, so "ID <> 0 or ID <= 0" covers every row.
            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(ActivityTitle) = upper('{0}') and (ID <> {1} or ID <= 0)", Sql.FilterInsertString(txtActivityTitle.Text.Trim()), iID)));
            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(this.Page, "Error: Data Already Exists.", false);
                return;
            }

            IL_FollowUpActivitiesModel fuam = new IL_FollowUpActivitiesModel();
            fuam.ActivityStatus = ddlActivityStatus.SelectedValue;
            fuam.ActivityTitle = txtActivityTitle.Text.Trim();
            fuam.Alert = ddlAlert.SelectedValue.Equals("1");
            fuam.AlertDate = Format.GetDatebyString(dtbAlertDate.Text.Trim(), Web.PublicData.CommonFormatDatetimeString);
            fuam.AlertMessage = txtAlertMessage.Text.Trim();
            fuam.AssignedBy = GetUserID();
            fuam.AssignedToID = Format.GetIntByString(ddlAssignedTo.SelectedValue);
            fuam.CompletedByID = Format.GetIntByString(ddlCompletedBy.SelectedValue);
            fuam.CreatedBy = GetUserID();
            fuam.CreatedDate = DateTime.Now;
            fuam.Description = txtDescription.Text.Trim();
            fuam.ActualEndDate = Format.GetDatebyString(dtbActualEndDate.Text.Trim(), Web.PublicData.CommonFormatDatetimeString);
            fuam.IssueDetailID = Format.GetIntByString(hidIssueDetailID.Value);
            fuam.Notes = tbNotes.Text.Trim();
            fuam.NotifyTo = txtNotifyTo.Text.Trim();
            fuam.Priority = ddlPriority.SelectedValue;
            fuam.Recurrence = ddlRecurrence.SelectedValue;
            fuam.PlannedEndDate = Format.GetDatebyString(dtbPlannedEndDate.Text.Trim(), Web.PublicData.CommonFormatDatetimeString);
            fuam.PlannedStartDate = Format.GetDatebyString(dtbPlannedStartDate.Text.Trim(), Web.PublicData.CommonFormatDatetimeString);
            fuam.ActualStartDate = Format.GetDatebyString(dtbActualStartDate.Text.Trim(), Web.PublicData.CommonFormatDatetimeString);
            fuam.UpdatedBy = GetUserID();
            fuam.UpdatedDate = DateTime.Now;

            // Insert and update use the same model; the update only adds the ID.
            if (iID > 0)   //修改功能 -- Update
            {
                fuam.ID = iID;
                bool result = GetService.IL_FollowUpActivities_Update(fuam);
                if (result)
                {
                    GenerateClientAlerm(this.Page, Web.ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(this.Page, Web.ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
            else   //添加功能 -- Insert
            {
                // Insert returns the new ID, which is stored in iID so that a second click on save
                // updates this record instead of adding another. If it returns 0 or less, iID
                // stays non-positive and the next save inserts again.
                iID = GetService.IL_FollowUpActivities_Insert(fuam);
                if (iID > 0)
                {
                    GenerateClientAlerm(this.Page, Web.ProjectTextFactory.GetValueByTag("save_successfully"));
                    // This is the same documents link as on load, and it becomes available now
                    // that the new record has an ID.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.IssueFollowUpActivities, "Manage Issue Follow Up Activities Documentations"));
                    hlDocuments.Visible = true;
                }
                else
                {
                    GenerateClientAlerm(this.Page, Web.ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
    #endregion
}
