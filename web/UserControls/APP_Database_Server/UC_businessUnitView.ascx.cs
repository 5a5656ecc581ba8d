/*
 * Shows one DB_BusinessUnits row read-only in four labels, found on first load by matching the ID
 * request parameter against UnitTypeID. The Return button goes back to the referring page when
 * there is one and otherwise becomes a Close button. Nothing is written, and the key is not kept
 * in ViewState.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Web;
using Raltatix.Tool;

/// <module>APP_Database</module>
/// <description>DB_BusinessUnits查询界面</description> 
public partial class UserControls_APP_Database_Server_UC_businessUnitView : Raltatix.Web.BasePage
{
    /// <summary>
    /// An empty permission name is passed to the one-argument IsPermissionToVisit overload.
    /// </summary>
    private const string currentPagePermissionName = ""; //当前页权限对应名称

    protected override void OnInit(EventArgs e)
    {
        //判断是否有当前权限   
        IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);
    }

    //页面加载初始化动作
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)//仅当浏览器取得的上级页面非空时生效
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            //取得传入的业务主键(review时,传入?)
            if (Request.Params["ID"] != null)
            {
                // A local variable, unlike the edit page's iID, so the key serves this lookup
                // only.
                int ID = Format.GetIntByObject(Request.Params["ID"]); 
                string cdn = "UnitTypeID = " + ID + "";
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", "DB_BusinessUnits", cdn)); //编辑时显示曾保存的值
                // With no matching row the labels keep their markup defaults.
                if (dv != null && dv.Count > 0)
                { 
                      lblDepartment.Text= Format.GetStringByObject(dv[0]["Department"]);
                        lblDivision.Text= Format.GetStringByObject(dv[0]["Division"]);
                        lblGroup.Text= Format.GetStringByObject(dv[0]["Group"]);
                        lblNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                }
            }
        }
    }
	
} 
