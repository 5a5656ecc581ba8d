/*
 * Builds a grid from a column list supplied by the host (Fields) and loads one page of rows from a
 * table through PaginationBll. It can put a selection input in front of each row so client script
 * can pick one or several records. Every setting (table, condition, key, sort field, page, return
 * fields and selection mode) lives in ViewState so it survives postbacks. InitGridView is the
 * single path that fetches data and rebuilds the columns, and first load, sorting and both
 * ReInitGridView overloads go through it. RowCreated then rewrites prompt fields, and RowDataBound
 * writes return values and click script onto each row's selection input.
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
using Raltatix.Service;
using Raltatix.Web;

public partial class UserControls_Common_GetPageData : Raltatix.Web.BasePage
{
    #region Common

    PaginationBll pageBll = new PaginationBll();

    public string TableName { get { return Format.GetStringByObject(ViewState["TableName"]); } set { ViewState["TableName"] = value; } }

    public string Condition { get { return Format.GetStringByObject(ViewState["Condition"]); } set { ViewState["Condition"] = value; } }

    /// <summary>
    /// Falls back to "ID" when unset, and OrderField and ReturnFieldValue fall back to this key in
    /// turn.
    /// </summary>
    public string Key { get { string ret2 = Format.GetStringByObject(ViewState["Key"]); if (ret2.Length <= 0) { ret2 = "ID"; } return ret2; } set { ViewState["Key"] = value; } }

    public string OrderField { get { string ret2 = Format.GetStringByObject(ViewState["OrderField"]); if (ret2.Length <= 0) { ret2 = Key; } return ret2; } set { ViewState["OrderField"] = value; } }

    /// <summary>
    /// Each entry describes one column: [0] data field, [1] header text, [2] width as a string, [3]
    /// sort expression (empty for an unsortable column). A fifth element of any value turns off
    /// HTML encoding and routes the value through GetPromptString. Entries need at least four
    /// elements, since [3] is always read.
    /// </summary>
    public string[][] Fields { get { string[][] ret2 = ViewState["Fields"] as string[][]; return ret2; } set { ViewState["Fields"] = value; } }

    /// <summary>
    /// Pages count from 1, so an unset or zero value reads as 1.
    /// </summary>
    public int PageIndex { get { int ret2 = Format.GetIntByObject(ViewState["PageIndex"]); if (ret2 == 0) { ret2 = 1; } return ret2; } set { ViewState["PageIndex"] = value; } }

    /// <summary>
    /// Zero means unknown, and ReInitGridView only enforces an upper page bound when this is above
    /// zero.
    /// </summary>
    public int PageCount { get { return Format.GetIntByObject(ViewState["PageCount"]); } set { ViewState["PageCount"] = value; } }

    public int PageSize { get { int ret2 = Format.GetIntByObject(ViewState["PageSize"]); if (ret2 == 0) { ret2 = GetPageSize(); } return ret2; } set { ViewState["PageSize"] = value; } }

    /// <summary>
    /// Defaults to the key column alone, so without a setting each row's input carries just its
    /// key.
    /// </summary>
    public string[] ReturnFieldValue { get { string[] ret2 = ViewState["ReturnFieldValue"] as string[]; if (ret2 == null) { ret2 = new string[] { Key }; } return ret2; } set { ViewState["ReturnFieldValue"] = value; } }

    /// <summary>
    /// OneOrMore
    /// </summary>
    public bool OneOrMore { get { return Format.GetBoolByObject(ViewState["OneOrMore"]); } set { ViewState["OneOrMore"] = value; } }

    /// <summary>
    /// IsOnlyShow
    /// </summary>
    public bool IsOnlyShow { get { return Format.GetBoolByObject(ViewState["IsOnlyShow"]); } set { ViewState["IsOnlyShow"] = value; } }

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without a column list nothing can be built, so the control only raises a client
            // alert and leaves the grid empty.
            if (Fields == null)
            {
                GenerateClientAlerm("Must indicate the fields to show.");
                return;
            }
            InitGridView();

            SetGridViewWidth(gvList);
        }
    }

    private void InitGridView()
    {
        // The stored sort string is split into field and direction for the data call. "Name DESC"
        // gives orderField "Name" and desc true. An empty string falls back to OrderField
        // ascending, and a string with neither suffix is passed whole, ascending.
        string orderField = GetSortingString();
        bool desc = false;
        if (orderField.Length <= 0)
        {
            orderField = OrderField;
        }
        else if (orderField.IndexOf(" ASC", StringComparison.OrdinalIgnoreCase) > -1)
        {
            desc = false;
            orderField = orderField.Substring(0, orderField.LastIndexOf(" ASC"));
        }
        else if (orderField.IndexOf(" DESC", StringComparison.OrdinalIgnoreCase) > -1)
        {
            desc = true;
            orderField = orderField.Substring(0, orderField.LastIndexOf(" DESC"));
        }
        // Table, order field, page index, page size, condition and direction are all handed to the
        // data call.
        DataView dvData = pageBll.GetDataViewFromDataSet(pageBll.GetDataByParameters(TableName, orderField, PageIndex, PageSize, Condition, desc));
        // Columns are cleared and rebuilt on every call so that repeated loads do not stack
        // duplicate columns.
        gvList.Columns.Clear();
        DataControlField field = null;
        if (!IsOnlyShow)
        {
            // Unless the grid is display-only, a selection column comes first. In multi-select
            // mode its header holds a select-all checkbox; otherwise the header is blank.
            field = new TemplateField();
            (field as TemplateField).ItemTemplate = new SelectedFiled(OneOrMore, selectID);
            string selectAll = OneOrMore ? "<input type=\"checkbox\" id=\"allselect\" name=\"allselect\" onclick=\"SelectAll(this);\"  />" : "";
            field.HeaderText = selectAll;
            ((TemplateField)field).HeaderStyle.Width = 50;
            ((TemplateField)field).ItemStyle.Width = 50;
            gvList.Columns.Add(field);
        }
        for (int i = 0; i < Fields.Length; i++)
        {
            field = new BoundField();
            (field as BoundField).DataField = Fields[i][0];
            (field as BoundField).HeaderText = Fields[i][1];
            int width = Format.GetIntByString(Fields[i][2]);
            (field as BoundField).HeaderStyle.Width = width;
            (field as BoundField).ItemStyle.Width = width;
            if (Fields[i].Length >= 5)
            {
                (field as BoundField).HtmlEncode = false;
            }
            string sortex = Fields[i][3];
            if (sortex.Length > 0)
            {
                (field as BoundField).SortExpression = sortex;
            }
            gvList.Columns.Add(field);
        }
        if (dvData != null)
        {
            // This sort applies to the rows already returned, on top of the order used in the data
            // call.
            dvData.Sort = GetSortingString();
        }
        // A null view is still bound, which leaves the grid with no data rows.
        gvList.DataSource = dvData;
        gvList.DataBind();
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            string htmlInputControlID = string.Empty;

            // The selection column is found by its template type. With IsOnlyShow set there is
            // none, and htmlInputControlID stays empty.
            for (int i = 0; i < gvList.Columns.Count; i++)
            {
                TemplateField ret = gvList.Columns[i] as TemplateField;
                if (ret != null)
                {
                    Raltatix.Web.SelectedFiled sf = ret.ItemTemplate as Raltatix.Web.SelectedFiled;
                    if (sf != null && sf.HtmlInputControl != null)
                    {
                        string[] returnvalues = ReturnFieldValue;
                        if (returnvalues != null)
                        {
                            for (int j = 0; j < returnvalues.Length; j++)
                            {
                                string returnName = string.Empty;
                                // The key column is written under the attribute name "strID" and
                                // every other return field under its own name. For example, Key
                                // "ID" with return fields {"ID","Name"} gives the input strID and
                                // Name attributes.
                                if (returnvalues[j].Equals(Key, StringComparison.OrdinalIgnoreCase))
                                {
                                    returnName = "strID";
                                }
                                else
                                {
                                    returnName = returnvalues[j];
                                }
                                sf.HtmlInputControl.Attributes.Add(returnName, GetStringFromRow(DataBinder.Eval(e.Row.DataItem, returnvalues[j])));
                            }
                        }
                        // OneOrMore becomes the JavaScript literal true or false.
                        sf.HtmlInputControl.Attributes.Add("onclick", string.Format("ClickRow(this, {0})", OneOrMore.ToString().ToLower()));
                        htmlInputControlID = sf.HtmlInputControl.ClientID;
                    }
                }
            }
            // A click anywhere on the row is forwarded together with the client ID of the
            // selection input found above.
            e.Row.Attributes.Add("onclick", string.Format("RowSelectByMouse(this, '{0}', {1})", htmlInputControlID, OneOrMore.ToString().ToLower()));
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        GetSortingString(e.SortExpression);
        InitGridView();
    }


    /// <summary>
    /// 去掉*逗号(,)
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    private string RemoveComma(string str)
    {
        // Drops every comma, so "1,234,5" becomes "12345".
        string temp = System.Text.RegularExpressions.Regex.Replace(str, @"[,]", string.Empty);
        return temp;
    }

    public void ReInitGridView(int pageIndex)
    {
        bool reinit = true;
        // A page is accepted only if it is at least 1 and, when PageCount is known, not past it.
        // With PageCount 5, pages 0 and 6 are ignored and page 3 reloads the grid.
        if (pageIndex > 0)
        {
            if (PageCount > 0)
            {
                if (pageIndex > PageCount)
                {
                    reinit = false;
                }
            }
        }
        else
        {
            reinit = false;
        }
        if (reinit)
        {
            PageIndex = pageIndex;
            InitGridView();
        }
    }

    public void ReInitGridView(int pageIndex, string condition)
    {
        bool reinit = true;
        if (pageIndex > 0)
        {
            if (PageCount > 0)
            {
                if (pageIndex > PageCount)
                {
                    reinit = false;
                }
            }
        }
        else
        {
            reinit = false;
        }
        if (reinit)
        {
            PageIndex = pageIndex;
            // The new condition is stored only when the page is accepted, so a rejected call
            // leaves both page and condition unchanged.
            Condition = condition;
            InitGridView();
        }
    }

    public void InitReturnValue()
    {
        // Empties hidID, the hidden field that this method and ResetReturnValue manage.
        hidID.Value = string.Empty;
    }

    public void ResetReturnValue(string str)
    {
        hidID.Value = str;
    }

    private string selectID = "SelectID";

    protected void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView dr = e.Row.DataItem as DataRowView;
            if (dr != null)
            {
                for (int i = 0; i < Fields.Length; i++)
                {
                    if (Fields[i].Length >= 5)
                    {
                        // Only columns with a fifth Fields element are rewritten. The change is
                        // made on the bound DataRowView while the row is being created, before its
                        // cells bind.
                        dr[Fields[i][0]] = GetPromptString(dr[Fields[i][0]], Fields[i][1]);
                    }
                }
            }
        }
    }

    protected string GetStringFromRow(object obj)
    {
        string str = string.Empty;
        // A null value yields an empty string.
        if (obj != null)
        {
            Type objType = obj.GetType();
            switch (objType.FullName)
            {
                // Doubles use the "f2" format string and dates use the shared
                // CommonFormatDatetimeString. Int32, String and any other type, including DBNull,
                // take the plain conversion.
                case "System.Double":
                    str = Format.GetStringByObject(obj, "f2");
                    break;
                case "System.Int32":
                    str = Format.GetStringByObject(obj);
                    break;
                case "System.String":
                    str = Format.GetStringByObject(obj);
                    break;
                case "System.DateTime":
                    str = Format.GetStringByObject(obj, PublicData.CommonFormatDatetimeString);
                    break;
                default:
                    str = Format.GetStringByObject(obj);
                    break;
            }
        }
        return str;
    }

}
