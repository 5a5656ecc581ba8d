/*
 * Shows one follow-up activity as read-only text. On the first load it reads the ID from the query
 * string, fills labels from the stored activity and lists its attached documents as links. iID is
 * kept in ViewState so it survives postbacks. BindImg looks up documents under the same folder
 * type that the edit control's documents link uses.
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

public partial class UserControls_IssueManagement_UC_FollowUpActivitiesView : BasePage
{
    #region 参数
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
    #endregion

    #region 页面加载事件
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region 权限

            #region 返回页面
            if (null != Request.UrlReferrer)
            {
                // The referrer URL is placed inside a single-quoted script string, so it is
                // escaped to keep quotes or backslashes from ending that string.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // With no referrer, the button turns into Close and shuts the window.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            #endregion

            #endregion

            #region 数据初始化
            #region ID
            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            #endregion

            // A missing, zero or unknown ID leaves every label empty and lists no documents.
            if (iID > 0) //如果ID大于0,就绑定数据
            {
                DataView dv = Format.GetFromDataSet(GetService.IL_FollowUpActivities_GetByPK(iID));
                if (dv != null && dv.Count > 0)
                {
                    lblActivityID.Text = Format.GetStringByObject(dv[0]["ID"]);
                    lblActivityStatus.Text = Format.GetStringByObject(dv[0]["ActivityStatus"]);
                    lblActivityTitle.Text = Format.GetStringByObject(dv[0]["ActivityTitle"]);
                    lblAlert.Text = Format.GetStringByObject(dv[0]["Alert"]);
                    lblAlertDate.Text = Format.GetStringByObject(dv[0]["AlertDate"], Web.PublicData.CommonFormatDatetimeString);
                    lblAlertMessage.Text = Format.GetStringByObject(dv[0]["AlertMessage"]);
                    // People are shown by the user-name columns of the lookup result, not by the
                    // ID columns the edit form uses.
                    lblAssignedBy.Text = Format.GetStringByObject(dv[0]["AssignedByUserName"]);
                    lblAssignedTo.Text = Format.GetStringByObject(dv[0]["AssignedUserName"]);
                    lblCompletedBy.Text = Format.GetStringByObject(dv[0]["CompletedUserName"]);
                    lblDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                    lblActualEndDate.Text = Format.GetStringByObject(dv[0]["ActualEndDate"], Web.PublicData.CommonFormatDatetimeString);
                    lblIssueTitle.Text = Format.GetStringByObject(dv[0]["IssueName"]);
                    lblNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                    lblNotifyTo.Text = Format.GetStringByObject(dv[0]["NotifyTo"]);
                    lblPriority.Text = Format.GetStringByObject(dv[0]["Priority"]);
                    lblRecurrence.Text = Format.GetStringByObject(dv[0]["Recurrence"]);
                    lblActualStartDate.Text = Format.GetStringByObject(dv[0]["ActualStartDate"], Web.PublicData.CommonFormatDatetimeString);
                    lblPlannedEndDate.Text = Format.GetStringByObject(dv[0]["PlannedEndDate"], Web.PublicData.CommonFormatDatetimeString);
                    lblPlannedStartDate.Text = Format.GetStringByObject(dv[0]["PlannedStartDate"], Web.PublicData.CommonFormatDatetimeString);

                    // Documents are listed only when the activity record was found.
                    BindImg(iID);
                }
            }
            #endregion
        }
    }
    #endregion

    /// <summary>
    /// Each inner array holds a display name at index 0 and a link target at index 1. Both are
    /// HTML-encoded because the label's text is rendered as raw markup.
    /// </summary>
    private void BindImg(int id)
    {
        string[][] img = Raltatix.Web.Web_CO_Documentations.GetPathByRelatedIDAndFoldTypeID(id, (int)PublicData.FoldType.IssueFollowUpActivities);

        //为图像控件赋值
        if (img != null)
        {
            // The label is cleared first because its text is built by appending one link per
            // document.
            lblIamges.Text = "";
            for (int i = 0; i < img.Length; i++)
            {
                if (img[0].Length >= 0)
                {
                    // For example, the entry {"Report.pdf ", "/docs/r.pdf"} becomes a link to
                    // /docs/r.pdf with the text "Report.pdf", opening in a new tab and followed by
                    // a line break.
                    lblIamges.Text += string.Format("<a href=\"{0}\" target=\"_blank\">{1}</a><br />", HttpUtility.HtmlAttributeEncode(img[i][1]), HttpUtility.HtmlEncode(img[i][0].Trim()));
                }
            }
        }
    }
}
