/*
 * Edit form for one APP_Architecture record. On the first request it reads the record ID from the
 * query string into ViewState, loads that row into the type drop-down and the text boxes, and
 * wires a link that opens the documentation manager for the record. OnInit runs a permission check
 * under the architecture list's name before any loading happens. cmdStore_Click first rejects a
 * type and sub-type pair already held by another row, then builds a model from the form. It
 * updates when iID is positive and adds otherwise; after an add it stores the new ID in iID, so
 * the next save from the same page is an update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Web;
using Raltatix.Model;

public partial class UserControls_APP_Database_Server_Application_UC_APPArchitectureEdit : BasePage
{
    /// <summary>
    /// Permission is checked under the list page's name, so rights on the list govern this edit
    /// form.
    /// </summary>
    private const string currentPagePermissionName = "APP_Database_Server/Application/UC_APPArchitectureList";
    private string tableName = "APP_Architecture";

    /// <summary>
    /// 更新权限
    /// </summary>
    private bool isDelete = false;

    /// <summary>
    /// A value of 0 means a new record. It is kept in ViewState so that a postback save knows which
    /// row to update.
    /// </summary>
    public int iID
    {
        get
        {
            return Raltatix.Tool.Format.GetIntByObject(ViewState["iID"]);
        }
        set
        {
            ViewState["iID"] = value;
        }
    }

    protected override void OnInit(EventArgs e)
    {
        // Runs in OnInit, so the check happens before Page_Load and before any click handler. It
        // receives the store button and may set isDelete through the ref argument.
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The Return button goes back to the referring page. The URL is
                // JavaScript-string-encoded so that quotes in it cannot end the script literal.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // With no referrer, the button's caption changes to Close and it closes the
                // window.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // The ID is read only when present; without it the form stays blank unless iID was
            // already set.
            if (Request.Params["ID"] != null)
            {
                iID = Raltatix.Tool.Format.GetIntByObject(Request.Params["ID"]);
            }

            if (iID > 0)
            {
                DataSet ds = GetService.APP_Architecture_SelectByPK(iID);
                DataView dv = GetDataViewFromDataSet(ds);

                if (dv != null && dv.Count > 0)
                {
                    Raltatix.Tool.Format.InitDropDownList(ddlType, Raltatix.Tool.Format.GetStringByObject(dv[0]["ArchitectureType"]), string.Empty);
                    txtSubType.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["SubType"]);
                    txtDetail.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Detail"]);
                    txtPlatform.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["DevelopmentPlatform"]);
                    txtPlatformVersion.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["PlatformVersion"]);
                    txtSDK.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["SDK"]);
                    txtNotes.Text = Raltatix.Tool.Format.GetStringByObject(dv[0]["Notes"]);

                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    // The documentation link passes this record's ID and the
                    // ApplicationArchitecture fold type, so the documentation list is limited to
                    // this record.
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.ApplicationArchitecture, "Manage Application Architecture Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;
                }
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // The duplicate test is case-insensitive on type and sub-type and skips the row being
        // edited through ID <> iID. For example, editing row 12 as Web/MVC fails only if another
        // row already holds Web/MVC. For a new record, iID is 0, so every saved row is compared.
        DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(ArchitectureType) = upper('{0}') and upper(SubType) = upper('{1}') and (ID <> {2} or ID <= 0)", ddlType.SelectedValue, Raltatix.Tool.Sql.FilterInsertString(txtSubType.Text.Trim()), iID)));
        if (dv != null && dv.Count > 0)
        {
            GenerateClientAlerm(this.Page, "Error: Data Already Exists.", false);
            return;
        }

        if (this.Page.IsValid)
        {
            APP_ArchitectureModel model = new APP_ArchitectureModel();
            model.ID = iID;
            model.ArchitectureType = ddlType.SelectedValue;
            model.SubType = txtSubType.Text.Trim();
            model.Detail = txtDetail.Text.Trim();
            model.DevelopmentPlatform = txtPlatform.Text.Trim();
            model.PlatformVersion = txtPlatformVersion.Text.Trim();
            model.SDK = txtSDK.Text.Trim();
            model.Notes = txtNotes.Text.Trim();

            // Both CreatedBy and UpdatedBy are set to the current user on every save.
            model.CreatedBy = GetUserID();
            model.UpdatedBy = model.CreatedBy;

            if (iID > 0)
            {
                bool b = GetService.APP_Architecture_Update(model);

                if (b)
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("update_successfully"));
                }
                else
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("update_unsuccessfully"));
                }
            }
            else
            {
                // The returned ID replaces iID. If it is 0 or less, the save is reported as failed
                // and a later save tries another add.
                iID = GetService.APP_Architecture_Add(model);

                if (iID > 0)
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("update_successfully"));

                    // The documentation link is shown only once the record has an ID, because the
                    // link needs RelatedID.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.ApplicationArchitecture, "Manage Application Architecture Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;
                }
                else
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("update_unsuccessfully"));
                }
            }
        }
    }
}
