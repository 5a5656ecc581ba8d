/*
 * Creates or edits one application record, taking the record ID from the ID query parameter and
 * keeping it in view state across postbacks. On first load, Page_Load fills every drop-down and
 * then calls InitForm. InitForm copies the stored row into the controls, which only works once the
 * lists hold items to select. cmdStore_Click first rejects a name already used by another record,
 * case-insensitively. It then gathers the form into a column-to-value Hashtable, turning
 * unselected "0" choices into nulls, and issues either an UPDATE keyed on APPID or an INSERT whose
 * new ID becomes the current record. Both paths enable a link that opens the document manager for
 * this record.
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
using Raltatix.Tool;
using Raltatix.Web;
using Raltatix.Bll;
using Raltatix.Model;

public partial class UserControls_APP_Database_Server_Application_UC_ApplicationEdit : BasePage
{
    #region Init & Properties
    /// <summary>
    /// Shares the permission name of the applications list, so the same visit rights govern both
    /// the list and this form.
    /// </summary>
    const string currentPagePermissionName = "APP_Database_Server/Application/UC_ApplicationsList";
    /// <summary>
    /// Filled by reference from the permission check; not read again in this form.
    /// </summary>
    bool isDeleted;
    /// <summary>
    /// Target table for the duplicate check and for the generated INSERT and UPDATE statements.
    /// </summary>
    string tableName = "APP_Applications";
    protected override void OnInit(EventArgs e)
    {
        // cmdStore is handed to the permission check together with isDeleted.
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDeleted);
        base.OnInit(e);
    }

    /// <summary>
    /// Kept in view state so that a record created by the first save is updated, not inserted
    /// again, on later saves; a value of 0 or less means a new record.
    /// </summary>
    protected Int32 RID
    {
        set
        {
            ViewState["RID"] = value;
        }
        get
        {
            return Format.GetIntByObject(ViewState["RID"]);
        }
    }
    private void InitForm(int RID)
    {
        // Non-positive IDs leave the form blank for a new entry.
        if (RID > 0)
        {
            DataView dv = GetDataViewFromDataSet(GetService.APP_Application_SelectByPK(RID));
            if (dv != null && dv.Count > 0)
            {
                txtProductName.Text = Format.GetStringByObject(dv[0]["ProductName"]);
                // The application name field is filled from the product name, so the name shown,
                // and later saved, is the product's name.
                txtApplicationName.Text = txtProductName.Text;
                // The product ID travels in a hidden field and is saved from it as ProductID.
                hidProductID.Value = Format.GetStringByObject(dv[0]["ProductID"]);
                txtPatchLevel.Text = Format.GetStringByObject(dv[0]["PatchLevel"]);
                dtbPatchedOnDate.Text = Format.GetStringByObject(dv[0]["PatchedOnDate"], PublicData.CommonFormatDatetimeString);
                // Each InitDropDownList call selects the list item whose value matches the stored
                // ID, so the lists must already be bound.
                Format.InitDropDownList(ddlBusinessCategoryID, "", Format.GetStringByObject(dv[0]["BusinessCategoryID"]));
                txtFuncation.Text = Format.GetStringByObject(dv[0]["ApplicationFuncation"]);
                Format.InitDropDownList(DDPriority, "", Format.GetStringByObject(dv[0]["Priority"]));
                txtBusinessUnitID.Text = Format.GetStringByObject(dv[0]["BusinessUnitID"]);
                txtDivision.Text = Format.GetStringByObject(dv[0]["Division"]);
                txtDepartment.Text = Format.GetStringByObject(dv[0]["Department"]);
                txtGroup.Text = Format.GetStringByObject(dv[0]["Group"]);
                Format.InitDropDownList(ddlBusinessOwnerID, "", Format.GetStringByObject(dv[0]["BusinessOwnerID"]));
                Format.InitDropDownList(ddlITOwnerID, "", Format.GetStringByObject(dv[0]["ITOwnerID"]));
                Format.InitDropDownList(ddlApplicationManagerID, "", Format.GetStringByObject(dv[0]["ApplicationManagerID"]));
                Format.InitDropDownList(ddlPrimarySupportUserID, "", Format.GetStringByObject(dv[0]["PrimarySupportUserID"]));
                Format.InitDropDownList(ddlSecondarySupportUserID, "", Format.GetStringByObject(dv[0]["SecondarySupportUserID"]));
                Format.InitDropDownList(ddlStatus, "", Format.GetStringByObject(dv[0]["Status"]));
                dtbGoLiveDate.Text = Format.GetStringByObject(dv[0]["GoLiveDate"], PublicData.CommonFormatDatetimeString);
                dtbDecommissionedOn.Text = Format.GetStringByObject(dv[0]["DecommissionedOn"], PublicData.CommonFormatDatetimeString);
                txtDepartment.Text = Format.GetStringByObject(dv[0]["Department"]);
                txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                hlDocuments.NavigateUrl = "javascript: void(0);";
                // The document manager is opened with this record's ID and the Application fold
                // type, so documents attach to this application.
                hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", RID, (int)PublicData.FoldType.Application, "Manage Application Documentations"));
                hlDocuments.Text = "View";
                hlDocuments.Visible = true;
            }
        }
    }
   
    #endregion
    #region Private Methods

    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // With a referring page, Return navigates back to it (the URL is JavaScript-string
            // encoded for the inline handler); without one, the button closes the window instead.
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "CloseSelf();");
            }
            // These fields carry a client-side ReadOnly attribute, so users cannot type into them;
            // their values come from the loaded record or from client script.
            txtApplicationName.Attributes.Add("ReadOnly", "true");
            txtProductName.Attributes.Add("ReadOnly", "true");
            ddlStatus.Attributes.Add("onchange", "ChangeStatus()");
            txtBusinessUnitID.Attributes.Add("ReadOnly", "true");
            txtDivision.Attributes.Add("ReadOnly", "true");
            txtDepartment.Attributes.Add("ReadOnly", "true");
            txtGroup.Attributes.Add("ReadOnly", "true");
            
            // The contact list is bound once here, and the four lists below reuse its DataSource
            // and field names instead of fetching contacts again.
            Web_CL_ContactList.BindDropDownList(ddlITOwnerID);
            // The "--" placeholder has value "0", which cmdStore_Click saves as null because only
            // values above 0 are kept.
            ddlITOwnerID.Items.Insert(0, new ListItem("--", "0"));
           

            ddlBusinessOwnerID.DataSource = ddlITOwnerID.DataSource;
            ddlBusinessOwnerID.DataTextField = ddlITOwnerID.DataTextField;
            ddlBusinessOwnerID.DataValueField = ddlITOwnerID.DataValueField;
            ddlBusinessOwnerID.DataBind();
            ddlBusinessOwnerID.Items.Insert(0, new ListItem("--", "0"));

            ddlApplicationManagerID.DataSource = ddlITOwnerID.DataSource;
            ddlApplicationManagerID.DataTextField = ddlITOwnerID.DataTextField;
            ddlApplicationManagerID.DataValueField = ddlITOwnerID.DataValueField;
            ddlApplicationManagerID.DataBind();
            ddlApplicationManagerID.Items.Insert(0, new ListItem("--", "0"));

            ddlPrimarySupportUserID.DataSource = ddlITOwnerID.DataSource;
            ddlPrimarySupportUserID.DataTextField = ddlITOwnerID.DataTextField;
            ddlPrimarySupportUserID.DataValueField = ddlITOwnerID.DataValueField;
            ddlPrimarySupportUserID.DataBind();
            ddlPrimarySupportUserID.Items.Insert(0, new ListItem("--", "0"));

            ddlSecondarySupportUserID.DataSource = ddlITOwnerID.DataSource;
            ddlSecondarySupportUserID.DataTextField = ddlITOwnerID.DataTextField;
            ddlSecondarySupportUserID.DataValueField = ddlITOwnerID.DataValueField;
            ddlSecondarySupportUserID.DataBind();
            ddlSecondarySupportUserID.Items.Insert(0, new ListItem("--", "0"));

            hlAddProduct.NavigateUrl = "javascript: void(0);";
            hlAddProduct.Attributes.Add("onclick", "AddProduct()");

            WebBusinessCategories.BindDropDownList(ddlBusinessCategoryID);
            // Moves an existing "Other" category to the end of the list; if none exists, one is
            // appended with value "0", so choosing it stores a null category.
            ListItem li = ddlBusinessCategoryID.Items.FindByText("Other");
            if (li != null)
            {
                ddlBusinessCategoryID.Items.Remove(li);
                ddlBusinessCategoryID.Items.Add(li);
            }
            else
            {
                ddlBusinessCategoryID.Items.Add(new ListItem("Other", "0"));
            }

            // A missing or blank ID leaves RID at its view-state value, so InitForm shows an empty
            // form.
            if (Request.Params["ID"] != null && Request.Params["ID"].Trim() != "")
            {
                RID = Format.GetIntByObject(Request.Params["ID"]);
            }

            InitForm(RID);
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is saved unless all page validators pass.
        if (Page.IsValid)
        {
            // Checks case-insensitively for another row with the same application name. The APPID
            // test excludes the record being edited: when editing RID 7, a match on APPID 7 is
            // ignored but a match on APPID 12 is reported. For a new record RID is 0, so every
            // saved row counts.
            DataView dvSame = GetDataViewFromDataSet(this.GetService.SelectByParameters("1", tableName, string.Format("upper(ApplicationName) = upper('{0}') and (APPID <> {1} or APPID <= 0)", Sql.FilterInsertString(txtApplicationName.Text.Trim()), RID)));
            if (dvSame != null && dvSame.Count > 0)
            {
                this.GenerateClientAlerm(Page, "Error: Data Already Exists.", false);
                return;
            }

            // Keys are column names; Sql.GetUpdateSql and Sql.GetInsertSql build the statement
            // from them, and null entries stand for "no value".
            Hashtable htb = new Hashtable();
            htb["ApplicationName"] = txtApplicationName.Text.Trim();
            htb["ApplicationFuncation"] = txtFuncation.Text.Trim();
            // Each ID field is stored only when it parses above 0; the "--" placeholder and the
            // "Other" fallback both resolve to 0 and become null.
            if (Format.GetIntByString(ddlBusinessCategoryID.SelectedValue) > 0)
            {
                htb["BusinessCategoryID"] = Format.GetIntByString(ddlBusinessCategoryID.SelectedValue);
            }
            else
            {
                htb["BusinessCategoryID"] = null;
            }

            if (Format.GetIntByString(ddlBusinessOwnerID.SelectedValue) > 0)
            {
                htb["BusinessOwnerID"] = Format.GetIntByString(ddlBusinessOwnerID.SelectedValue);
            }
            else
            {
                htb["BusinessOwnerID"] = null;
            }
            
            if (Format.GetIntByString(txtBusinessUnitID.Text.Trim()) > 0)
            {
                htb["BusinessUnitID"] = Format.GetIntByString(txtBusinessUnitID.Text.Trim());
            }
            else
            {
                htb["BusinessUnitID"] = null;
            }
            
            // Dates are parsed with the same format string InitForm uses to display them.
            htb["DecommissionedOn"] = Format.GetDatebyString(dtbDecommissionedOn.Text, PublicData.CommonFormatDatetimeString);
            htb["Description"] = txtDescription.Text.Trim();
            htb["GoLiveDate"] = Format.GetDatebyString(dtbGoLiveDate.Text, PublicData.CommonFormatDatetimeString);
            if (Format.GetIntByString(ddlITOwnerID.SelectedValue) > 0)
            {
                htb["ITOwnerID"] = Format.GetIntByString(ddlITOwnerID.SelectedValue);
            }
            else
            {
                htb["ITOwnerID"] = null;
            }

            if (Format.GetIntByString(ddlApplicationManagerID.SelectedValue) > 0)
            {
                htb["ApplicationManagerID"] = Format.GetIntByString(ddlApplicationManagerID.SelectedValue);
            }
            else
            {
                htb["ApplicationManagerID"] = null;
            }
            if (Format.GetIntByString(ddlPrimarySupportUserID.SelectedValue) > 0)
            {
                htb["PrimarySupportUserID"] = Format.GetIntByString(ddlPrimarySupportUserID.SelectedValue);
            }
            else
            {
                htb["PrimarySupportUserID"] = null;
            }
            if (Format.GetIntByString(ddlSecondarySupportUserID.SelectedValue) > 0)
            {
                htb["SecondarySupportUserID"] = Format.GetIntByString(ddlSecondarySupportUserID.SelectedValue);
            }
            else
            {
                htb["SecondarySupportUserID"] = null;
            }
            htb["Notes"] = txtNotes.Text.Trim();
            htb["PatchedOnDate"] = Format.GetDatebyString(dtbPatchedOnDate.Text, PublicData.CommonFormatDatetimeString);
            htb["PatchLevel"] = txtPatchLevel.Text.Trim();
            // For a drop-down list, Text returns the selected value.
            htb["Priority"] = DDPriority.Text.Trim();
            htb["ProductID"] = Format.GetIntByString(hidProductID.Value);
            htb["Status"] = ddlStatus.SelectedValue;
            // A positive RID means the record exists, so only the update stamps are set; a new
            // record gets the creation stamps instead.
            if (RID > 0)
            {
                htb["UpdatedBy"] = GetUserID();
                htb["UpdatedDate"] = DateTime.Now;

                // The WHERE clause limits the update to the one row with this APPID.
                bool success = this.GetService.UpdateByText(Sql.GetUpdateSql(tableName, htb, string.Format("APPID = {0}", RID)));
                if (success)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
                }
            }
            else
            {
                htb["CreatedBy"] = GetUserID();
                htb["CreatedDate"] = DateTime.Now;

                // The returned ID replaces RID in view state, so the next Store on this page
                // updates the new row.
                RID = this.GetService.InsertByText(Sql.GetInsertSql(tableName, htb));
                if (RID > 0)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));

                    // The documents link is enabled only after a successful insert, because it
                    // needs the new record's ID.
                    hlDocuments.NavigateUrl = "javascript: void(0);";
                    hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", RID, (int)PublicData.FoldType.Application, "Manage Application Documentations"));
                    hlDocuments.Text = "View";
                    hlDocuments.Visible = true;
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
                }
            }
        }
    }
}
