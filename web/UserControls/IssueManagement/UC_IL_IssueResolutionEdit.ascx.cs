/*
 * Edits or creates one resolution record for an issue. On the first load, Page_Load sets up the
 * return button, takes the parent issue from the IssueDetailID query value and, when an ID is
 * given, fills the form from the stored resolution. cmdStore_Click builds a model from the form.
 * It updates when iID is positive; otherwise it inserts and keeps the new ID in iID. Because iID
 * is held in ViewState, a save after a successful insert updates that record rather than adding a
 * second one.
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

public partial class UserControls_IssueManagement_UC_IL_IssueResolutionEdit : BasePage
{
    #region 权限设置

    /// <summary>
    /// Access is checked under the list control's permission name, so this edit form shares the
    /// list's rights.
    /// </summary>
    private const string currentPagePermissionName = "IssueManagement/UC_IL_IssueResolutionList";

    protected override void OnInit(EventArgs e)
    {
        // The check runs before base.OnInit, so it happens ahead of Page_Load and the save
        // handler.
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);
    }

    #endregion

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
    private bool isDelete = true;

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
                // The referrer URL is escaped because it is placed inside a single-quoted script
                // string.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // With no referrer, the button becomes Close and shuts the window.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            #endregion

            #endregion

            #region 数据初始化

            #region 问题主表ID


            // ReadOnly is set as an HTML attribute rather than the ReadOnly property. The browser
            // blocks typing, but the posted text is still loaded on postback.
            txtIssueName.Attributes.Add("ReadOnly", "true");



            // Unlike the follow-up form, any IssueDetailID that is present is taken without a
            // positive check. The hidden field carries it through to the save.
            if (Request.Params["IssueDetailID"] != null)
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
            if (Request.Params["ID"] != null)
            {
                // This query value is read only on the first load; after that, ViewState supplies
                // iID.
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            #endregion


            if (iID > 0) //如果ID大于0,就绑定数据,进行编辑功能的启用
            {
                DataView dv = Web_IL_IssueResolution.GetDataByPK(iID);
                if (dv != null && dv.Count > 0)
                {
                    txtIssueName.Text = Format.GetStringByObject(dv[0]["IssueName"]);
                    // When editing, the issue comes from the stored record and replaces the
                    // query-string value.
                    hidIssueDetailID.Value = Format.GetStringByObject(dv[0]["IssueDetailID"]);
                    txtSummary.Text = Format.GetStringByObject(dv[0]["Summary"]);
                    txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                    dtbDateResolved.Text = Format.GetStringByObject(dv[0]["ResolvedDate"], Web.PublicData.CommonFormatDatetimeString);
                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    // The documents link appears only once an ID exists, because RelatedID ties
                    // the documents to this resolution.
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.IssueResolution, "Manage Issue Resolution Documentations"));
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
            IL_IssueResolutionModel irm = new IL_IssueResolutionModel();
            irm.IssueDetailID = Format.GetIntByString(hidIssueDetailID.Value);
            irm.Summary = txtSummary.Text.Trim();
            irm.Description = txtDescription.Text.Trim();
            irm.ResolvedDate = Format.GetDatebyString(dtbDateResolved.Text.Trim(), Web.PublicData.CommonFormatDatetimeString);
            irm.Notes = txtNotes.Text.Trim();
            irm.CreatedBy = GetUserID();
            irm.CreatedDate = DateTime.Now;
            // The creator and the updater are both set to the current user, and both timestamps
            // use the time of this save.
            irm.UpdatedBy = irm.CreatedBy;
            irm.UpdatedDate = DateTime.Now;

            if (iID > 0)   //修改功能 -- Update
            {
                // Update and insert share one model; the update only adds the ID.
                irm.ID = iID;
                bool result = Web_IL_IssueResolution.Update(irm);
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
                // Insert returns the new ID, which is kept in iID so that later saves update this
                // record. If it returns 0 or less, the form stays in insert mode.
                iID = Web_IL_IssueResolution.Insert(irm);
                if (iID > 0)
                {
                    GenerateClientAlerm(this.Page, Web.ProjectTextFactory.GetValueByTag("save_successfully"));
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.IssueResolution, "Manage Issue Resolution Documentations"));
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
