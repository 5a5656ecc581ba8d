/*
 * Shows one server's details, read-only, for the ServerID in the query string. On the first
 * request Page_Load sets up the return button, stores the id in ViewState and calls InitForm.
 * InitForm runs the same joined query as the list, limited to that id, and copies each column into
 * a text box or label. It then points the documents link at the documentation list for this
 * server. Postbacks do not reload the data, so the controls keep their values through their own
 * state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Bll;
using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_APP_Database_Server_Servers_UC_OSServerView : BasePage
{
    #region 属性

    /// <summary>
    /// Kept in ViewState so the id outlives the first request, even though the query string is read
    /// only then.
    /// </summary>
    private int ServerID
    {
        get { return Format.GetIntByObject(ViewState["ServerID"]); }
        set { ViewState["ServerID"] = value; }
    }
    #endregion 属性

    #region 方法

    /// <summary>
    ///显示数据
    ///</summary>

    private void InitForm(int ServerID)
    {
        // Ids of zero or below skip the query, leaving every control at its markup default and the
        // documents link unchanged.
        if (ServerID > 0)
        {
            #region 新增 查询顺序固定

            // The id is an int formatted into the SQL, so only digits reach the where clause: id
            // 42 gives "where ser.ServerID = 42". The joins match the list page, so names such as
            // VendorName and ITOwner come back as display text instead of keys.
            string selectSql = string.Format(
@"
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
            #endregion
            DataView dw = GetDataViewFromDataSet(GetService.SelectByText(selectSql));
            // Fills the form only when a row exists. An id with no matching server leaves the form
            // empty, with no message.
            if (dw != null && dw.Count > 0)
            {
                lblVendorName.Text = Format.GetStringByObject(dw[0]["VendorName"]);
                txtServerName.Text = Format.GetStringByObject(dw[0]["ServerName"]);
                txtAlias.Text = Format.GetStringByObject(dw[0]["Alias"]);
                txtIPAddress.Text = Format.GetStringByObject(dw[0]["IPAddress"]);
                txtOS.Text = Format.GetStringByObject(dw[0]["OS"]);
                txtOSVersion.Text = Format.GetStringByObject(dw[0]["OSVersion"]);
                txtOSPatchLevel.Text = Format.GetStringByObject(dw[0]["OSPatchLevel"]);
                txtServicePack.Text = Format.GetStringByObject(dw[0]["ServicePack"]);
                lblServerArchitecture.Text = Format.GetStringByObject(dw[0]["ServerArchitecture"]);
                txtCPUType.Text = Format.GetStringByObject(dw[0]["CPUType"]);
                txtNumberofCPUs.Text = Format.GetStringByObject(dw[0]["NumberofCPUs"]);
                txtCPUCores.Text = Format.GetStringByObject(dw[0]["CPUCores"]);
                txtCPUSerialNumber.Text = Format.GetStringByObject(dw[0]["CPUSerialNumber"]);
                txtCPUConfiguration.Text = Format.GetStringByObject(dw[0]["CPUConfiguration"]);
                txtPhysicalMemory.Text = Format.GetStringByObject(dw[0]["PhysicalMemory"]);
                txtVirtualMemory.Text = Format.GetStringByObject(dw[0]["VirtualMemory"]);
                txtServerFunction.Text = Format.GetStringByObject(dw[0]["ServerFunction"]);
                lblServerUsage.Text = Format.GetStringByObject(dw[0]["ServerUsage"]);
                lblPriority.Text = Format.GetStringByObject(dw[0]["Priority"]);
                // Dates are formatted with the shared PublicData.CommonFormatDatetimeString
                // pattern.
                lblPatchedOn.Text = Format.GetStringByObject(dw[0]["PatchedOn"], PublicData.CommonFormatDatetimeString);
                txtServerModel.Text = Format.GetStringByObject(dw[0]["ServerModel"]);
                txtAssetNumber.Text = Format.GetStringByObject(dw[0]["AssetNumber"]);
                txtSerialNumber.Text = Format.GetStringByObject(dw[0]["SerialNumber"]);
                txtServerLocation.Text = Format.GetStringByObject(dw[0]["ServerLocation"]);
                txtSize.Text = Format.GetStringByObject(dw[0]["Size"]);
                txtGrid.Text = Format.GetStringByObject(dw[0]["Grid"]);
                txtSlot.Text = Format.GetStringByObject(dw[0]["Slot"]);
                txtConsole.Text = Format.GetStringByObject(dw[0]["Console"]);
                lblStorageType.Text = Format.GetStringByObject(dw[0]["StorageType"]);
                txtRAIDLevel.Text = Format.GetStringByObject(dw[0]["RAIDLevel"]);
                txtStorageCapacity.Text = Format.GetStringByObject(dw[0]["StorageCapacity"]);
                lblStatus.Text = Format.GetStringByObject(dw[0]["Status"]);
                lblCommissionedOn.Text = Format.GetStringByObject(dw[0]["CommissionedOn"], PublicData.CommonFormatDatetimeString);
                lblDecommissionedOn.Text = Format.GetStringByObject(dw[0]["DecommissionedOn"], PublicData.CommonFormatDatetimeString);
                // Shows the raw business-unit key; the next three fields show the names that the
                // join resolved from it.
                txtBusinessUnitID.Text = Format.GetStringByObject(dw[0]["BusinessUnitID"]);
                txtDivision.Text = Format.GetStringByObject(dw[0]["Division"]);
                txtDepartment.Text = Format.GetStringByObject(dw[0]["Department"]);
                txtGroup.Text = Format.GetStringByObject(dw[0]["Group"]);
                txtBusinessOwner.Text = Format.GetStringByObject(dw[0]["BusinessOwner"]);
                lblITOwner.Text = Format.GetStringByObject(dw[0]["ITOwner"]);
                lblManagedBy.Text = Format.GetStringByObject(dw[0]["ManagedByName"]);
                lblPrimarySystemAdmin.Text = Format.GetStringByObject(dw[0]["PrimarySystemAdminName"]);
                lblSecondarySystemAdmin.Text = Format.GetStringByObject(dw[0]["SecondarySystemAdminName"]);
                txtNotes.Text = Format.GetStringByObject(dw[0]["Notes"]);
                lblCategory.Text = Format.GetStringByObject(dw[0]["Category"]);
                // A void href keeps the link from navigating, so only the onclick runs and opens
                // the documentation list in an 800 by 600 window. RelatedID and FoldTypeID tell
                // that list which server's documents to show.
                hlDocuments.NavigateUrl = "javascript: void(0);";
                hlDocuments.Attributes.Add("onclick",
                                            string.Format(
                                                "OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                                                ServerID, (int)PublicData.FoldType.ManageServers, "Manage Manage Servers Documentations"));
                // Set visible only after a server record has loaded.
                hlDocuments.Visible = true;
            }
        }
    }

    #endregion 方法

    #region 事件

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack == false)
        {
            // When a referring page is known, Return goes back to it, with the URL
            // JavaScript-encoded into the inline script. Without a referrer, the button is
            // relabelled Close and shuts the current window.
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            // A missing or empty parameter leaves ServerID unset. A non-numeric value makes
            // Int32.Parse throw a FormatException before any data loads.
            if (Request.Params["ServerID"] != null && Request.Params["ServerID"] != "")
            {
                ServerID = Int32.Parse(Request.Params["ServerID"]);
            }
            InitForm(ServerID);
        }
    }

    #endregion 事件
}
