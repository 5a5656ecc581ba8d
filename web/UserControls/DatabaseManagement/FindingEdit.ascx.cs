/*
 * Edits a finding attached to a compliance item. On the first request it takes ComplianceID and
 * the record ID from the query string. When the ID is positive it loads the stored texts and
 * resolution status, replacing ComplianceID with the record's own value. Both IDs sit in
 * ViewState, and cmdStore_Click updates the row for a positive ID or inserts one and keeps the
 * returned ID. A negative ComplianceID sends the user to the error page, both on load and on
 * store.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Raltatix.Bll;
using Raltatix.Tool;
using Raltatix.Web;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Model;

public class UserControls_DatabaseManagement_FindingEdit : BasePage
{
    #region Attribute Define
    private string tableName = "FZ_Finding";
    private const string currentPagePermissionName = "";
    #endregion

    protected TextBox txtFindings;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtRecommendations;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox txtResolution;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected DropDownList ddlResolutionStatus;
    protected Button cmdStore;
    protected HtmlInputButton cmdReturn;

    #region View State
    /// <summary>
    /// Record ID; a value above zero means the store button updates that row instead of inserting a
    /// new one.
    /// </summary>
    public int iID
    {
        get { return Format.GetIntByObject(ViewState["ID"]); }
        set { ViewState["ID"] = value; }
    }
    /// <summary>
    /// The compliance item this finding belongs to; it is saved as the finding's ComplianceID
    /// column.
    /// </summary>
    public int ComplianceID
    {
        get { return Format.GetIntByObject(ViewState["ComplianceID"]); }
        set { ViewState["ComplianceID"] = value; }
    }
    #endregion

    #region Is Permission
    private bool isDelete = true;
    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);
    }
    #endregion


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region Init return

            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            #endregion
            if (Request.Params["ComplianceID"] != null && Request.Params["ComplianceID"] != "")
            {
                ComplianceID = Format.GetIntByObject(Request.Params["ComplianceID"]);
            }
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (iID > 0)
            {
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {

                    // Loading a record overrides the query-string ComplianceID with the one stored
                    // on the record.
                    ComplianceID = Format.GetIntByObject(dv[0]["ComplianceID"]);
                    // Hands the stored resolution status to Format.InitDropDownList for the status
                    // drop-down.
                    Format.InitDropDownList(ddlResolutionStatus, "", Format.GetStringByObject(dv[0]["ResolutionStatus"]));
                    txtFindings.Text = Format.GetStringByObject(dv[0]["Findings"]);
                    txtRecommendations.Text = Format.GetStringByObject(dv[0]["Recommendations"]);
                    txtResolution.Text = Format.GetStringByObject(dv[0]["Resolution"]);
                }
            }
            // Only a negative value leads to the error page, and Response.End stops the rest of
            // the request after the redirect.
            if (ComplianceID < 0)
            {
                Response.Redirect(string.Format("~/Error.aspx?{0}={1}", "ERROR_MESSAGE", "The query have error."));
                Response.End();
            }
        }
    }
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            // Checked again on store because ComplianceID is read back from ViewState at this
            // point.
            if (ComplianceID < 0)
            {
                Response.Redirect(string.Format("~/Error.aspx?{0}={1}", "ERROR_MESSAGE", "The query have error."));
                Response.End();
            }
            Hashtable CSInfo = new Hashtable();
            #region CSInfo Parmeters
            CSInfo["ComplianceID"] = ComplianceID;
            CSInfo["Findings"] = txtFindings.Text.Trim();
            CSInfo["Recommendations"] = txtRecommendations.Text.Trim();
            CSInfo["Resolution"] = txtResolution.Text.Trim();
            // DropDownList.Text returns the selected value, so the stored status is the value of
            // the chosen item.
            CSInfo["ResolutionStatus"] = ddlResolutionStatus.Text.Trim();
            #endregion
            if (iID > 0)
            {
                bool isSave = GetService.UpdateByText(Sql.GetUpdateSql(tableName, CSInfo, string.Format("ID = {0}", iID))); ;
                if (isSave)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
            else
            {
                // The insert result becomes iID, so a later store on this page updates the new row
                // rather than adding another.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, CSInfo));
                if (iID > 0)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
}
