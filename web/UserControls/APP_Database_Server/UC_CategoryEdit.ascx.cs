/*
 * Creates or edits one CO_Category row. On the first load, the category and notes boxes are filled
 * from the record whose ID is in the query string. The Store button rejects a duplicate name, then
 * updates that row or inserts a new one. The record ID is held in view state through iID, which
 * carries it from the load step to every later save.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using Raltatix.Web;
using Raltatix.Tool;
using Raltatix.Bll;

public class UserControls_APP_Database_Server_UC_CategoryEdit : BasePage
{
    private string tableName = "CO_Category";
    private const string currentPagePermissionName = "APP_Database_Server/UC_CategoryList";
    private bool isDelete = true;

    protected TextBox txtCategory;
    protected RequiredFieldValidator RequiredFieldValidator6;
    protected TextBox txtNotes;
    protected Button cmdStore;
    protected HtmlInputButton cmdReturn;

    protected override void OnInit(EventArgs e)
    {
        // The permission check runs before base.OnInit, ahead of the rest of the page lifecycle,
        // and receives the Store button and the isDelete flag by reference.
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);  
    }

    public int iID
    {
        get { return Format.GetIntByObject(ViewState["ID"]); }
        set { ViewState["ID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region 创建返回按钮
            if (null != Request.UrlReferrer)
            {
                // The referrer URL is JavaScript-encoded before going into the single-quoted
                // onclick script; without a referrer the button becomes Close and shuts the
                // window.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            #endregion
            // The query-string ID is read only on the first load; postbacks use the value kept in
            // view state.
            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (iID > 0)
            {
                DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, string.Format("id = {0}", iID)));
                if (dv != null && dv.Count > 0)
                {
                    txtCategory.Text = Format.GetStringByObject(dv[0]["Category"]);
                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                }            
            }
        }
    }
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            //检测指定数据是否存在
            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format("upper(Category) = upper('{0}') and (ID <> {1} or ID <= 0)", Sql.FilterInsertString(txtCategory.Text.Trim()), iID)));
            // The query above matches the name ignoring case and leaves out the row being edited.
            // Example: editing ID 5 and saving "disk" fails when row 7 holds "DISK", but not when
            // only row 5 does; for a new record iID is not positive, so every existing row is
            // compared.
            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(Page, "Error: Data Already Exists.", false);       
                return;
            }
               
            Hashtable table = new Hashtable();
            table["Category"] = txtCategory.Text.Trim();
            table["Notes"] = txtNotes.Text.Trim();

            // A positive iID means the existing row is updated by its ID; otherwise a new row is
            // inserted.
            if (iID > 0)
            {
                #region 更新
                bool res = GetService.UpdateByText(Sql.GetUpdateSql(tableName, table, string.Format("ID = {0}", iID)));
                if (res)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
                }

                #endregion
            }
            else
            {
                #region 新建
                // The new ID goes into iID, so a second Store on the same page updates this row
                // instead of inserting another; a result of zero or less leaves the next Store on
                // the insert path.
                iID = GetService.InsertByText(Sql.GetInsertSql(tableName, table));
                if (iID > 0)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
                }                
                #endregion
            }             
        }       
    }
}
