/*
 * Shows one service type read-only. On the first request it sets up the return button and reads
 * ServiceTypeID from the request into ViewState. ShowInfo then fills the name, ID and description
 * labels from the row with that primary key. Postbacks do not reload the labels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;

public partial class UserControls_Vendor_UC_CO_ServiceTypesView : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "";

    protected override void OnInit(EventArgs e)
    {
        //检查权限
        IsPermissionToVisit(currentPagePermissionName);

        base.OnInit(e);
    }

    private int ServiceTypeID
    {
        get { return Format.GetIntByObject(ViewState["ServiceTypeID"]); }
        set { ViewState["ServiceTypeID"] = value; }
    }

    /// <summary>
    /// The labels are filled only when the ID is positive and a matching row exists; otherwise they
    /// keep their markup values.
    /// </summary>
    private void ShowInfo()
    {
        if (ServiceTypeID > 0)
        {
            DataView dv = Raltatix.Web.Web_CO_ServiceTypes.GetDataByPK(ServiceTypeID);
            if (dv != null && dv.Count > 0)
            {
                this.lblServiceType.Text = Format.GetStringByObject(dv[0]["ServiceTypeName"]);
                this.lblServiceTypeID.Text = Format.GetStringByObject(dv[0]["ServiceTypeID"]);
                this.lblDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
            }

        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The return button uses the same rule as the edit form: it goes back to the referrer,
            // or becomes Close when there is none.
            if (null != Request.UrlReferrer)
            {
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                this.cmdReturn.Value = "Close";
                this.cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            if (Request.Params["ServiceTypeID"] != null)
            {
                ServiceTypeID = Format.GetIntByObject(Request.Params["ServiceTypeID"]);
            }

            // This is called after the ID is stored, so ShowInfo reads the requested record.
            ShowInfo();
        }
    }
}
