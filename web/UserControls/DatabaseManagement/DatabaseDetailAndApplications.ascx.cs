/*
 * Shows a summary of one database detail and lets the user choose which applications are linked to
 * it. On the first request, Page_Load reads DatabaseDetailID from the query string and loads the
 * linked ApplicationIDs into a comma-wrapped list for SelectMoreApplication1. InitData then
 * renders the summary, or redirects to the error page when the ID is missing or matches no row.
 * cmdStore_Click replaces every link for the detail in one SQL batch, built from the selector's
 * chosen IDs, and redraws the selector when the batch succeeds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UserControls_DatabaseManagement_DatabaseDetailAndApplications : Raltatix.Web.BasePage
{
    /// <summary>
    /// flag stays false unless the ID is positive and the joined query returns a row; either
    /// failure ends in the error redirect.
    /// </summary>
    protected void InitData(int databaseDetailID)
    {
        bool flag = false;
        if (databaseDetailID > 0)
        {
            string sqlSelect = string.Format(@"
select det.*,typ.*, ser.ServerName
from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
where det.ID = {0}", databaseDetailID);

            DataView dv = GetDataViewFromDataSet(GetService.SelectByText(sqlSelect));
            if (dv != null && dv.Count > 0)
            {
                // These column values are HTML-encoded into label HTML; the ID goes into an inline
                // onclick handler.
                lblDatabaseDetail.Text = string.Format("Vendor: <u>{0}</u>; DBMS: <u>{1}</u>; Instance Name: <u>{2}</u>; Database Name: <u>{3}</u>; Server Name: <u>{4}</u>; <a href=\"javascript:void(0)\" onclick=\"OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={5}', 900, 700)\">More...</a>", HttpUtility.HtmlEncode(Convert.ToString(dv[0]["DBVendor"])), HttpUtility.HtmlEncode(Convert.ToString(dv[0]["DBMS"])), HttpUtility.HtmlEncode(Convert.ToString(dv[0]["InstanceName"])), HttpUtility.HtmlEncode(Convert.ToString(dv[0]["DatabaseName"])), HttpUtility.HtmlEncode(Convert.ToString(dv[0]["ServerName"])), dv[0]["ID"]);
                flag = true;
            }
        }
        if (!flag)
        {
            // Passing true ends the response, so nothing after the redirect runs for this request.
            Response.Redirect(string.Format("Error.aspx?{0}={1}", "ERROR_MESSAGE", "Query string have error or there aren't any groups!"), true);
        }
    }


    public int DatabaseDetailID
    {
        get { return Raltatix.Tool.Format.GetIntByObject(ViewState["DatabaseDetailID"]); }
        set
        {
            ViewState["DatabaseDetailID"] = value;
        }
    }

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit("", cmdStore);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            // Only a present parameter is read; otherwise DatabaseDetailID keeps its ViewState
            // value, which is unset on the first request.
            if (Request.Params["DatabaseDetailID"] != null)
            {
                DatabaseDetailID = Raltatix.Tool.Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            SelectMoreApplication1.Condition = "";
            // Reads the application IDs currently linked to this detail, so the selector opens
            // with them already chosen.
            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("ApplicationID", "CO_DatabaseDetailAndApplications", string.Format("DatabaseDetailID = {0}", DatabaseDetailID)));
            if (dv != null && dv.Count > 0)
            {
                string ids = string.Empty;
                for (int i = 0; i < dv.Count; i++)
                {
                    // Each ID is prefixed with a comma, so IDs 3 and 7 give ",3,7"; the checks
                    // below add the trailing comma to make ",3,7,", which puts every ID between
                    // commas.
                    ids = ids + "," + Raltatix.Tool.Format.GetStringByObject(dv[i]["ApplicationID"]);
                }

                if (!ids.StartsWith(","))
                {
                    ids = "," + ids;
                }
                if (!ids.EndsWith(","))
                {
                    ids += ",";
                }
                SelectMoreApplication1.IDS = ids;
            }
            // This runs after the selector is prepared, and it may redirect away when the detail
            // cannot be found.
            InitData(DatabaseDetailID);
        }
    }


    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (IsPostBack)
        {
            // The selected IDs must use the same comma-wrapped form, because the insert matches
            // each APPID with like '%,' + APPID + ',%'; for ",3,7,", IDs 3 and 7 match but 37 does
            // not. The batch first deletes all links for the detail, then inserts only IDs that
            // exist in APP_Applications. A null list removes every link, and single quotes are
            // doubled so the list stays inside its SQL literal.
            string ids = SelectMoreApplication1.GetSelectedApplicationIds;
            string sqlUpdate = string.Format(@"
delete from CO_DatabaseDetailAndApplications where DatabaseDetailID = {0}
insert into CO_DatabaseDetailAndApplications(DatabaseDetailID, ApplicationID)
select {0}, APPID from APP_Applications where '{1}' like '%,' + CONVERT(nvarchar(10), APPID) + ',%'", DatabaseDetailID, (ids ?? string.Empty).Replace("'", "''"));
            bool result = GetService.UpdateByText(sqlUpdate);
            if (result)
            {
                // The selector is redrawn with the saved IDs only when the batch reports success.
                SelectMoreApplication1.ReInitDiv(ids);
                GenerateClientAlerm(Page, Raltatix.Web.ProjectTextFactory.GetValueByTag("save_successfully"));
            }
            else
            {
                GenerateClientAlerm(Page, Raltatix.Web.ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
            }
        }
    }
}
