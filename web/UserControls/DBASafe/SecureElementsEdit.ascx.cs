/*
 * Edits one FZ_SecureElements record: a system type, one linked database, server or application,
 * ten descriptions and ten secure elements stored encrypted, and plain notes. On first load
 * Page_Load reads ID and DatabaseDetailID from the query string into ViewState, fills the
 * dropdowns, decrypts an existing record into the form, then shows the linked database's details
 * in read-only boxes. cmdStore_Click encrypts the form into a column map and updates the row when
 * iID is positive or inserts one otherwise, keeping the new ID so later saves update it. Outcomes
 * reach the browser through GenerateClientAlerm.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using Raltatix.Tool;

public partial class UserControls_DBASafe_SecureElementsEdit : Raltatix.Web.BasePage
{
    /// <summary>
    /// 数据库表名
    /// </summary>
    private string tableName = "FZ_SecureElements";
    /// <summary>
    /// Passed by ref to the permission check in OnInit, which may change it.
    /// </summary>
    private bool isDelete = true;
    #region Fields

    private const string currentPagePermissionName = "DBASafe/SecureElementsList";
    #endregion

    #region User permission check

    /// <summary>
    /// Runs in OnInit so the permission check involving cmdStore happens before Page_Load fills the
    /// form.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);
    }

    #endregion

    public int iID
    {
        get
        {
            // Record ID kept in ViewState across postbacks; a positive value sends cmdStore_Click
            // down the update path, otherwise it inserts.
            return Format.GetIntByObject(ViewState["ID"]);
        }
        set { ViewState["ID"] = value; }
    }

    /// <summary>
    /// 记录传入的databaseDetailID，详情页面附加该参数时传入
    /// </summary>
    public int DatabaseDetailID
    {
        get
        {
            // Set from the query string or replaced by the loaded record's own value; it picks
            // which database details are shown, while cmdStore_Click takes the link from txtID
            // instead.
            return Format.GetIntByObject(ViewState["DatabaseDetailID"]);
        }
        set { ViewState["DatabaseDetailID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The referrer URL goes through JavaScriptStringEncode so quotes in it cannot end
                // the script string; with no referrer the button becomes Close and shuts the
                // window.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" +
                                                    HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            if (Request.Params["ID"] != null && Request.Params["ID"] != "")
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }

            // Made read-only with an HTML attribute rather than the TextBox ReadOnly property, so
            // the posted text still reaches the server; cmdStore_Click reads txtID's posted value
            // as the database link.
            this.txtID.Attributes.Add("ReadOnly", "true");
            txtDBMS.Attributes.Add("ReadOnly", "true");
            txtInstanceName.Attributes.Add("ReadOnly", "true");
            txtDatabaseName.Attributes.Add("ReadOnly", "true");
            txtServerName.Attributes.Add("ReadOnly", "true");


            // Filled before the record is read so the stored ServerID and ApplicationID can be
            // selected in them.
            Raltatix.Web.WebOSServer.BindDropDownList(ddlServerID);
            Raltatix.Web.WebAPP_Applications.BindDropDownList(ddlApplicationID);

            //增加服务器添加
            hlAddServer.NavigateUrl = "javascript: void(0);";
            // The links do nothing themselves; clicking runs the client functions AddServer and
            // AddApplication.
            hlAddServer.Attributes.Add("onclick", string.Format("AddServer()"));

            //增加应用系统添加
            hlAddApplication.NavigateUrl = "javascript: void(0);";
            hlAddApplication.Attributes.Add("onclick", string.Format("AddApplication()"));

            // Type changes are handled in the browser; the server uses the type only when saving.
            ddlSystemType.Attributes.Add("onchange", "ChangeSystemType(this)");


            // With a positive ID but no matching row, the fields stay empty.
            if (iID > 0)
            {
                DataView dataView = base.GetDataViewFromDataSet(base.GetService.SelectByParameters("*", this.tableName,
                    string.Format("ID = {0}", iID)));

                if (dataView != null && dataView.Count > 0)
                {
                    Raltatix.Tool.Format.InitDropDownList(ddlSystemType, "", Raltatix.Tool.Format.GetStringByObject(dataView[0]["SystemType"]));
                    // The type cannot be changed while editing an existing record.
                    ddlSystemType.Enabled = false;
                    Raltatix.Tool.Format.InitDropDownList(ddlApplicationID, "", Raltatix.Tool.Format.GetStringByObject(dataView[0]["ApplicationID"]));
                    Raltatix.Tool.Format.InitDropDownList(ddlServerID, "", Raltatix.Tool.Format.GetStringByObject(dataView[0]["ServerID"]));
                    

                    // Description and secure element columns are stored encrypted and decrypted
                    // into the boxes; Notes is read as plain text.
                    txtDescription1.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["Description1"]));
                    txtDescription2.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["Description2"]));
                    txtDescription3.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["Description3"]));
                    txtDescription4.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["Description4"]));
                    txtDescription5.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["Description5"]));
                    txtDescription6.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["Description6"]));
                    txtDescription7.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["Description7"]));
                    txtDescription8.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["Description8"]));
                    txtDescription9.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["Description9"]));
                    txtDescription10.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["Description10"]));

                    txtSecureElement01.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["SecureElement01"]));
                    txtSecureElement02.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["SecureElement02"]));
                    txtSecureElement03.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["SecureElement03"]));
                    txtSecureElement04.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["SecureElement04"]));
                    txtSecureElement05.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["SecureElement05"]));
                    txtSecureElement06.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["SecureElement06"]));
                    txtSecureElement07.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["SecureElement07"]));
                    txtSecureElement08.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["SecureElement08"]));
                    txtSecureElement09.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["SecureElement09"]));
                    txtSecureElement10.Text = StringSecurity.DecryptString(Format.GetStringByObject(dataView[0]["SecureElement10"]));

                    txtNotes.Text = Format.GetStringByObject(dataView[0]["Notes"]);

                    // The record's own DatabaseDetailID replaces any query-string value, so the
                    // details below match the stored link.
                    DatabaseDetailID = Format.GetIntByObject(dataView[0]["DatabaseDetailID"]);
                }
            }

            // Runs for new records too, where the database link comes only from the
            // DatabaseDetailID query parameter.
            if (DatabaseDetailID > 0)
            {
                string sql = string.Format(@"select det.*,typ.*,ser.ServerName from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID where det.ID = {0}", DatabaseDetailID);

                DataView dataView = base.GetDataViewFromDataSet(base.GetService.SelectByText(sql));

                if (dataView != null && dataView.Count > 0)
                {
                    txtID.Text = Format.GetStringByObject(dataView[0]["ID"]);
                    // Vendor and DBMS are joined, e.g. DBVendor A and DBMS B give 'A -> B'.
                    txtDBMS.Text = Format.GetStringByObject(dataView[0]["DBVendor"]) + " -> " + Format.GetStringByObject(dataView[0]["DBMS"]);
                    txtInstanceName.Text = Format.GetStringByObject(dataView[0]["InstanceName"]);
                    txtDatabaseName.Text = Format.GetStringByObject(dataView[0]["DatabaseName"]);
                    txtServerName.Text = Format.GetStringByObject(dataView[0]["ServerName"]);

                }
            }

        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is saved if any validator on the page fails.
        if (Page.IsValid)
        {
            System.Collections.Hashtable htItems = new System.Collections.Hashtable();
            htItems["SystemType"] = ddlSystemType.SelectedValue;
            // Only the link matching the chosen type is kept and the other two are written as 0;
            // e.g. type Server stores the dropdown's ServerID with DatabaseDetailID 0 and
            // ApplicationID 0. The type is compared with the SystemType enum names, and the
            // database ID comes from the posted txtID text.
            htItems["DatabaseDetailID"] = htItems["SystemType"].Equals(Raltatix.Web.PublicData.SystemType.Database.ToString()) ? Format.GetIntByString(txtID.Text.Trim()) : 0;
            htItems["ServerID"] = htItems["SystemType"].Equals(Raltatix.Web.PublicData.SystemType.Server.ToString()) ? Format.GetIntByString(ddlServerID.SelectedValue) : 0;
            htItems["ApplicationID"] = htItems["SystemType"].Equals(Raltatix.Web.PublicData.SystemType.Application.ToString()) ? Format.GetIntByString(ddlApplicationID.SelectedValue) : 0;
            // Each description and secure element is trimmed and then encrypted, the same columns
            // Page_Load decrypts.
            htItems["Description1"] = StringSecurity.EncryptString(txtDescription1.Text.Trim());
            htItems["Description2"] = StringSecurity.EncryptString(txtDescription2.Text.Trim());
            htItems["Description3"] = StringSecurity.EncryptString(txtDescription3.Text.Trim());
            htItems["Description4"] = StringSecurity.EncryptString(txtDescription4.Text.Trim());
            htItems["Description5"] = StringSecurity.EncryptString(txtDescription5.Text.Trim());
            htItems["Description6"] = StringSecurity.EncryptString(txtDescription6.Text.Trim());
            htItems["Description7"] = StringSecurity.EncryptString(txtDescription7.Text.Trim());
            htItems["Description8"] = StringSecurity.EncryptString(txtDescription8.Text.Trim());
            htItems["Description9"] = StringSecurity.EncryptString(txtDescription9.Text.Trim());
            htItems["Description10"] = StringSecurity.EncryptString(txtDescription10.Text.Trim());

            htItems["SecureElement01"] = StringSecurity.EncryptString(txtSecureElement01.Text.Trim());
            htItems["SecureElement02"] = StringSecurity.EncryptString(txtSecureElement02.Text.Trim()); ;
            htItems["SecureElement03"] = StringSecurity.EncryptString(txtSecureElement03.Text.Trim());
            htItems["SecureElement04"] = StringSecurity.EncryptString(txtSecureElement04.Text.Trim());
            htItems["SecureElement05"] = StringSecurity.EncryptString(txtSecureElement05.Text.Trim());
            htItems["SecureElement06"] = StringSecurity.EncryptString(txtSecureElement06.Text.Trim());
            htItems["SecureElement07"] = StringSecurity.EncryptString(txtSecureElement07.Text.Trim());
            htItems["SecureElement08"] = StringSecurity.EncryptString(txtSecureElement08.Text.Trim());
            htItems["SecureElement09"] = StringSecurity.EncryptString(txtSecureElement09.Text.Trim());
            htItems["SecureElement10"] = StringSecurity.EncryptString(txtSecureElement10.Text.Trim());


            // Notes stays plain text, matching how Page_Load reads it.
            htItems["Notes"] = txtNotes.Text.Trim();
            if (iID > 0)
            {
                // Only the update fields go into the map here; CreatedBy and CreatedDate are not
                // included on this path.
                htItems["UpdatedBy"] = base.GetUserID();
                htItems["UpdatedDate"] = DateTime.Now;
                bool reuslt = base.GetService.UpdateByText(Raltatix.Tool.Sql.GetUpdateSql(tableName, htItems, string.Format("ID = {0}", iID)));

                if (reuslt)
                {
                    base.GenerateClientAlerm(this.Page,
                                             Raltatix.Web.ProjectTextFactory.GetValueByTag(
                                                 "save_successfully"));
                }
                else
                {
                    base.GenerateClientAlerm(this.Page,
                                             Raltatix.Web.ProjectTextFactory.GetValueByTag(
                                                 "save_unsuccessfully"));
                }
            }
            else
            {
                htItems["CreatedBy"] = base.GetUserID();
                htItems["CreatedDate"] = DateTime.Now;
                // The returned ID is kept in ViewState, so pressing Store again updates the new
                // row instead of inserting another; a result of 0 or less leaves the next save
                // inserting again.
                iID = base.GetService.InsertByText(Raltatix.Tool.Sql.GetInsertSql(tableName, htItems));
                if (iID > 0)
                {
                    base.GenerateClientAlerm(this.Page,
                                             Raltatix.Web.ProjectTextFactory.GetValueByTag(
                                                 "save_successfully"));
                }
                else
                {
                    base.GenerateClientAlerm(this.Page,
                                             Raltatix.Web.ProjectTextFactory.GetValueByTag(
                                                 "save_unsuccessfully"));
                }
            }
        }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            // Casts the running HttpApplication to the global.asax class; the cast throws if the
            // instance is of another type.
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
}
