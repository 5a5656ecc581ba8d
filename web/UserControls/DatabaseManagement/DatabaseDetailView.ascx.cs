/*
 * Shows one DB_DatabaseDetail row, joined to its DBMS type, as read-only labels and popup links.
 * All the work happens on the first load: the ID goes from the request into view state, the joined
 * row is read, and each field goes into its label. Flags show as Y or N, and dates use the shared
 * datetime format. Server, contact, application, documentation and parent-database links open
 * through OpenUrl in 800 by 600 windows, and each link carries the ID it needs.
 */
using System;
using System.Web.UI.WebControls;
using Raltatix.Tool;
using System.Data;
using Raltatix.Web;
using System.Web;

public partial class UserControls_DatabaseManagement_DatabaseDetailView : BasePage
{
    private string tableName = "DB_DatabaseDetail";

    public int iID
    {
        set { this.ViewState["ID"] = value; }
        get { return Format.GetIntByObject(this.ViewState["ID"]); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Return goes back to the referrer when there is one, encoded for a JavaScript string
            // literal; otherwise it becomes Close and shuts the window.
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }


            #region 常规检查

            // An absent or empty ID parameter leaves the view-state ID untouched.
            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                this.iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            #endregion

            // The left join still returns a detail row whose DBMSTypeID matches no type, and DBMS
            // and DBVendor then come back empty. det.* is listed first, so the detail columns come
            // before the type columns. The query text is built for any ID but is only run when the
            // ID is above zero.
            string selectSQL = string.Format(@"
select det.*,typ.* 
from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
where det.ID = {0}", iID);

            if (iID > 0)
            {
                DataView dv = this.GetDataViewFromDataSet(this.GetService.SelectByText(selectSQL));
                // When no row comes back, none of the labels or links below are set.
                if (dv != null && dv.Count > 0)
                {
                    lblID.Text = Format.GetStringByObject(dv[0]["ID"]);
                    lblVendor.Text = Format.GetStringByObject(dv[0]["DBVendor"]);
                    lblDBMS.Text = Format.GetStringByObject(dv[0]["DBMS"]);
                    lblInstanceName.Text = Format.GetStringByObject(dv[0]["InstanceName"]);
                    lblDatabaseName.Text = Format.GetStringByObject(dv[0]["DatabaseName"]);
                    // Each hyperlink gets a no-op href, so only its onclick popup acts. The raw
                    // column value goes into the query string, so a null ServerNameID formats as
                    // an empty ServerID.
                    hlServerNameID.NavigateUrl = "javascript: void(0);";
                    hlServerNameID.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID={0}', 800, 600)", dv[0]["ServerNameID"]));
                    hlServerNameID.Text = "View";
                    // Cluster and ArchiveLogMode are read as booleans and shown as Y or N.
                    lblCluster.Text = Format.GetBoolByObject(dv[0]["Cluster"]) ? "Y" : "N";
                    lblInstanceRole.Text = Format.GetStringByObject(dv[0]["InstanceRole"]);
                    lblInstanceSize.Text = Format.GetStringByObject(dv[0]["InstanceSize"]);
                    lblDatabaseRole.Text = Format.GetStringByObject(dv[0]["DatabaseRole"]);
                    lblArchiveLogMode.Text = Format.GetBoolByObject(dv[0]["ArchiveLogMode"]) ? "Y" : "N";
                    lblDatabaseSize.Text = Format.GetStringByObject(dv[0]["DatabaseSize"]);
                    lblDatabaseVersion.Text = Format.GetStringByObject(dv[0]["DatabaseVersion"]);
                    lblDatabaseEdition.Text = Format.GetStringByObject(dv[0]["DatabaseEdition"]);
                    lblPatchLevel.Text = Format.GetStringByObject(dv[0]["PatchLevel"]);
                    // PatchedOn, CommissionedOn and DecommissionedOn all use
                    // PublicData.CommonFormatDatetimeString.
                    lblPatchedOn.Text = Format.GetStringByObject(dv[0]["PatchedOn"], PublicData.CommonFormatDatetimeString);
                    lblDatabaseType.Text = Format.GetStringByObject(dv[0]["DatabaseType"]);
                    lblDatabaseCategory.Text = Format.GetStringByObject(dv[0]["DatabaseCategory"]);
                    lblPriority.Text = Format.GetStringByObject(dv[0]["Priority"]);
                    lblCommissionedOn.Text = Format.GetStringByObject(dv[0]["CommissionedOn"], PublicData.CommonFormatDatetimeString);
                    lblDecommissionedOn.Text = Format.GetStringByObject(dv[0]["DecommissionedOn"], PublicData.CommonFormatDatetimeString);
                    lblDBAGroupName.Text = Format.GetStringByObject(dv[0]["DBAGroupName"]);
                    lblDBAGroupLocation.Text = Format.GetStringByObject(dv[0]["DBAGroupLocation"]);

                    hlITOwnerID.NavigateUrl = "javascript: void(0);";
                    // The four contact links share one contact view page. They differ only in
                    // which ID column they pass: IT owner, primary, secondary or tertiary DBA.
                    hlITOwnerID.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dv[0]["ITOwnerID"]));
                    hlITOwnerID.Text = "View";

                    hlPrimaryDBAID.NavigateUrl = "javascript: void(0);";
                    hlPrimaryDBAID.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dv[0]["PrimaryDBAID"]));
                    hlPrimaryDBAID.Text = "View";

                    hlSecondaryDBAID.NavigateUrl = "javascript: void(0);";
                    hlSecondaryDBAID.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dv[0]["SecondaryDBAID"]));
                    hlSecondaryDBAID.Text = "View";

                    hlTertiaryDBAID.NavigateUrl = "javascript: void(0);";
                    hlTertiaryDBAID.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dv[0]["TertiaryDBAID"]));
                    hlTertiaryDBAID.Text = "View";

                    lblStatus.Text = Format.GetStringByObject(dv[0]["Status"]);
                    lblNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                    hlApplication.NavigateUrl = "javascript: void(0);";
                    // Passes the requested ID rather than a column value, so the applications page
                    // receives this detail row's ID.
                    hlApplication.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailAndApplications&DatabaseDetailID={0}', 800, 600)", iID));
                    hlApplication.Visible = true;

                    #region Documentation
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    // Passes this row's ID with the DatabaseDetail fold type as an int, plus a
                    // fixed title, so the documentation list receives both the related ID and its
                    // fold type.
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.DatabaseDetail, "Manage Database Detail Documentations"));
                    hlDocuments.Visible = true;
                    #endregion

                    hlProductionDatabase.NavigateUrl = "javascript: void(0);";
                    // ParentDatabase reopens this same view with the parent's ID, so the link
                    // steps up to the production database's details.
                    hlProductionDatabase.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={0}', 800, 600)", dv[0]["ParentDatabase"]));
                    hlProductionDatabase.Text = "View";
                    hlProductionDatabase.Visible = true;
                }
            }
        }
    }
}
