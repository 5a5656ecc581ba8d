/*
 * Shows one issue read-only, taking its ID from the ID query parameter and keeping it in ViewState
 * as RID. On first load it sets the return button, loads the issue with one joined query, and
 * fills the labels, text boxes and pop-up links from the first result row. BindImg then lists the
 * issue's attached documents as links. Nothing is filled when RID is not positive or the query
 * returns no row.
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
using Raltatix.Web;

public partial class UserControls_IssueManagement_UC_IL_IssueDetailsView : Raltatix.Web.BasePage
{
    /// <summary>
    /// Gets or sets the RID.
    /// </summary>
    /// <value>The RID.</value>
    private int RID
    {
        set { ViewState["RID"] = value; }
        get { return Format.GetIntByObject(ViewState["RID"]); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (this.IsPostBack == false)
        {
            
            //set goback url
            if ( Request.UrlReferrer != null)
            {
                // The referring URL is encoded as a JavaScript string before it goes inside the
                // quoted location assignment, so quotes in it don't end the string literal.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(Request.UrlReferrer)) + "';");   
            }
            else
            { 
                //if  Request.UrlReferrer = null set the value of cmdReturn is "Close" and colose the window when click the button
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();"); 
            }

        
            if (this.Request.Params["ID"] != null)
            {
                // On postbacks nothing is read again, because all the work in Page_Load happens on
                // first load only.
                this.RID = Format.GetIntByObject(this.Request.Params["ID"]);
            }
            if (this.RID > 0)
            {
                // Unlike the assigned-issue list, the assignee here is joined with a left join, so
                // the issue still shows when no one is assigned. The where clause limits the
                // result to the single issue with this ID.
                string strSQL = string.Format(@"
select iss.*, det.InstanceName, det.DatabaseName, typ.DBVendor,typ.DBMS,ser.ServerName DBServerName, app_pro.ProductName,[server].ServerName,
report.FirstName + ' ' + report.LastName ReportName,assign.FirstName + ' ' + assign.LastName AssignName
from IL_IssueDetails iss left join DB_DatabaseDetail det on iss.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join OS_Server [server] on [server].ServerID = iss.ServerID
left join APP_Applications app on app.APPID = iss.ApplicationID
left join CO_Products app_pro on app.ProductID = app_pro.ProductID
left join CL_ContactList report on report.ContactID = iss.ReportedByID
left join CL_ContactList assign on assign.ContactID = iss.AssignedToID
where iss.ID = {0}", RID);
                DataView dvRequest = this.GetDataViewFromDataSet(this.GetService.SelectByText(strSQL));
                // Only the first row is used. Since the query filters on the issue's ID, one row
                // is expected.
                if (dvRequest != null && dvRequest.Count > 0)
                {
                    this.lblID.Text = RID.ToString();

                    this.lblSystemType.Text = Raltatix.Tool.Format.GetStringByObject(dvRequest[0]["SystemType"]);

                    // Each pop-up link gets a no-op NavigateUrl and an onclick that passes the
                    // target page, 800 and 600 to the client-side OpenUrl. The links for
                    // application, server, reporter and assignee follow the same pattern.
                    this.hlDatabaseDetail.NavigateUrl = "javascript: void(0);";
                    hlDatabaseDetail.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={0}', 800, 600)", dvRequest[0]["DatabaseDetailID"]));
                    // The link text is the raw DatabaseDetailID value, not a database name.
                    this.hlDatabaseDetail.Text = Format.GetStringByObject(dvRequest[0]["DatabaseDetailID"]);


                    // Joins vendor and DBMS with an arrow, so DBVendor "A" and DBMS "B" show as "A
                    // -> B".
                    this.txtDBMS.Text = Format.GetStringByObject(dvRequest[0]["DBVendor"]) + " -> " + Format.GetStringByObject(dvRequest[0]["DBMS"]);
                    this.txtInstanceName.Text = Format.GetStringByObject(dvRequest[0]["InstanceName"]);
                    this.txtDatabaseName.Text = Format.GetStringByObject(dvRequest[0]["DatabaseName"]);
                    this.txtServerName.Text = Format.GetStringByObject(dvRequest[0]["DBServerName"]);

                    this.hlApplication.NavigateUrl = "javascript: void(0);";
                    hlApplication.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationView&ID={0}', 800, 600)", dvRequest[0]["ApplicationID"]));
                    // The application link shows ProductName, because this query selects no
                    // ApplicationName column.
                    this.hlApplication.Text = Format.GetStringByObject(dvRequest[0]["ProductName"]);

                    this.hlServer.NavigateUrl = "javascript: void(0);";
                    hlServer.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID={0}', 800, 600)", dvRequest[0]["ServerID"]));
                    this.hlServer.Text = Format.GetStringByObject(dvRequest[0]["ServerName"]);

                    this.txtIssueName.Text = Format.GetStringByObject(dvRequest[0]["IssueName"]);
                    this.txtIssueDescription.Text = Format.GetStringByObject(dvRequest[0]["IssueDescription"]);
                    this.lblIssueCategory.Text = Format.GetStringByObject(dvRequest[0]["IssueCategory"]);
                    this.lblSeverity.Text = Format.GetStringByObject(dvRequest[0]["Severity"]);
                    this.lblPriority.Text = Format.GetStringByObject(dvRequest[0]["Priority"]);
                    // Only DateReported uses the common date-time format. TargetDate and
                    // DateResolved are shown with the default string conversion.
                    this.txtDateReported.Text = Format.GetStringByObject(dvRequest[0]["DateReported"], PublicData.CommonFormatDatetimeString);

                    this.hlReport.NavigateUrl = "javascript: void(0);";
                    hlReport.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dvRequest[0]["ReportedByID"]));
                    this.hlReport.Text = Format.GetStringByObject(dvRequest[0]["ReportName"]);

                    this.lblStatus.Text = Format.GetStringByObject(dvRequest[0]["Status"]);

                    this.hlAssign.NavigateUrl = "javascript: void(0);";
                    hlAssign.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}', 800, 600)", dvRequest[0]["AssignedToID"]));
                    this.hlAssign.Text = Format.GetStringByObject(dvRequest[0]["AssignName"]);

                    this.lblTargetDate.Text = Format.GetStringByObject(dvRequest[0]["TargetDate"]);
                    this.txtDateResolved.Text = Format.GetStringByObject(dvRequest[0]["DateResolved"]);

                    this.txtNotes.Text = Format.GetStringByObject(dvRequest[0]["Notes"]);
                    this.txtImpactAssessment.Text = Format.GetStringByObject(dvRequest[0]["ImpactAssessment"]);


                    this.BindImg(RID);



                }
            }
        }
    }
    private void BindImg(int id)
    {
        // Each entry of the returned jagged array is read as [0] for the display name and [1] for
        // the link path.
        string[][] fileInfo = Web_CO_Documentations.GetPathByRelatedIDAndFoldTypeID(id, (int)PublicData.FoldType.IssueDetails);



        // The label is cleared first, so the links from each call replace any earlier text instead
        // of adding to it.
        this.lblIamges.Text = "";
        // A null result produces no links. Each entry becomes a new-window link, with its path
        // attribute-encoded and its trimmed name HTML-encoded.
        for (int i = 0; fileInfo != null && i < fileInfo.Length; i++)
            if (fileInfo[0].Length >= 0)
                this.lblIamges.Text += String.Format("<a href=\"{0}\" target=\"_blank\">{1}</a><br />", HttpUtility.HtmlAttributeEncode(fileInfo[i][1]), HttpUtility.HtmlEncode(fileInfo[i][0].Trim()));
    }
}
