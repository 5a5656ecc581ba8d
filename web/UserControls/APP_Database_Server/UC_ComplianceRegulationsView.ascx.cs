/*
 * Shows one CO_Compliance row read-only. On the first request it takes the ID from the request,
 * stores it in view state, reads the row and puts its Compliance and Description values into two
 * labels. The return button goes back to the referring page, or closes the window when there is no
 * referrer.
 */
using System;
using System.Data;
using Raltatix.Web;
using Raltatix.Tool;

public class UserControls_APP_Database_Server_UC_ComplianceRegulationsView : BasePage
{
    #region Fields
    private const string currentPagePermissionName = "";
    private string tableName = "CO_Compliance";
    #endregion

    #region Controls
    protected System.Web.UI.WebControls.Label lblCompliance;
    protected System.Web.UI.WebControls.Label lblDescription;
    protected System.Web.UI.HtmlControls.HtmlInputButton cmdReturn;
    #endregion

    #region Properties
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// Stored in view state as in the edit control, though here only the first-load code reads it.
    /// </summary>
    public int iID
    {
        get
        {
            return Format.GetIntByObject(ViewState["ID"]);
        }
        set
        {
            ViewState["ID"] = value;
        }
    }
    #endregion

    #region Event Handling
    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName); // 對于沒有設置權限的頁面，不再判斷Delete按鈕的權限
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Labels keep their text in view state, so the lookup runs once and a postback still shows
        // the same values.
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            if (iID > 0)
            {
                // When no row matches, the labels stay empty and no message is shown.
                DataView dv = this.GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("ID = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    lblCompliance.Text = Format.GetStringByObject(dv[0]["Compliance"]);
                    lblDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                }
            }
        }
    }
    #endregion
}
