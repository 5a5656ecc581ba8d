/*
 * Creates or updates one DB_BusinessUnits row from the Division, Department, Group and Notes text
 * boxes. On first load Page_Load sets up the Return button and copies ID from the request into
 * iID. When iID is positive it fills the boxes from the row whose UnitTypeID matches.
 * cmdStore_Click reads iID again to choose between update and insert, and first rejects a
 * Division/Department/Group triple that already exists in another row, using trimmed input
 * compared case-insensitively. Because iID lives in ViewState, it carries the key from the first
 * load, or from a successful insert, into later postbacks.
 */
using System;
using System.Data;
using Raltatix.Web;
using Raltatix.Tool;

/// <module>APP_BusinessUnitEdit</module>
/// <description>DB_BusinessUnits编辑界面</description> 
public partial class UserControls_APP_Database_Server_UC_DB_BusinessUnitEdit : Raltatix.Web.BasePage
{
    #region 页面常量定义和属性定义

    //当前页权限对应名称
    private const string currentPagePermissionName = "APP_Database_Server/UC_BusinessUnitList";

    //设定GridView中是否显示Delete按钮栏
    private bool isDelete = true;

    //业务表关联字段
    public int iID
    {
        // Kept in ViewState so the key survives postbacks; a positive value means an existing row
        // is being edited, and the insert branch of cmdStore_Click overwrites it with the new key.
        set { ViewState["ID"] = value; }
        get { return Format.GetIntByObject(ViewState["ID"]); }
    }

    #endregion

    #region 页面初始化事件（加载页面权限）

    /// <summary>
    /// OnInit事件
    /// </summary>
    /// <param name="e">传入EventArgs对象</param>
    protected override void OnInit(EventArgs e)
    {
        ////判断是否有当前权限   
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);

        base.OnInit(e);
    }

    #endregion

    #region 页面加载事件

    //页面初始化加载事件
    protected void Page_Load(object sender, EventArgs e)
    {
        //页面初始加载
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)//仅当浏览器取得的上级页面非空时生效
            {
                // JavaScriptStringEncode escapes the referrer URL for the single-quoted JavaScript
                // string, so a quote in the URL cannot end the literal; the button then goes back
                // to the page the user came from.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // Without a referrer there is no page to go back to, so the button is relabelled
                // Close and closes the window instead.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            //取得传入的业务主键(review时,传入?)
            if (Request.Params["ID"] != null)
            {
                // Request.Params looks in the query string, form, cookies and server variables, so
                // ID can arrive from any of them.
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            //无论新建或编辑都需要加载此项的绑定数据源,有数据传入时,根据传入的主键读取对应表的数据
            if (iID > 0)
            {
                // The key column is UnitTypeID, not ID; for example ID=7 in the request gives the
                // filter UnitTypeID = 7.
                string cdn = "UnitTypeID = " + iID + "";
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", "DB_BusinessUnits", cdn)); //编辑时显示曾保存的值
                // If no row matches, the boxes are left empty.
                if (dv != null && dv.Count > 0)
                {
                    txtDivision.Text= Format.GetStringByObject(dv[0]["Division"]);
                    txtDepartment.Text = Format.GetStringByObject(dv[0]["Department"]);
                    // The column is read here as Group without brackets; brackets are needed only
                    // in the SQL text below, where GROUP is a keyword.
                    txtGroup.Text = Format.GetStringByObject(dv[0]["Group"]);
                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);

                }
            }
        }
    }
    #endregion
    #region  绑定数据方法
    //保存处理
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        //如果用户输入的数据符合条件
        if (Page.IsValid)
        {

            //iID不为零，编辑状态，否则，新增状态
            if (iID > 0)
            {
                            // Duplicate check for edits: UnitTypeID != {3} leaves the row being
                            // edited out, so saving a row with its own unchanged values is not
                            // rejected, while upper() on both sides makes 'Sales' and 'SALES'
                            // count as the same.
                            string condition = "upper(Division) = upper('{0}') and upper(Department) = upper('{1}') and upper([Group]) = upper('{2}') and UnitTypeID != {3}";
            condition = string.Format(condition, Sql.FilterSelectString(this.txtDivision.Text.Trim()), Sql.FilterSelectString(this.txtDepartment.Text.Trim()), Sql.FilterSelectString(this.txtGroup.Text.Trim()), iID);

            DataView dvFormat = GetDataViewFromDataSet(GetService.SelectByParameters("*", "DB_BusinessUnits", condition));
            if (dvFormat.Count > 0)
            {
                // Returns before any write, so a duplicate leaves the database unchanged.
                GenerateClientAlerm(this.Page, "Division, Department, Group must be unique and no two rows with the same values can exist.");
                return;
            }

                // Notes is written by the update but takes no part in the uniqueness check.
                string updates = "Division = '{0}', Department = '{1}', [Group] = '{2}', Notes = '{3}'";

                updates = string.Format(updates,
                    Sql.FilterInsertString(this.txtDivision.Text.Trim()),
                    Sql.FilterInsertString(this.txtDepartment.Text.Trim()),
                    Sql.FilterInsertString(this.txtGroup.Text.Trim()),
                    Sql.FilterInsertString(this.txtNotes.Text.Trim())
                    );

                //更新的条件
                string uCondition = string.Format("UnitTypeID = {0}", iID);
                // The update is matched on UnitTypeID, the same key used to load the row.
                bool isSuccess = GetService.UpdateByParameters("DB_BusinessUnits", updates, uCondition);

                if (isSuccess)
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

                // The insert check has no key to leave out, so any existing row with the same
                // three values blocks the insert.
                string condition = "upper(Division) = upper('{0}') and upper(Department) = upper('{1}') and upper([Group]) = upper('{2}')";
                condition = string.Format(condition, Sql.FilterSelectString(this.txtDivision.Text.Trim()), Sql.FilterSelectString(this.txtDepartment.Text.Trim()), Sql.FilterSelectString(this.txtGroup.Text.Trim()));

                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", "DB_BusinessUnits", condition));
                if (dv.Count > 0)
                {
                    GenerateClientAlerm(this.Page, "Division, Department, Group must be unique and no two rows with the same values can exist.");
                    return;
                }

                //要插入的列
                string columns = "Division, Department, [Group], Notes";

                //要插入的值
                string values = "'{0}','{1}', '{2}', '{3}'";

                values = string.Format(values,
                    Sql.FilterInsertString(this.txtDivision.Text.Trim()),
                    Sql.FilterInsertString(this.txtDepartment.Text.Trim()),
                    Sql.FilterInsertString(this.txtGroup.Text.Trim()),
                    Sql.FilterInsertString(this.txtNotes.Text.Trim())
                    );

                // The returned key is stored in iID; after a successful insert, pressing Store
                // again on the same page takes the update branch rather than adding a second row.
                iID = GetService.Insert("DB_BusinessUnits", columns, values);
                //成功插入后返回新插入数据的主键
                if (iID > 0)
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
    #endregion
}
