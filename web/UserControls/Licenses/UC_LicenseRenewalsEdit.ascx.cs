/*
 * Edits one license renewal. On first load the LicenseModelID and RenewalID request values go to
 * view state. LoadData then fills the form from the renewal row, including vendor, model and
 * product names in read-only boxes, and sets up the documents link. cmdStore_Click builds a
 * renewal model from the fields and updates when RenewalID is positive; otherwise it inserts,
 * keeps the new ID and sets up the documents link for it. Numeric boxes are rewritten in fixed
 * formats, so they show the values as parsed.
 */
using System;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Raltatix.Tool;
using Raltatix.Web;
using Raltatix.Model;
using Raltatix.Bll;

public partial class UserControls_Licenses_UC_LicenseRenewalsEdit : BasePage
{
    private const string currentPagePermissionName = "Licenses/UC_LicenseRenewalsList";
    private bool isDelete = true;
    private const string Documents =
           "~/Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}";
    protected override void OnInit(EventArgs e)
    {
        // isDelete is passed by reference along with the save button, so the permission check can
        // set it.
        base.IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);

        base.OnInit(e);
    }

    public int LicenseModelID
    {
        get
        {
            return Format.GetIntByObject(this.ViewState["LicenseModelID"]);
        }
        set
        {
            this.ViewState["LicenseModelID"] = value;
        }
    }
    /// <summary>
    /// 0 means a new renewal; after the first successful save it becomes the inserted ID, so later
    /// clicks update.
    /// </summary>
    public int RenewalID
    {
        get
        {
            return Format.GetIntByObject(ViewState["RenewalID"]);
        }
        set
        {
            ViewState["RenewalID"] = value;
        }
    }
    private void LoadData()
    {
        // Nothing is loaded for a new renewal, so the documents link is not set up here.
        if (RenewalID > 0)
        {
            DataSet ds = GetService.App_LicenseRenewals_GetByPK(RenewalID);

            DataView dv = base.GetDataViewFromDataSet(ds);

            if (dv != null && dv.Count > 0)
            {
                // Only the first row of the result is used.
                Format.InitDropDownList(ddlLicenseTerm, "", Format.GetStringByObject(dv[0]["LicenseTerm"]));
                txtLicenseModelID.Text = Format.GetStringByObject(dv[0]["LicenseModelID"]);

                txtVendor.Text = Format.GetStringByObject(dv[0]["OrganizationName"]);
                txtLicenseModelName.Text = Format.GetStringByObject(dv[0]["ModelName"]);
                txtProduct.Text = Format.GetStringByObject(dv[0]["ProductName"]);

                Format.InitDropDownList(
                    ddlRenewalType,
                    Format.GetStringByObject(dv[0]["RenewalType"]), //授权类型
                    "");
                // Dates are shown in the same common format that cmdStore_Click uses to parse them
                // back, so the text format survives a round trip.
                this.dtbRenewedOn.Text = Format.GetStringByObject(dv[0]["RenewedOn"], PublicData.CommonFormatDatetimeString);


                // Amount and factor show two decimals and Unit none; for example 12.5 shows as
                // "12.50" and a unit of 3 as "3".
                this.txtAmount.Text = Format.GetDecimalByObject(dv[0]["Amount"]).ToString("f2");


                this.dtbNextRenewalDate.Text = Format.GetStringByObject(dv[0]["NextRenewalDate"], PublicData.CommonFormatDatetimeString);

                this.txtUnit.Text = Format.GetDecimalByObject(dv[0]["Unit"]).ToString("f0");
                this.txtMultiplyingFactor.Text = Format.GetDecimalByObject(dv[0]["MultiplyingFactor"]).ToString("f2");
                this.txtPONumber.Text = Format.GetStringByObject(dv[0]["PONumber"]);
                this.txtContractID.Text = Format.GetStringByObject(dv[0]["ContractID"]);
                this.txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);

                // The link does nothing by itself. Its click runs the page's OpenUrl script, which
                // opens this renewal's document list, tagged with the license-renewal folder type,
                // in an 800 by 600 window.
                hlDocuments.NavigateUrl = "javascript: void(0);";
                hlDocuments.Attributes.Add(
                    "onclick",
                    string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                     RenewalID, ((int)PublicData.FoldType.LicenseRenewals).ToString(), "Manage License Renewals Documentations"));
                hlDocuments.Visible = true;
            }
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            //新增按钮脚本
            if (null != Request.UrlReferrer)
            {
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                this.cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            // These boxes hold values copied from the renewal row and are made read-only in the
            // browser.
            this.txtLicenseModelID.Attributes.Add("ReadOnly", "true");
            this.txtLicenseModelName.Attributes.Add("ReadOnly", "true");
            this.txtVendor.Attributes.Add("ReadOnly", "true");
            this.txtProduct.Attributes.Add("ReadOnly", "true");

            if (Request.Params["LicenseModelID"] != null && Request.Params["LicenseModelID"].Trim() != "")
            {
                LicenseModelID = int.Parse(Request.Params["LicenseModelID"]);
            }

            if (Request.Params["RenewalID"] != null && Request.Params["RenewalID"].Trim() != "")
            {
                RenewalID = int.Parse(Request.Params["RenewalID"]);
            }
            LoadData();
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid)
            return;

        APP_LicenseRenewalsModel item = new APP_LicenseRenewalsModel();
        //取页面值
        //模型
        item.LicenseTerm = ddlLicenseTerm.SelectedValue;
        // The model ID saved comes from the read-only box filled by LoadData, not from the
        // LicenseModelID property.
        item.LicenseModelID = Format.GetIntByString(this.txtLicenseModelID.Text.Trim());
        item.RenewalID = this.RenewalID;
        item.RenewalType = ddlRenewalType.SelectedValue;
        item.RenewedOn = Format.GetDatebyString(dtbRenewedOn.Text.Trim(), PublicData.CommonFormatDatetimeString);
        item.Amount = Format.GetDecimalByString(this.txtAmount.Text.Trim());
        // The parsed amount is written back, so input like "7.5" shows as "7.50" after the
        // postback; the multiplying factor gets the same treatment.
        txtAmount.Text = item.Amount.ToString("f2");
        item.NextRenewalDate = Format.GetDatebyString(dtbNextRenewalDate.Text.Trim(), PublicData.CommonFormatDatetimeString);
        item.Unit = Format.GetIntByString(this.txtUnit.Text.Trim());
        item.MultiplyingFactor = Format.GetDecimalByString(this.txtMultiplyingFactor.Text.Trim());
        txtMultiplyingFactor.Text = item.MultiplyingFactor.ToString("f2");
        item.PONumber = this.txtPONumber.Text.Trim();
        item.ContractID = this.txtContractID.Text.Trim();
        item.Notes = this.txtNotes.Text.Trim();



        if (RenewalID > 0)
        {
            bool updated = GetService.App_LicenseRenewals_Update(item);
            if (updated)
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
            }
            else
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
        }
        else
        {
            // Keeping the returned ID turns the next save into an update and gives the documents
            // link the new renewal to attach to. A non-positive result keeps add mode and leaves
            // the link unset.
            RenewalID = GetService.App_LicenseRenewals_Add(item);
            if (RenewalID > 0)
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));


                hlDocuments.NavigateUrl = "javascript: void(0);";
                hlDocuments.Attributes.Add(
                    "onclick",
                    string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)",
                     RenewalID, ((int)PublicData.FoldType.LicenseRenewals).ToString(), "Manage License Renewals Documentations"));
                hlDocuments.Visible = true;
            }
            else
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
        }
    }
}
