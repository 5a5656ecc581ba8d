/*
 * Shows one product read-only: the first load points the Return button at the referring page or
 * makes it a Close button, reads ProductID from the request into ViewState, and BindForm copies
 * the product's fields from the first row returned by Web_COProducts.GetDataByPK into the form
 * controls.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Model;
using Raltatix.Bll;
using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_UC_ViewProduct : Raltatix.Web.BasePage
{
    public int ProductID
    {
        // Kept in ViewState so the id read on the first request is still there after postbacks.
        get { return Format.GetIntByObject(ViewState["ProductID"]); }
        set { ViewState["ProductID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The referrer is JavaScript-encoded because it goes into a single-quoted script
                // literal.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            if (Request.Params["ProductID"] != null)
            {
                
                ProductID = Format.GetIntByObject(Request.Params["ProductID"]);
            }
            // Runs only on the first request; on postbacks the controls keep their values through
            // ViewState.
            BindForm();
        }
    }
    public void BindForm()
    {
        // With no id, or one of 0 or less, nothing is looked up and the controls keep what the
        // markup gives them.
        if (ProductID > 0)
        {
            DataView dvInformation = Web_COProducts.GetDataByPK(ProductID);
            {
                // When no product matches, the form is left unfilled with no message.
                if (dvInformation.Count > 0)
                {
                    this.txtVendorName.Text = Format.GetStringByObject(dvInformation[0]["VendorName"]);
                    this.lblProductSuite.Text = Format.GetStringByObject(dvInformation[0]["ProductSuit"]);
                    this.txtProductName.Text = Format.GetStringByObject(dvInformation[0]["ProductName"]);
                    this.txtProductVersion.Text = Format.GetStringByObject(dvInformation[0]["ProductVersion"]);
                    this.lblProductEdition.Text = Format.GetStringByObject(dvInformation[0]["ProductEdition"]);
                    this.txtProductPatchLevel.Text = Format.GetStringByObject(dvInformation[0]["ProductPatchLevel"]);
                    // The release date is shown in the default text form of the value, with no
                    // format string, unlike the picker grid.
                    this.txtReleaseDate.Text = Format.GetStringByObject(dvInformation[0]["ProductReleaseDate"]);
                    this.lblProductPurchaseDate.Text = Format.GetStringByObject(dvInformation[0]["PurchaseDate"]);
                    this.lblPONumber.Text = Format.GetStringByObject(dvInformation[0]["PONumber"]);
                    this.txtProductDescription.Text = Format.GetStringByObject(dvInformation[0]["ProductDescription"]);
                    this.txtNotes.Text = Format.GetStringByObject(dvInformation[0]["Notes"]);
                }
            }
        }
    }
}
