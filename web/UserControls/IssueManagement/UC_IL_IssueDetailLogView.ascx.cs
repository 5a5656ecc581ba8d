/*
 * Shows one saved log entry of an issue as read-only fields. On the first request only, Page_Load
 * reads the log ID from the query string into RID, runs one joined query for that row, and copies
 * each column into the labels, text boxes and hyperlinks. It then calls BindImg to list the files
 * attached to that log ID. Later postbacks skip all of this, so the controls keep their values
 * through view state. The return button either goes back to the referring page or closes the
 * window.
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

public partial class UserControls_IssueManagement_UC_IL_IssueDetailLogView : Raltatix.Web.BasePage
{
    /// <summary>
    /// ID
    /// </summary>
    private int RID
    {
        // Kept in view state so the ID survives postbacks without being read from the query string
        // again.
        set { this.ViewState["RID"] = value; }
        get { return Format.GetIntByObject(this.ViewState["RID"]); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // With a referrer, the button sends the browser back to that URL.
            // JavaScriptStringEncode escapes quotes and backslashes so the URL cannot end the
            // single-quoted script literal early.
            if (null != Request.UrlReferrer)
            {
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // Without a referrer there is no page to go back to, so the button is relabelled
                // and closes the window instead.
                this.cmdReturn.Value = "Close";
                this.cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            if ((Request.Params["ID"] != null))
            {
                RID = Format.GetIntByObject(Request.Params["ID"]);
            }

            // A missing, zero or negative ID leaves every field empty and runs no query.
            if (RID > 0)
            {
                // RID is an int, so only digits reach the SQL text. Left joins keep the log row
                // even when its database, server, application or contacts are missing, and those
                // columns then come back null. OS_Server is joined twice: once through the
                // database detail for the database's host (DBServerName), and once directly for
                // the issue's own ServerID (ServerName).
                string sql = string.Format(@"
select iss.*, det.InstanceName, det.DatabaseName, typ.DBVendor,typ.DBMS,ser.ServerName DBServerName, app_pro.ProductName,[server].ServerName,
report.FirstName + ' ' + report.LastName ReportName,assign.FirstName + ' ' + assign.LastName AssignName
from IL_IssueDetailsLog iss left join DB_DatabaseDetail det on iss.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join OS_Server [server] on [server].ServerID = iss.ServerID
left join APP_Applications app on app.APPID = iss.ApplicationID
left join CO_Products app_pro on app.ProductID = app_pro.ProductID
left join CL_ContactList report on report.ContactID = iss.ReportedByID
left join CL_ContactList assign on assign.ContactID = iss.AssignedToID
where iss.ID = {0}", RID);

                DataView dv = base.GetDataViewFromDataSet(base.GetService.SelectByText(sql));
                // Only the first row is read, since iss.ID selects a single log entry.
                if (dv != null && dv.Count > 0)
                {
                    this.lblLogDate.Text = Format.GetStringByObject(dv[0]["UpdatedLogDate"], PublicData.CommonFormatDatetimeString);

                    // This shows the parent issue's IssueDetailID, not the log row's own ID.
                    this.lblID.Text = Format.GetStringByObject(dv[0]["IssueDetailID"]);
                    
                    this.lblSystemType.Text = Format.GetStringByObject(dv[0]["SystemType"]); 
                    
                    // The void URL keeps the link from navigating. The click instead calls OpenUrl
                    // with the detail page, 800 and 600. The application, server and contact links
                    // below follow the same pattern.
                    this.hlDatabaseDetail.NavigateUrl = "javascript: void(0);";
                    this.hlDatabaseDetail.Attributes.Add("onclick",
                        string.Format("OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={0}', 800, 600)", dv[0]["DatabaseDetailID"]));
                    this.hlDatabaseDetail.Text = Format.GetStringByObject(dv[0]["DatabaseDetailID"]); 
                    
                    // Vendor and DBMS are joined with an arrow, so "Vendor" and "Engine" show as
                    // "Vendor -> Engine".
                    this.txtDBMS.Text = Format.GetStringByObject(dv[0]["DBVendor"]) + " -> " + Format.GetStringByObject(dv[0]["DBMS"]);
                    this.txtInstanceName.Text = Format.GetStringByObject(dv[0]["InstanceName"]);
                    this.txtDatabaseName.Text = Format.GetStringByObject(dv[0]["DatabaseName"]);
                    this.txtServerName.Text = Format.GetStringByObject(dv[0]["DBServerName"]);
                    
                    this.hlApplication.NavigateUrl = "javascript: void(0);";
                    this.hlApplication.Attributes.Add("onclick",
                        string.Format("OpenUrl('Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationView&ID={0}', 800, 600)", dv[0]["ApplicationID"]));
                    this.hlApplication.Text = Format.GetStringByObject(dv[0]["ProductName"]);
                    
                    this.hlServer.NavigateUrl = "javascript: void(0);";
                    this.hlServer.Attributes.Add("onclick",
                        string.Format("OpenUrl('Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID={0}', 800, 600)", dv[0]["ServerID"]));
                    this.hlServer.Text = Format.GetStringByObject(dv[0]["ServerName"]);
                    
                    this.txtIssueName.Text = Format.GetStringByObject(dv[0]["IssueName"]);
                    this.txtIssueDescription.Text = Format.GetStringByObject(dv[0]["IssueDescription"]);
                    this.lblIssueCategory.Text = Format.GetStringByObject(dv[0]["IssueCategory"]);
                    this.lblSeverity.Text = Format.GetStringByObject(dv[0]["Severity"]);
                    this.lblPriority.Text = Format.GetStringByObject(dv[0]["Priority"]);
                    this.txtDateReported.Text = Format.GetStringByObject(dv[0]["DateReported"], PublicData.CommonFormatDatetimeString);
                    
                    this.hlReport.NavigateUrl = "javascript: void(0);";
                    this.hlReport.Attributes.Add("onclick",
                        string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dv[0]["ReportedByID"]));
                    this.hlReport.Text = Format.GetStringByObject(dv[0]["ReportName"]);
                    
                    this.lblStatus.Text = Format.GetStringByObject(dv[0]["Status"]);
                    
                    this.hlAssign.NavigateUrl = "javascript: void(0);";
                    this.hlAssign.Attributes.Add("onclick",
                        string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dv[0]["AssignedToID"]));
                    this.hlAssign.Text = Format.GetStringByObject(dv[0]["AssignName"]);
                    
                    // TargetDate and DateResolved use the default conversion, unlike the log and
                    // report dates, which use the common date-time format.
                    this.lblTargetDate.Text = Format.GetStringByObject(dv[0]["TargetDate"]);
                    this.txtDateResolved.Text = Format.GetStringByObject(dv[0]["DateResolved"]);
                    this.txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                    this.txtImpactAssessment.Text = Format.GetStringByObject(dv[0]["ImpactAssessment"]);

                    // Attachments are looked up by the log row's ID, not by the parent issue ID.
                    this.BindImg(RID);
                }
            }
        }
    }

    private void BindImg(int id)
    {
        // Each entry is a pair: index 0 holds the display name and index 1 the link target.
        string[][] files = Web_CO_Documentations.GetPathByRelatedIDAndFoldTypeID(id, (int)PublicData.FoldType.IssueDetails);
        // Cleared first because the loop appends to it.
        this.lblIamges.Text = "";

        for (int i = 0; files != null && i < files.Length; i++)
        {
            if (files[0].Length >= 0)
            {
                // The target is encoded for the attribute and the trimmed name for the text, and
                // each link opens in a new window.
                this.lblIamges.Text +=
                    string.Format(@"<a href=""{0}"" target=""_blank"">{1}</a><br />",
                                  HttpUtility.HtmlAttributeEncode(files[i][1]), HttpUtility.HtmlEncode(files[i][0].Trim()));
            }
        }
    }
}
