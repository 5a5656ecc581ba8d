/*
 * Edits one DB_DBMSType row whose ID is held in view state across postbacks. The first load takes
 * the ID from the request and fills the three boxes. Store rejects a duplicate name, then updates
 * when the ID is above zero, or inserts and keeps the returned value as the ID. New resets the
 * form for an insert.
 */
using System;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections;
using Raltatix.Tool;
using Raltatix.Web;
using System.Web.UI;
using System.Web;

public partial class UserControls_DatabaseManagement_DBMSEdit : BasePage
{
    private string tableName = "DB_DBMSType";

    public int iID
    {
        set { this.ViewState["ID"] = value; }
        get { return Format.GetIntByObject(this.ViewState["ID"]); }
    }
    private const string currentPagePermissionName = "DatabaseManagement/DBMSList";

    private bool isDelete = true;

    #region Page_Init
    protected override void OnInit(EventArgs e)
    {
        // Checks permission for the list page before base initialisation, handing over the Store
        // button and isDelete by reference.
        base.IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);

        base.OnInit(e);
    }
    #endregion
    #region Page_Load
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // With a referrer, Return goes back to it, with the URL encoded for a JavaScript
            // string literal; otherwise the button becomes Close and shuts the window.
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            #region
            // An absent or empty ID parameter leaves the view-state ID unchanged.
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                this.iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (this.iID > 0)
            {
                DataView dv = this.GetDataViewFromDataSet(this.GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", this.iID)));
                if (dv != null && dv.Count > 0)
                {
                    this.txtDBMS.Text = Format.GetStringByObject(dv[0]["DBMS"]);
                    this.txtDBVendor.Text = Format.GetStringByObject(dv[0]["DBVendor"]);
                    this.txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                }
            }
            #endregion
        }
    }
    #endregion
    #region Button事件
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            // Any returned row means a clash, so only a constant is selected; names are trimmed
            // and compared upper-cased. Editing ID 5 skips row 5 itself, while ID 0 makes the
            // condition true for every row, so all rows are checked.
            DataView dv = this.GetDataViewFromDataSet(this.GetService.SelectByParameters("1", tableName, string.Format("upper(DBMS) = upper('{0}') and (ID <> {1} or ID <= 0)", Sql.FilterInsertString(txtDBMS.Text.Trim()), iID)));
            if (dv != null && dv.Count > 0)
            {
                this.GenerateClientAlerm(this.Page, "Error: Data Already Exists.", false);

                return;
            }

            Hashtable ht = new Hashtable();
            ht["DBMS"] = txtDBMS.Text.Trim();
            ht["DBVendor"] = txtDBVendor.Text.Trim();
            ht["Notes"] = txtNotes.Text.Trim();

            if (this.iID > 0)
            {
                bool success = this.GetService.UpdateByText(Sql.GetUpdateSql(tableName, ht, string.Format("ID = {0}", this.iID)));
                if (success)
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                else
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
            else
            {
                // A returned value above zero counts as success and becomes the ID, so a second
                // Store updates that row rather than inserting it again.
                this.iID = this.GetService.InsertByText(Sql.GetInsertSql(tableName, ht));
                if (this.iID > 0)
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                else
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
        }
    }
    #endregion

    protected void cmdNew_Click(object sender, EventArgs e)
    {
        txtDBMS.Text = string.Empty;
        txtDBVendor.Text = string.Empty;
        txtNotes.Text = string.Empty;
        // Zeroing the ID sends the next Store down the insert branch.
        iID = 0;
    }
}
