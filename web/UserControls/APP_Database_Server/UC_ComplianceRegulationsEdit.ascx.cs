/*
 * Edits one row of the CO_Compliance table. On the first request it reads the record ID from the
 * request, keeps it in view state and fills the two text boxes from that row. On Store it rejects
 * a name already used by another row, then updates or inserts. The view-state ID is the state
 * shared by loading and saving, and a value above zero means an existing row.
 */
using System;
using System.Data;
using System.Collections;
using Raltatix.Web;
using Raltatix.Tool;

public class UserControls_APP_Database_Server_UC_ComplianceRegulationsEdit : BasePage
{
    #region Fields
    private bool isDelete = true;
    /// <summary>
    /// Permission is checked against the list page's name, not a name of this editor's own.
    /// </summary>
    private const string currentPagePermissionName = "APP_Database_Server/UC_ComplianceRegulationsList";
    private string tableName = "CO_Compliance";
    #endregion

    #region Controls
    protected System.Web.UI.WebControls.TextBox txtCompliance;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
    protected System.Web.UI.WebControls.TextBox txtDescription;
    protected System.Web.UI.WebControls.Button cmdStore;
    protected System.Web.UI.HtmlControls.HtmlInputButton cmdReturn;
    #endregion

    #region Properties
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// Held in view state rather than a field, so the ID read on the first request is still known
    /// when the Store postback runs.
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
    #endregion

    #region Event Handling
    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The form is filled only on the first request, so typed values that arrive on a postback
        // are not overwritten by the stored row.
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // JavaScriptStringEncode escapes quotes and backslashes so the referrer URL fits
                // inside the single-quoted script string.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // With no ID parameter, iID keeps its view-state value and the form stays blank for a
            // new record.
            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            if (iID > 0)
            {
                DataView dv = this.GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    txtCompliance.Text = Format.GetStringByObject(dv[0]["Compliance"]);
                    txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                }
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            // This is a case-insensitive name match that leaves out the current row. For example,
            // editing ID 7 named 'GDPR' while row 3 holds 'gdpr' finds row 3 and stops the save. A
            // new record has iID 0, so any row with that name counts as a duplicate.
            DataView dv = this.GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(Compliance) = upper('{0}') and (ID <> {1} or ID <= 0)",
                Sql.FilterInsertString(txtCompliance.Text.Trim()), iID)));
            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(Page, "Error: Data Already Exists.");
                return;
            }

            Hashtable ht = new Hashtable();

            ht["Compliance"] = txtCompliance.Text.Trim();
            ht["Description"] = txtDescription.Text.Trim();

            if (iID > 0)
            {

                bool result = GetService.UpdateByText(Sql.GetUpdateSql(tableName, ht, string.Format("ID = {0}", iID)));

                if (result)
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
                // The returned ID replaces iID, so after a successful insert later Store clicks
                // take the update branch. A result of zero or below leaves the next click
                // inserting again.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, ht));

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
    #endregion
}
