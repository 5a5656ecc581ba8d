/*
 * Creates or edits one FZ_DBASafe record: a login, password, three hints and notes tied to a
 * database, server or application. On first load it copies ID and DatabaseDetailID from the
 * request into ViewState and binds the lookup lists. When ID is positive it loads the row,
 * decrypts the credential fields with StringSecurity and takes the row's own DatabaseDetailID.
 * That DatabaseDetailID then drives a second query that fills the read-only database description
 * boxes. On save, cmdStore_Click encrypts the same fields and keeps only the foreign key that
 * matches the chosen system type. It then updates the row by iID, or inserts a new row and stores
 * the returned ID so that a later save updates it.
 */
#region Imported Types

using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Web;
using Raltatix.Tool;

#endregion


public partial class UserControls_DatabaseManagement_DBASafeEdit : Raltatix.Web.BasePage
{
    
    /// <summary>
    /// Table that is both read in Page_Load and written in cmdStore_Click.
    /// </summary>
    private string tableName = "FZ_DBASafe";

    /// <summary>
    /// Permission key passed to IsPermissionToVisit; this edit control checks against the list
    /// page's key.
    /// </summary>
    private const string currentPagePermissionName = "DBASafe/DBASafeList";
    
   /// <summary>
   /// Passed by reference to the permission check, which may overwrite it.
   /// </summary>
   private bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {

        // The check also receives cmdStore and runs before base.OnInit.
        base.IsPermissionToVisit(currentPagePermissionName, this.cmdStore, ref isDelete);

        base.OnInit(e);
    }

    /// <summary>
    /// Kept in ViewState so it survives postbacks; a positive value makes a save an update, any
    /// other value makes it an insert.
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

    /// <summary>
    /// Set from the query string or from the loaded row, and read on first load to show the linked
    /// database details.
    /// </summary>
    public int DatabaseDetailID
    {
        get
        {
            return Format.GetIntByObject(ViewState["DatabaseDetailID"]);
        }
        set
        {
            ViewState["DatabaseDetailID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        
        if(!IsPostBack)
        {
        
            #region Back Button

            // The referrer is passed through JavaScriptStringEncode so that a quote in the URL
            // cannot end the single-quoted script string.
            if (Request.UrlReferrer != null)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // With no referrer the button is relabelled and closes the window instead of
                // navigating back.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            #endregion Back Button
            
            // A missing or empty parameter leaves the ViewState value as it was.
            if (Request.Params["ID"] != null && Request.Params["ID"] != string.Empty)
            {
                iID = Raltatix.Tool.Format.GetIntByObject(Request.Params["ID"]);
            }
            
            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != string.Empty)
            {
                DatabaseDetailID = Raltatix.Tool.Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            
            // These boxes only display the linked database details filled below; txtID is also
            // read back on save as the DatabaseDetailID.
            txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");
            
            // The lists must be bound before the stored values are selected in them further down.
            Raltatix.Web.WebOSServer.BindDropDownList(ddlServerID);
            Raltatix.Web.WebAPP_Applications.BindDropDownList(ddlApplicationID);

            // The links do not navigate; their click runs page script instead.
            hlAddServer.NavigateUrl = "javascript: void(0);";
            hlAddServer.Attributes.Add("onclick", "AddServer()");
            
            hlAddApplication.NavigateUrl = "javascript: void(0);";
            hlAddApplication.Attributes.Add("onclick", "AddApplication()");
            
            ddlSystemType.Attributes.Add("onchange", "ChangeSystemType(this)");
            
            if (iID > 0)
            {
                DataView dv = base.GetDataViewFromDataSet(base.GetService.SelectByParameters("*", tableName, "ID = " + iID));
           
                if (dv != null && dv.Count > 0)
                {
                    Format.InitDropDownList(ddlSystemType, "", Format.GetStringByObject(dv[0]["SystemType"]));
                    // An existing record cannot change its system type.
                    ddlSystemType.Enabled = false;
                    
                    Format.InitDropDownList(ddlApplicationID,"", Format.GetStringByObject(dv[0]["ApplicationID"]));
                    Format.InitDropDownList(ddlServerID, "",Format.GetStringByObject(dv[0]["ServerID"]));
                    txtSystemSubType.Text = Format.GetStringByObject(dv[0]["SystemSubType"]);
                    Format.InitDropDownList(ddlUserType, "", Format.GetStringByObject(dv[0]["UserType"]));
                    
                    // Each stored credential field is decrypted for display and encrypted again in
                    // cmdStore_Click.
                    txtLoginID.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["LoginID"]));
                    txtPassword.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["Password"]));
                    txtPaswordHint01.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["PaswordHint01"]));
                    txtPaswordHint02.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["PaswordHint02"]));
                    txtPaswordHint03.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["PaswordHint03"]));
                    txtNotes.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["Notes"]));
                    
                    // The stored link replaces any DatabaseDetailID from the query string, so the
                    // next block shows the record's own database.
                    this.DatabaseDetailID = Format.GetIntByObject(dv[0]["DatabaseDetailID"]);
                }
            }
            
            if (DatabaseDetailID > 0)
            {
                // Left joins keep the detail row even when it has no DBMS type or server.
                string sql = string.Format(
                    "select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}",
                    DatabaseDetailID);
                
                DataView dv = base.GetDataViewFromDataSet(base.GetService.SelectByText(sql));
           
                if (dv != null && dv.Count > 0)
                {
                    txtID.Text = Format.GetStringByObject(dv[0]["ID"]);
                    // A vendor "X" with DBMS "Y" is shown as "X -> Y".
                    txtDBMS.Text = Format.GetStringByObject(dv[0]["DBVendor"]) 
                        + " -> " + Format.GetStringByObject(dv[0]["DBMS"]);
                    txtInstanceName.Text = Format.GetStringByObject(dv[0]["InstanceName"]);
                    txtDatabaseName.Text = Format.GetStringByObject(dv[0]["DatabaseName"]);
                    txtServerName.Text = Format.GetStringByObject(dv[0]["ServerName"]);
                }
            
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is saved unless every validator on the page passed.
        if (this.Page.IsValid)
        {
            Hashtable myData = new Hashtable();
            
            myData["SystemType"] = ddlSystemType.SelectedValue;
            // Only the key for the selected type is kept and the others are set to 0. For example,
            // type Server gives ServerID from ddlServerID and 0 for DatabaseDetailID and
            // ApplicationID; a type matching none of the three saves all three as 0.
            myData["DatabaseDetailID"] = myData["SystemType"].Equals(Raltatix.Web.PublicData.SystemType.Database.ToString())?
                Format.GetIntByString(this.txtID.Text.Trim()) : 0;
            
            myData["ServerID"] = myData["SystemType"].Equals(Raltatix.Web.PublicData.SystemType.Server.ToString()) ?
                Format.GetIntByString(ddlServerID.SelectedValue)  : 0;
            
            myData["ApplicationID"] = myData["SystemType"].Equals(Raltatix.Web.PublicData.SystemType.Application.ToString()) ? 
                Format.GetIntByString(ddlApplicationID.SelectedValue) : 0;
            
            myData["SystemSubType"] = txtSystemSubType.Text.Trim();
            myData["UserType"] = ddlUserType.SelectedValue;
            // Values are trimmed before encryption, so leading and trailing spaces in a login or
            // password are not stored.
            myData["LoginID"] = StringSecurity.EncryptString(this.txtLoginID.Text.Trim());
            myData["Password"] = StringSecurity.EncryptString( this.txtPassword.Text.Trim());
            myData["PaswordHint01"] = StringSecurity.EncryptString(this.txtPaswordHint01.Text.Trim());
            myData["PaswordHint02"] = StringSecurity.EncryptString(this.txtPaswordHint02.Text.Trim());
            myData["PaswordHint03"] = StringSecurity.EncryptString(this.txtPaswordHint03.Text.Trim());
            myData["Notes"] = StringSecurity.EncryptString(this.txtNotes.Text.Trim());
            
            // The choice between update and insert rests only on iID.
            if(iID > 0)
            {
                //Modified By & Modified Date
                myData["UpdatedBy"] = GetUserID();
                myData["UpdatedDate"] = System.DateTime.Now;
                
                // UpdateByText reports success as a bool, which picks the message shown.
                if(GetService.UpdateByText(Sql.GetUpdateSql(tableName, myData, "ID = " + iID)))
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
            else
            {
                //Created By & Created Date
                myData["CreatedBy"] = GetUserID();
                myData["CreatedDate"] = System.DateTime.Now;
                
                // The insert result is written to iID in ViewState, so after a success a second
                // click updates the new row instead of inserting again; a non-positive result is
                // reported as failure.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, myData));
               
                if (iID > 0)
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
  
    #region

    /// <summary>
    /// Gives typed access to the application object.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }

    #endregion

}
