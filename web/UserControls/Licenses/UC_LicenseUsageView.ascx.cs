/*
 * Shows one license usage record, fetched with a single joined SQL query that brings in the model,
 * product, vendor, model type, server, business unit and IT owner names alongside the usage row.
 * The usage ID is read from the query string on the first request and held in view state, and
 * ShowInfo then fills the page controls from the first returned row. The Return button goes back
 * to the referrer or, when there is none, closes the window. The license total is computed from
 * Unit times MultiplyingFactor.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Raltatix.Bll.Licenses;
using Raltatix.Tool;


    public partial class UserControls_Licenses_UC_LicenseUsageView : Raltatix.Web.BasePage
    {
        const string DateTimeFormat = "yyyy-MM-dd";

        #region properties

        /// <summary>
        /// Set from the query string once; 0 or less makes ShowInfo skip the query entirely.
        /// </summary>
        int UsageID
        {
            set { ViewState["UsageID"] = value; }
            get { return Format.GetIntByObject(ViewState["UsageID"]); }
        }

        #endregion

        #region methods

        private void ShowInfo()
        {
            if (UsageID > 0)
            {
                // UsageID is an int, so {0} receives a formatted integer. The left joins keep the
                // usage row even when its model, server, business unit or owner is missing, and
                // those columns then come back as DBNull. In T-SQL a NULL first or last name makes
                // the whole ITOwner value NULL. The aliases VendorName, TypeName and ITOwner are
                // the names read below.
                string strSql = string.Format(@"
select li.*,model.ModelName,pro.ProductName, con.OrganizationName VendorName,
typ.Type TypeName, ser.ServerName, uni.Division, uni.Department, uni.[Group],
tac.FirstName + ' ' + tac.LastName ITOwner
from APP_LicenseUsage li
left join App_LicenseModels model on li.LicenseModelID = model.LicenseModelID
left join CO_Products pro on model.ProductID = pro.ProductID
left join CO_Contactor con on model.ContactorID = con.ContactorID
left join App_LicenseModelType typ on model.ModelTypeID = typ.TypeId
left join OS_Server ser on li.ServerID = ser.ServerID
left join DB_BusinessUnits uni on uni.UnitTypeID = li.BusinessUnitID
left join CL_ContactList tac on tac.ContactID = li.ITOwnerID
where li.UsageID = {0}
", UsageID);
                // Only the first row is used; Status, InstallatedOn, Unit, MultiplyingFactor,
                // InstallationType and Notes come from the li.* columns of the usage table.
                DataView dv = GetDataViewFromDataSet(GetService.SelectByText(strSql));
                if (dv != null && dv.Count > 0)
                {
                    txtUsageID.Text = Format.GetStringByObject(dv[0]["UsageID"]);
                    lblVendor.Text = Format.GetStringByObject(dv[0]["VendorName"]);
                    lblProduct.Text = Format.GetStringByObject(dv[0]["ProductName"]);
                    txtLicenseModelName.Text = Format.GetStringByObject(dv[0]["ModelName"]);
                    lblModelType.Text = Format.GetStringByObject(dv[0]["TypeName"]);
                    txtDivision.Text = Format.GetStringByObject(dv[0]["Division"]);
                    txtDepartment.Text = Format.GetStringByObject(dv[0]["Department"]);
                    // The column is read by its plain name; the brackets around Group appear only
                    // in the SQL text.
                    txtGroup.Text = Format.GetStringByObject(dv[0]["Group"]);
                    txtStatus.Text = Format.GetStringByObject(dv[0]["Status"]);
                    txtServerID.Text = Format.GetStringByObject(dv[0]["ServerName"]);
                    txtInstallatedOn.Text = Format.GetStringByObject(dv[0]["InstallatedOn"]);

                    // For example, Unit 2 and factor 0.5 show as "2.00" and "0.50", with a total
                    // of "1.00".
                    decimal unit = Format.GetDecimalByObject(dv[0]["Unit"]);
                    decimal multi = Format.GetDecimalByObject(dv[0]["MultiplyingFactor"]);

                    txtUnit.Text = unit.ToString("f2");
                    txtMultiplyingFactor.Text = multi.ToString("f2");
                    decimal licenseTotal = unit * multi;
                    txtTotal.Text = licenseTotal.ToString("f2");
                    txtInstallationType.Text = Format.GetStringByObject(dv[0]["InstallationType"]);
                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                    txtITOwner.Text = Format.GetStringByObject(dv[0]["ITOwner"]);
                }
            }
        }
        #endregion

        #region events

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (null != Request.UrlReferrer)
                {
                    // The referrer URL is JavaScript-encoded because it is placed inside a
                    // single-quoted script string.
                    cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
                }
                else
                {
                    cmdReturn.Value = "Close";
                    cmdReturn.Attributes.Add("onclick", "self.close();");
                }

                // A missing or blank ID leaves UsageID at 0, so ShowInfo runs no query.
                if (Request.Params["UsageID"] != null && Request.Params["UsageID"].Trim() != "")
                {
                    UsageID = Format.GetIntByObject(Request.Params["UsageID"]);
                }

                ShowInfo();
            }
        }
        #endregion
    }
