/*
 * Edits one document library entry tied to a product, creating it when no positive ID is held and
 * updating it otherwise. On first load, Page_Load reads ID and ProductID from the request into
 * ViewState, fills the product list, preselects a product and calls BindForm to load an existing
 * record. ViewState carries both IDs into the later postback, where btnSubmit_Click rejects a
 * duplicate and then turns a column-to-value Hashtable into INSERT or UPDATE SQL. Once the record
 * has a positive ID, the documents link is wired to open the manage page for it.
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
using Raltatix.Web;
using Raltatix.Model;
using Raltatix.Service;
using Raltatix.Tool;

public partial class UserControls_Product_UC_CO_DocumentLibraryEdit : BasePage
{
    private const string currentPagePermissionName = "Product/UC_CO_DocumentLibraryList";
    private string tableName = "CO_DocumentLibrary";
    private bool isDelete = true;

    /// <summary>
    /// 初始化页
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        // The permission check uses the list page's permission name and is handed the submit
        // button and isDelete by reference before base initialisation runs.
        IsPermissionToVisit(currentPagePermissionName, this.btnSubmit, ref isDelete);
        base.OnInit(e);
    }

    /// <summary>
    /// The record being edited is kept in ViewState, so the value read from the query string on
    /// first load is still there when btnSubmit_Click runs on postback. A value of zero or less
    /// means a new record.
    /// </summary>
    public int iID
    {
        get { return Format.GetIntByObject(ViewState["iID"]); }
        set { ViewState["iID"] = value; }
    }


    public int ProductId
    {
        get { return Format.GetIntByObject(ViewState["ProductId"]); }
        set { ViewState["ProductId"] = value; }
    }

    /// <summary>
    /// 页面装载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            //绑定返回按钮事件
            if (null != Request.UrlReferrer)
            {
                // When there is a referrer, the return button navigates back to it. The URL is
                // JavaScript-string-encoded because it is placed inside a single-quoted script
                // literal.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // Without a referrer there is nowhere to go back to, so the button is relabelled
                // and closes the window instead.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (Request.Params["ProductID"] != null)
            {
                ProductId = Format.GetIntByObject(Request.Params["ProductID"]);
            }
            // The list is filled before the preselection below, which needs its items to exist.
            // BindForm runs last, so a stored record's product replaces the one from the query
            // string.
            Web_COProducts.BindDropDownList(ddlProduct);
            if (ProductId > 0)
            {
                Format.InitDropDownList(ddlProduct, "", ProductId.ToString());
            }
            BindForm();
        }
    }
    /// <summary>
    /// Saves the form by running the duplicate check first, then an update when iID is positive or
    /// an insert otherwise, and reports the outcome in a client alert.
    /// </summary>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        //检查记录是否存在
        DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(DocumentName) = upper('{0}') AND upper(DocumentType) = upper('{1}') AND ProductId = {2}\r\nand (ID <> {3} or ID <= 0)",
            Raltatix.Tool.Sql.FilterInsertString(txtDocumentName.Text.Trim()), Raltatix.Tool.Sql.FilterInsertString(ddlDocument.SelectedValue), Format.GetIntByString(ddlProduct.SelectedValue), iID)));
        // The query above compares name and type case-insensitively and leaves out the record
        // itself. When editing ID 7, row 7 is excluded through ID <> 7; for a new record iID is 0,
        // so every existing row is compared. Any hit stops the save before anything is written.
        if (dv != null && dv.Count > 0)
        {
            GenerateClientAlerm(this.Page, "Error: Data Already Exists.", false);
            return;
        }
        Hashtable ht = new Hashtable();
        ht["ProductId"] = Format.GetIntByString(ddlProduct.SelectedValue);
        ht["DocumentType"] = ddlDocument.SelectedValue;
        ht["DocumentName"] = txtDocumentName.Text.Trim();
        ht["Description"] = txtDescription.Text.Trim();
        ht["Notes"] = txtNotes.Text.Trim();
        if (iID > 0)
        {
            ht["UpdatedBy"] = GetUserID();
            ht["UpdatedDate"] = DateTime.Now;
            bool bResult = GetService.UpdateByText(Raltatix.Tool.Sql.GetUpdateSql(tableName, ht, string.Format("ID = {0}", iID)));
            if (bResult)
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
            ht["CreatedBy"] = GetUserID();
            ht["CreatedDate"] = DateTime.Now;
            // The returned ID is stored in iID, so another click on submit takes the update branch
            // for the same row instead of inserting again. A result of zero or less is reported as
            // a failed save.
            iID = GetService.InsertByText(Raltatix.Tool.Sql.GetInsertSql(tableName, ht));
            if (iID > 0)
            {
                GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));

                // The manage-documents link needs the new ID as RelatedID, so it becomes visible
                // only after a successful insert. Its href does nothing, and the popup is opened
                // from onclick.
                hlDocuments.NavigateUrl = "javascript: void(0);";
                hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.ProductDocuments, "Manage Product Documents Documentations"));
                hlDocuments.Visible = true;
            }
            else
            {
                GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
            }
        }
    }

    /// <summary>
    /// Loads the stored record when iID is positive. The left joins keep the row even when its
    /// product or vendor has no match, and only the document's own columns are bound to controls.
    /// </summary>
    public void BindForm()
    {
        if (iID > 0)
        {
            string sql = string.Format(@"
select doc.*, pro.ProductName, pro.ProductVersion, pro.ProductEdition, pro.ProductSuit, con.OrganizationName VendorName
from CO_DocumentLibrary doc
left join CO_Products pro
on doc.ProductId = pro.ProductID
left join CO_Contactor con
on pro.VendorID = con.ContactorID
where ID = {0}
                    ", iID);
            DataView dv = GetDataViewFromDataSet(GetService.SelectByText(sql));
            if (dv != null && dv.Count > 0)
            {
                Format.InitDropDownList(ddlProduct, "", Format.GetStringByObject(dv[0]["ProductId"]));

                Format.InitDropDownList(ddlDocument, Format.GetStringByObject(dv[0]["DocumentType"]), "");

                txtDocumentName.Text = Format.GetStringByObject(dv[0]["DocumentName"]);
                txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);

                hlDocuments.NavigateUrl = "javascript: void(0);";
                hlDocuments.Attributes.Add("onclick", string.Format("OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", iID, (int)PublicData.FoldType.ProductDocuments, "Manage Product Documents Documentations"));
                hlDocuments.Visible = true;
            }
        }
        
    }
}
