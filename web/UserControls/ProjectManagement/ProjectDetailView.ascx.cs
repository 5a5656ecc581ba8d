/*
 * Shows one project read-only. The ID from the query string is kept in view state, and a single
 * joined query loads the project with its database, DBMS, servers, product and owner name. Labels,
 * text boxes and pop-up links are then filled from that row, and when the row exists BindImg lists
 * the project's attached documents as links.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Raltatix.Web;

using Raltatix.Tool;

public partial class UserControls_ProjectManagement_ProjectDetailView : BasePage
{
    /// <summary>
    /// Project being shown, kept in view state across postbacks; only a positive value triggers
    /// loading.
    /// </summary>
    public Int32 iID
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

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The return button goes back to the referring URL; with no referrer it becomes a
            // Close button that closes the window.
            if(Request.UrlReferrer != null)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            if (iID > 0)
            {
                // ProjectOwner is the owner's first and last name joined with a space.
                // DBServerName is the server hosting the database, while ServerName is the
                // project's own server.
                String sqlCommand = String.Format(@"
select pro.*, det.InstanceName, det.DatabaseName, typ.DBVendor,typ.DBMS,ser.ServerName DBServerName, app_pro.ProductName,[server].ServerName,
suser.FirstName + ' ' + suser.LastName ProjectOwner
from CO_ProjectDetail pro left join DB_DatabaseDetail det on pro.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join OS_Server [server] on [server].ServerID = pro.ServerID
left join APP_Applications app on app.APPID = pro.ApplicationID
left join CO_Products app_pro on app.ProductID = app_pro.ProductID
left join Sys_Users suser on suser.ID = pro.ProjectOwnerID
where pro.ID = {0}", iID);
                
                DataView dv = GetDataViewFromDataSet(GetService.SelectByText(sqlCommand));

                // When no row matches, every field is left at its markup default and no documents
                // are listed.
                if (dv != null && dv.Count > 0)
                {
                    lblID.Text = iID.ToString();
                    lblSystemType.Text = Format.GetStringByObject(dv[0]["SystemType"]);

                    hlDatabaseDetail.NavigateUrl = "javascript: void(0);";
                    hlDatabaseDetail.Attributes.Add("onclick", 
                        String.Format("OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={0}', 800, 600)", dv[0]["DatabaseDetailID"]));
                    hlDatabaseDetail.Text = Format.GetStringByObject(dv[0]["DatabaseDetailID"]);
                    
                    // The DBMS box shows vendor and product joined by " -> ".
                    txtDBMS.Text = Format.GetStringByObject(dv[0]["DBVendor"]) + " -> " + Format.GetStringByObject(dv[0]["DBMS"]);
                    txtInstanceName.Text = Format.GetStringByObject(dv[0]["InstanceName"]);
                    txtDatabaseName.Text = Format.GetStringByObject(dv[0]["DatabaseName"]);
                    txtServerName.Text = Format.GetStringByObject(dv[0]["DBServerName"]);

                    hlApplication.NavigateUrl = "javascript: void(0);";
                    hlApplication.Attributes.Add("onclick",
                        String.Format("OpenUrl('Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationView&ID={0}', 800, 600)", dv[0]["ApplicationID"]));
                    // The application link's text is the product name, while its target uses
                    // ApplicationID.
                    hlApplication.Text = Format.GetStringByObject(dv[0]["ProductName"]);

                    hlServer.NavigateUrl = "javascript: void(0);";
                    hlServer.Attributes.Add("onclick",
                        String.Format("OpenUrl('Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID={0}', 800, 600)", dv[0]["ServerID"]));
                    hlServer.Text = Format.GetStringByObject(dv[0]["ServerName"]);
                    
                    txtProjectName.Text = Format.GetStringByObject(dv[0]["ProjectName"]);
                    txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                    lblCategory.Text = Format.GetStringByObject(dv[0]["Category"]);
                    lblPriority.Text = Format.GetStringByObject(dv[0]["Priority"]);
                    lblProjectOwnerID.Text = Format.GetStringByObject(dv[0]["ProjectOwner"]);
                    lblStatus.Text = Format.GetStringByObject(dv[0]["Status"]);
                    lblActualFinishDate.Text = Format.GetStringByObject(dv[0]["ActualFinishDate"], PublicData.CommonFormatDatetimeString);
                    lblActualStartDate.Text = Format.GetStringByObject(dv[0]["ActualStartDate"], PublicData.CommonFormatDatetimeString);
                    lblPlannedFinishDate.Text = Format.GetStringByObject(dv[0]["PlannedFinishDate"], PublicData.CommonFormatDatetimeString);
                    lblPlannedStartDate.Text = Format.GetStringByObject(dv[0]["PlannedStartDate"], PublicData.CommonFormatDatetimeString);

                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);

                    // Documents are listed only after the project row was found.
                    BindImg(iID);
                }
            }

        }
    }

    /// <summary>
    /// Lists the project's documents as links, reading each entry as [0] display name and [1] URL.
    /// Both are encoded for HTML, and the label is cleared only when the lookup returns an array.
    /// </summary>
    private void BindImg(int id)
    {
        String[][] paths = Web_CO_Documentations.GetPathByRelatedIDAndFoldTypeID(id, (int)PublicData.FoldType.ProjectDetail);

        if (paths != null)
        {
            lblIamges.Text = "";

            for (int i = 0; paths != null && i < paths.Length; i++)
            {
                if (paths[0].Length >= 0)
                {
                    // Each document becomes a link that opens in a new window, followed by a line
                    // break.
                    lblIamges.Text += String.Format("<a href=\"{0}\" target=\"_blank\">{1}</a><br />", HttpUtility.HtmlAttributeEncode(paths[i][1]), HttpUtility.HtmlEncode(paths[i][0].Trim()));
                }
            }
        }
    }
}
