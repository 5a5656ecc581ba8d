/*
 * Shows one document-library record read-only, together with its product and vendor details. On
 * the first request it takes the record ID from the query string, keeps it in ViewState, and calls
 * BindForm. BindForm runs one joined query and copies the first row into labels and text boxes.
 * The return button either goes back to the referring page or closes the window.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Product_UC_CO_DocumentLibraryView : Raltatix.Web.BasePage
{
    /// <summary>
    /// Kept in ViewState so the record ID survives postbacks, since BindForm is only run on the
    /// first request.
    /// </summary>
    public int iID
    {
        get
        {
            return Format.GetIntByObject(ViewState["iID"]);
        }
        set
        {
            ViewState["iID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if ((System.Uri)null != Request.UrlReferrer)
            {
                // The referrer is JavaScript-string-encoded because it is placed inside a
                // single-quoted script literal, so a quote in the URL cannot end that literal.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // With no referrer there is no page to return to, so the button is relabelled and
                // closes the window instead.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            if (Request.Params["ID"] != null)
            {
                iID = Raltatix.Tool.Format.GetIntByObject(Request.Params["ID"]);
            }
            BindForm();
        }
    }

    public void BindForm()
    {
        // A zero or negative ID skips the query and leaves every control at its markup default.
        if (iID > 0)
        {
            // The left joins keep the document row even when its product or vendor is missing;
            // those columns then come back empty. iID is an int, so it is formatted in as a plain
            // number.
            string conditioin = String.Format(@"
select doc.*, pro.ProductName, pro.ProductVersion, pro.ProductEdition, pro.ProductSuit, con.OrganizationName VendorName
from CO_DocumentLibrary doc
left join CO_Products pro
on doc.ProductId = pro.ProductID
left join CO_Contactor con
on pro.VendorID = con.ContactorID
where ID = {0}
                    ", iID);
            DataView dv = GetDataViewFromDataSet(GetService.SelectByText(conditioin));
            // Only the first row is used.
            if (dv != null && dv.Count > 0)
            {
                lblVendor.Text = Format.GetStringByObject(dv[0]["VendorName"]);
                lblProductName.Text = Format.GetStringByObject(dv[0]["ProductName"]);
                lblProductVersion.Text = Format.GetStringByObject(dv[0]["ProductVersion"]);
                lblProductEdition.Text = Format.GetStringByObject(dv[0]["ProductEdition"]);
                lblProductSuit.Text = Format.GetStringByObject(dv[0]["ProductSuit"]);
                lblDocumentType.Text = Format.GetStringByObject(dv[0]["DocumentType"]);
                txtDocumentName.Text = Format.GetStringByObject(dv[0]["DocumentName"]);
                txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
            }
        }
    }
}
