/*
 * Implements the add-and-edit form for one server record in the OS_Server table. The record's id
 * travels in ViewState through the ServerID property. Page_Load runs on first load only: it fills
 * the lookup drop-downs, reads ServerID from the request, and calls InitForm to copy a joined row
 * into the controls. cmdStore_Click runs on postback: it rejects a duplicate name, gathers the
 * control values into a Hashtable, and either updates the row or inserts a new one. After an
 * insert it stores the new id, so the next save updates that row.
 */
using ASP;
using Raltatix.Tool;
using Raltatix.Web;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// Code-behind for the server edit form. It derives from BasePage, which supplies the permission
/// check, data access, user id and client alert helpers used below.
/// </summary>
public class UserControls_APP_Database_Server_Servers_UC_OSServerEdit : BasePage
{
    /// <summary>
    /// Controls declared in the markup and wired up by ASP.NET; each holds one column of the
    /// OS_Server row or a lookup id.
    /// </summary>
    protected DropDownList ddlVendorID;
    protected TextBox txtServerName;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtAlias;
    protected TextBox txtIPAddress;
    protected TextBox txtOS;
    protected TextBox txtOSVersion;
    protected TextBox txtOSPatchLevel;
    protected TextBox txtServicePack;
    protected DropDownList ddlServerArchitecture;
    protected TextBox txtCPUType;
    protected TextBox txtNumberofCPUs;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox txtCPUCores;
    protected TextBox txtCPUSerialNumber;
    protected TextBox txtCPUConfiguration;
    protected RegularExpressionValidator RegularExpressionValidator2;
    protected TextBox txtPhysicalMemory;
    protected RegularExpressionValidator RegularExpressionValidator3;
    protected TextBox txtVirtualMemory;
    protected RegularExpressionValidator RegularExpressionValidator4;
    protected TextBox txtServerFunction;
    protected DropDownList ddlServerUsage;
    protected DropDownList ddlPriority;
    protected DateTextBox dtbPatchedOn;
    protected TextBox txtServerModel;
    protected TextBox txtAssetNumber;
    protected TextBox txtSerialNumber;
    protected TextBox txtServerLocation;
    protected TextBox txtSize;
    protected TextBox txtGrid;
    protected TextBox txtSlot;
    protected TextBox txtConsole;
    protected DropDownList ddlStorageType;
    protected TextBox txtRAIDLevel;
    protected TextBox txtStorageCapacity;
    protected RegularExpressionValidator RegularExpressionValidator5;
    protected DropDownList ddlCategoryID;
    protected DropDownList ddlStatus;
    protected DateTextBox dtbCommissionedOn;
    protected DateTextBox dtbDecommissionedOn;
    protected TextBox txtBusinessUnitID;
    protected TextBox txtDivision;
    protected TextBox txtDepartment;
    protected TextBox txtGroup;
    protected DropDownList ddlBusinessOwner;
    protected DropDownList ddlITOwner;
    protected DropDownList ddlManagedBy;
    protected DropDownList ddlPrimarySystemAdmin;
    protected DropDownList ddlSecondarySystemAdmin;
    protected TextBox txtNotes;
    protected HyperLink hlDocuments;
    protected Button cmdStore;
    protected HtmlInputButton cmdReturn;

    /// <summary>
    /// Passed by ref into IsPermissionToVisit so that the base-class call can write back to it.
    /// </summary>
    private bool isDeleted = false;
    /// <summary>
    /// Exposes the running HttpApplication cast to the global_asax type of this application.
    /// </summary>
    protected global_asax ApplicationInstance
    {
        get { return (global_asax)this.Context.ApplicationInstance; }
    }
    /// <summary>
    /// The permission is checked against the server list page's name, not this edit control's own
    /// name.
    /// </summary>
    const string currentPagePermissionName = "APP_Database_Server/Servers/UC_OSServerList";
    /// <summary>
    /// The permission check runs before base.OnInit and receives cmdStore, so it happens before
    /// later page events such as a Store click are handled.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(UserControls_APP_Database_Server_Servers_UC_OSServerEdit.currentPagePermissionName, this.cmdStore, ref this.isDeleted);
        base.OnInit(e);
    }

    /// <summary>
    /// Used for the duplicate check, the update and the insert. InitForm's query names OS_Server
    /// directly, so changing this field alone does not change what the form reads.
    /// </summary>
    private string tableName = "OS_Server";
    //成员变量
    protected int ServerID
    {
        // Kept in ViewState so that the id loaded on first request, or returned by an insert,
        // survives postbacks and tells cmdStore_Click whether to update or insert.
        get
        {
            return Format.GetIntByObject(ViewState["ServerID"]);
        }
        set
        {
            ViewState["ServerID"] = value;
        }
    }
    //初始化表单数据
    private void InitForm(int ServerID)
    {
        // A non-positive id means a new record: the controls stay at their defaults and
        // hlDocuments is left unchanged.
        if (ServerID > 0)
        {
            // The id is an int, so the formatted value is numeric. The left joins keep the server
            // row even when the vendor, category, business unit or contacts are missing; those
            // joined columns then come back null.
            string strSql = string.Format(@"
select 
ser.*, 
ven.OrganizationName VendorName,
cat.Category,
uni.Division,
uni.Department,
uni.[Group],
conb.FirstName + ' ' + conb.LastName BusinessOwner,
coni.FirstName + ' ' + coni.LastName ITOwner,
conm.FirstName + ' ' + conm.LastName ManagedByName,
conp.FirstName + ' ' + conp.LastName PrimarySystemAdminName,
cons.FirstName + ' ' + cons.LastName SecondarySystemAdminName
from OS_Server ser
left join CO_Contactor ven on ser.ServerVendorID = ven.ContactorID
left join CO_Category cat on ser.BusinessCategoryID = cat.ID
left join DB_BusinessUnits uni on ser.BusinessUnitID = uni.UnitTypeID
left join CL_ContactList conb on conb.ContactID = ser.BusinessOwnerID
left join CL_ContactList coni on coni.ContactID = ser.ITOwnerID
left join CL_ContactList conm on conm.ContactID = ser.ManagedBy
left join CL_ContactList conp on conp.ContactID = ser.PrimarySystemAdmin
left join CL_ContactList cons on cons.ContactID = ser.SecondarySystemAdmin
where ser.ServerID = {0}
", ServerID);
            // The query filters on ServerID, so only the first row is used; an empty result leaves
            // the form blank.
            DataView dvList = GetDataViewFromDataSet(GetService.SelectByText(strSql));
            if (dvList != null && dvList.Count > 0)
            {
                // Lookup fields pass the stored id or code to InitDropDownList. Page_Load fills
                // these lists before calling InitForm, so the items already exist when the stored
                // values are handed over.
                Format.InitDropDownList(ddlVendorID, "", Format.GetStringByObject(dvList[0]["ServerVendorID"]));
                txtServerName.Text = Format.GetStringByObject(dvList[0]["ServerName"]);
                txtAlias.Text = Format.GetStringByObject(dvList[0]["Alias"]);
                txtIPAddress.Text = Format.GetStringByObject(dvList[0]["IPAddress"]);
                txtOS.Text = Format.GetStringByObject(dvList[0]["OS"]);
                txtOSVersion.Text = Format.GetStringByObject(dvList[0]["OSVersion"]);
                txtOSPatchLevel.Text = Format.GetStringByObject(dvList[0]["OSPatchLevel"]);
                txtServicePack.Text = Format.GetStringByObject(dvList[0]["ServicePack"]);
                Format.InitDropDownList(ddlServerArchitecture, "", Format.GetStringByObject(dvList[0]["ServerArchitecture"]));
                txtCPUType.Text = Format.GetStringByObject(dvList[0]["CPUType"]);
                txtNumberofCPUs.Text = Format.GetStringByObject(dvList[0]["NumberofCPUs"]);
                txtCPUCores.Text = Format.GetStringByObject(dvList[0]["CPUCores"]);
                txtCPUSerialNumber.Text = Format.GetStringByObject(dvList[0]["CPUSerialNumber"]);
                txtCPUConfiguration.Text = Format.GetStringByObject(dvList[0]["CPUConfiguration"]);
                txtPhysicalMemory.Text = Format.GetStringByObject(dvList[0]["PhysicalMemory"]);
                txtVirtualMemory.Text = Format.GetStringByObject(dvList[0]["VirtualMemory"]);
                txtServerFunction.Text = Format.GetStringByObject(dvList[0]["ServerFunction"]);
                Format.InitDropDownList(ddlServerUsage, "", Format.GetStringByObject(dvList[0]["ServerUsage"]));
                Format.InitDropDownList(ddlPriority, "", Format.GetStringByObject(dvList[0]["Priority"]));
                // Dates are formatted with PublicData.CommonFormatDatetimeString, the same pattern
                // cmdStore_Click uses to parse them back, so a loaded date can be saved again
                // unchanged.
                dtbPatchedOn.Text = Format.GetStringByObject(dvList[0]["PatchedOn"], PublicData.CommonFormatDatetimeString);
                txtServerModel.Text = Format.GetStringByObject(dvList[0]["ServerModel"]);
                txtAssetNumber.Text = Format.GetStringByObject(dvList[0]["AssetNumber"]);
                txtSerialNumber.Text = Format.GetStringByObject(dvList[0]["SerialNumber"]);
                txtServerLocation.Text = Format.GetStringByObject(dvList[0]["ServerLocation"]);
                txtSize.Text = Format.GetStringByObject(dvList[0]["Size"]);
                txtGrid.Text = Format.GetStringByObject(dvList[0]["Grid"]);
                txtSlot.Text = Format.GetStringByObject(dvList[0]["Slot"]);
                txtConsole.Text = Format.GetStringByObject(dvList[0]["Console"]);
                Format.InitDropDownList(ddlStorageType, "", Format.GetStringByObject(dvList[0]["StorageType"]));
                txtRAIDLevel.Text = Format.GetStringByObject(dvList[0]["RAIDLevel"]);
                txtStorageCapacity.Text = Format.GetStringByObject(dvList[0]["StorageCapacity"]);

                Format.InitDropDownList(ddlStatus, "", Format.GetStringByObject(dvList[0]["Status"]));
                dtbCommissionedOn.Text = Format.GetStringByObject(dvList[0]["CommissionedOn"], PublicData.CommonFormatDatetimeString);
                dtbDecommissionedOn.Text = Format.GetStringByObject(dvList[0]["DecommissionedOn"], PublicData.CommonFormatDatetimeString);
                // The business unit id and its Division, Department and Group come from the joined
                // DB_BusinessUnits row. Page_Load marks these text boxes ReadOnly in the HTML.
                txtBusinessUnitID.Text = Format.GetStringByObject(dvList[0]["BusinessUnitID"]);
                txtDivision.Text = Format.GetStringByObject(dvList[0]["Division"]);
                txtDepartment.Text = Format.GetStringByObject(dvList[0]["Department"]);
                txtGroup.Text = Format.GetStringByObject(dvList[0]["Group"]);
                Format.InitDropDownList(ddlCategoryID, "", Format.GetStringByObject(dvList[0]["BusinessCategoryID"]));
                Format.InitDropDownList(ddlBusinessOwner, "", Format.GetStringByObject(dvList[0]["BusinessOwnerID"]));
                Format.InitDropDownList(ddlITOwner, "", Format.GetStringByObject(dvList[0]["ITOwnerID"]));
                Format.InitDropDownList(ddlManagedBy, "", Format.GetStringByObject(dvList[0]["ManagedBy"]));
                Format.InitDropDownList(ddlPrimarySystemAdmin, "", Format.GetStringByObject(dvList[0]["PrimarySystemAdmin"]));
                Format.InitDropDownList(ddlSecondarySystemAdmin, "", Format.GetStringByObject(dvList[0]["SecondarySystemAdmin"]));
                txtNotes.Text = Format.GetStringByObject(dvList[0]["Notes"]);
                // The documents link opens the documentation list for this server through
                // client-side OpenUrl. It is shown only once a server row exists; the same setup
                // is repeated after a successful insert.
                hlDocuments.NavigateUrl = "javascript: void(0);";
                hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", ServerID, (int)PublicData.FoldType.ManageServers, "Manage Manage Servers Documentations"));
                hlDocuments.Visible = true;
            }
        }
    }
    /// <summary>
    /// Everything here is guarded by !IsPostBack, so the lists and the form are filled once. Later
    /// postbacks rely on ViewState and do not overwrite what the user typed.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // With a referrer, the Return button navigates back to it. The URL is
            // JavaScript-string-encoded because it is placed inside single quotes in the onclick
            // script. Without a referrer, the button is relabelled Close and calls CloseSelf().
            if (null != Request.UrlReferrer)
            {
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                this.cmdReturn.Value = "Close";
                this.cmdReturn.Attributes.Add("onclick", "CloseSelf();");
            }

            // ChangeStatus is client script that runs whenever the status selection changes.
            this.ddlStatus.Attributes.Add("onchange", "ChangeStatus()");
            // ReadOnly is added as a plain HTML attribute, so the browser blocks typing. The
            // values are still posted back, and cmdStore_Click reads txtBusinessUnitID from that
            // post.
            txtBusinessUnitID.Attributes.Add("ReadOnly", "true");
            txtDivision.Attributes.Add("ReadOnly", "true");
            txtDepartment.Attributes.Add("ReadOnly", "true");
            txtGroup.Attributes.Add("ReadOnly", "true");

            // Each lookup list gets a "--" entry with value "0" at the top. On save, a value of 0
            // fails the > 0 test and is stored as null; for example, leaving IT Owner on "--"
            // writes ITOwnerID = null.
            Web_COContactors.BindDropDownList(ddlVendorID);
            ddlVendorID.Items.Insert(0, new ListItem("--", "0"));
            // General Infor
            WebBusinessCategories.BindDropDownList(ddlCategoryID);
            // Keeps "Other" as the last category. An existing "Other" item is removed and appended
            // again. If none exists, a new "Other" with value "0" is added, and on save that value
            // becomes a null BusinessCategoryID.
            ListItem otherItem = ddlCategoryID.Items.FindByText("Other");
            if (otherItem != null)
            {
                this.ddlCategoryID.Items.Remove(otherItem);
                this.ddlCategoryID.Items.Add(otherItem);
            }
            else
            {
                this.ddlCategoryID.Items.Add(new ListItem("Other", "0"));
            }

            // Technical Contact Information
            Web_CL_ContactList.BindDropDownList(ddlITOwner);
            ddlITOwner.Items.Insert(0, new ListItem("--", "0"));

            Web_CL_ContactList.BindDropDownList(ddlManagedBy);
            ddlManagedBy.Items.Insert(0, new ListItem("--", "0"));

            Web_CL_ContactList.BindDropDownList(ddlPrimarySystemAdmin);
            ddlPrimarySystemAdmin.Items.Insert(0, new ListItem("--", "0"));

            Web_CL_ContactList.BindDropDownList(ddlSecondarySystemAdmin);
            ddlSecondarySystemAdmin.Items.Insert(0, new ListItem("--", "0"));

            Web_CL_ContactList.BindDropDownList(ddlBusinessOwner);
            ddlBusinessOwner.Items.Insert(0, new ListItem("--", "0"));

            // An empty or absent ServerID parameter leaves the property unset, which gives the
            // new-record path. A non-numeric value makes int.Parse throw a FormatException.
            if (Request.Params["ServerID"] != null && Request.Params["ServerID"] != "")
            {
                ServerID = int.Parse(Request.Params["ServerID"]);
            }
            //初始化表单
            InitForm(ServerID);
        }
    }
    /// <summary>
    /// Saves the form. An existing ServerID selects UPDATE; zero or less selects INSERT.
    /// </summary>
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Page.IsValid reflects the validators declared on the form. If any fail, nothing is
        // checked or written.
        if (this.Page.IsValid)
        {
            // Looks up rows with the same name, compared with upper() on both sides so case is
            // ignored. When editing server 7, only rows other than 7 conflict. When ServerID is 0,
            // the condition ServerID <> 0 is true for any stored positive id, so any same-named
            // row conflicts. The name goes through Sql.FilterInsertString before it is embedded in
            // the filter.
            DataView dvList = GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(ServerName) = upper('{0}') and (ServerID <> {1} or ServerID <= 0)", Sql.FilterInsertString(this.txtServerName.Text.Trim()), ServerID)));
            if (dvList != null && dvList.Count > 0)//名称已存在
            {
                GenerateClientAlerm(this.Page, "Error: Server Already Exists.");
                return;
            }
            // The keys are the OS_Server column names that Sql.GetUpdateSql and Sql.GetInsertSql
            // turn into the statement. A null value is assigned for an unselected lookup.
            Hashtable ht = new Hashtable();
            // Each lookup follows the same rule: a value above 0 is stored as an int id; "0", or
            // anything that converts to 0 or less, is stored as null.
            if (Format.GetIntByString(this.ddlVendorID.SelectedValue) > 0)
            {
                ht["ServerVendorID"] = Format.GetIntByString(this.ddlVendorID.SelectedValue);
            }
            else
            {
                ht["ServerVendorID"] = null;
            }

            ht["Alias"] = this.txtAlias.Text.Trim();
            ht["AssetNumber"] = this.txtAssetNumber.Text.Trim();
            if (Format.GetIntByString(this.ddlCategoryID.SelectedValue) > 0)
            {
                ht["BusinessCategoryID"] = Format.GetIntByString(this.ddlCategoryID.SelectedValue);
            }
            else
            {
                ht["BusinessCategoryID"] = null;
            }

            if (Format.GetIntByString(this.ddlBusinessOwner.SelectedValue) > 0)
            {
                ht["BusinessOwnerID"] = Format.GetIntByString(this.ddlBusinessOwner.SelectedValue);
            }
            else
            {
                ht["BusinessOwnerID"] = null;
            }

            // The business unit id is read from the read-only text box, not from a drop-down, and
            // follows the same rule of above 0 or null.
            if (Format.GetIntByString(this.txtBusinessUnitID.Text.Trim()) > 0)
            {
                ht["BusinessUnitID"] = Format.GetIntByString(this.txtBusinessUnitID.Text.Trim());
            }
            else
            {
                ht["BusinessUnitID"] = null;
            }

            // Dates are parsed with the same format string InitForm used to display them.
            ht["CommissionedOn"] = Format.GetDatebyString(this.dtbCommissionedOn.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["Console"] = this.txtConsole.Text.Trim();
            ht["CPUConfiguration"] = this.txtCPUConfiguration.Text.Trim();
            ht["CPUCores"] = this.txtCPUCores.Text.Trim();
            ht["CPUSerialNumber"] = this.txtCPUSerialNumber.Text.Trim();
            ht["CPUType"] = this.txtCPUType.Text.Trim();
            ht["DecommissionedOn"] = Format.GetDatebyString(this.dtbDecommissionedOn.Text.Trim(), PublicData.CommonFormatDatetimeString);
            ht["Grid"] = this.txtGrid.Text.Trim();
            ht["IPAddress"] = this.txtIPAddress.Text.Trim();
            if (Format.GetIntByString(this.ddlITOwner.SelectedValue) > 0)
            {
                ht["ITOwnerID"] = Format.GetIntByString(this.ddlITOwner.SelectedValue);
            }
            else
            {
                ht["ITOwnerID"] = null;
            }

            if (Format.GetIntByString(this.ddlManagedBy.SelectedValue) > 0)
            {
                ht["ManagedBy"] = Format.GetIntByString(this.ddlManagedBy.SelectedValue);
            }
            else
            {
                ht["ManagedBy"] = null;
            }

            ht["Notes"] = this.txtNotes.Text.Trim();
            // CPU count is converted to an int, while CPUCores is kept as trimmed text.
            ht["NumberofCPUs"] = Format.GetIntByString(this.txtNumberofCPUs.Text.Trim());
            ht["OS"] = this.txtOS.Text.Trim();
            ht["OSPatchLevel"] = this.txtOSPatchLevel.Text.Trim();
            ht["OSVersion"] = this.txtOSVersion.Text.Trim();
            ht["PatchedOn"] = Format.GetDatebyString(this.dtbPatchedOn.Text.Trim(), PublicData.CommonFormatDatetimeString);
            // Memory and storage capacity are converted from the untrimmed text to decimals.
            ht["PhysicalMemory"] = Format.GetDecimalByObject(this.txtPhysicalMemory.Text);
            if (Format.GetIntByString(this.ddlPrimarySystemAdmin.SelectedValue) > 0)
            {
                ht["PrimarySystemAdmin"] = Format.GetIntByString(this.ddlPrimarySystemAdmin.SelectedValue);
            }
            else
            {
                ht["PrimarySystemAdmin"] = null;
            }

            // Priority, architecture, usage, status and storage type store the selected value
            // string as-is, with no > 0 check.
            ht["Priority"] = this.ddlPriority.SelectedValue;
            ht["RAIDLevel"] = this.txtRAIDLevel.Text.Trim();
            if (Format.GetIntByString(this.ddlSecondarySystemAdmin.SelectedValue) > 0)
            {
                ht["SecondarySystemAdmin"] = Format.GetIntByString(this.ddlSecondarySystemAdmin.SelectedValue);
            }
            else
            {
                ht["SecondarySystemAdmin"] = null;
            }

            ht["SerialNumber"] = this.txtSerialNumber.Text.Trim();
            ht["ServerArchitecture"] = this.ddlServerArchitecture.SelectedValue;
            ht["ServerFunction"] = this.txtServerFunction.Text.Trim();
            ht["ServerLocation"] = this.txtServerLocation.Text.Trim();
            ht["ServerModel"] = this.txtServerModel.Text.Trim();
            ht["ServerName"] = this.txtServerName.Text.Trim();
            ht["ServerUsage"] = this.ddlServerUsage.SelectedValue;
            ht["ServicePack"] = this.txtServicePack.Text.Trim();
            ht["Size"] = this.txtSize.Text.Trim();
            ht["Slot"] = this.txtSlot.Text.Trim();
            ht["Status"] = this.ddlStatus.SelectedValue;
            ht["StorageCapacity"] = Format.GetDecimalByObject(this.txtStorageCapacity.Text);
            ht["StorageType"] = this.ddlStorageType.SelectedValue;
            ht["VirtualMemory"] = Format.GetDecimalByObject(this.txtVirtualMemory.Text);

            // The update path stamps UpdatedBy and UpdatedDate; the insert path stamps CreatedBy
            // and CreatedDate instead.
            if (ServerID > 0) //Update
            {
                ht["UpdatedBy"] = GetUserID();
                ht["UpdatedDate"] = DateTime.Now;
                // The WHERE clause limits the update to this one ServerID. The boolean result only
                // decides which alert text is shown.
                bool updateResult = GetService.UpdateByText(Sql.GetUpdateSql(tableName, ht, string.Format("ServerID = {0}", ServerID)));
                if (updateResult)
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
                }
            }
            else // Insert
            {
                // CreatedBy and CreatedDate are added only here, so updates never change them.
                ht["CreatedBy"] = GetUserID();
                ht["CreatedDate"] = DateTime.Now;
                // The value InsertByText returns is stored in ViewState through ServerID. A later
                // click on Store therefore takes the update path for the new row instead of
                // inserting it again.
                ServerID = GetService.InsertByText(Sql.GetInsertSql(tableName, ht));
                // A positive id counts as success, and the documents link is enabled for the new
                // server. Otherwise ServerID stays at 0 or less, and the next save attempts an
                // insert again.
                if (ServerID > 0)
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", ServerID, (int)PublicData.FoldType.ManageServers, "Manage Manage Servers Documentations"));
                    hlDocuments.Visible = true;
                }
                else
                {
                    // The failure alert passes false as a third argument, unlike the success
                    // alert.
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
                }
            }
        }
    }
}
