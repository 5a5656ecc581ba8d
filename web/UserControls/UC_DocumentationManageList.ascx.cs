/*
 * Lists, uploads and deletes documents attached to one record, identified by a RelatedID and
 * FoldTypeID pair. Both ids arrive in the query string on first load and are then kept in
 * ViewState for postbacks. BindGridView reloads the rows and adds a computed Path column; every
 * paging, sorting, upload and delete handler calls it again. Two app settings steer the behaviour:
 * TypeOfSavingFile chooses how files are stored and linked, and SizeOfUploadFile caps the upload
 * size. A true type-of-software setting disables uploading.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Data;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_UC_DocumentationManageList : BasePage
{
    /// <summary>
    /// Table name passed to the row-delete call; the select in BindGridView names the same table
    /// literally.
    /// </summary>
    private string tableName = "CO_Documentations";
    #region Protected Event
    protected override void OnInit(EventArgs e)
    {
        // When type-of-software is true, the upload button is disabled and the method returns
        // before base.OnInit, so this control's Init event is not raised in that mode.
        bool b= Format.GetBoolByString(ConfigurationManager.AppSettings["type-of-software"]);
        if (b)
        {
            cmdUpdate.Enabled = false;
            return;
        }
        base.OnInit(e);
    }
    #endregion

    #region private attribute
    /// <summary>
    /// True builds download links to the Content.aspx download page and stores uploads through
    /// DocumentInsert; false links to a path under PublicData.ClientUploadFilePath and stores
    /// through DocumentUpdate.
    /// </summary>
    private bool TypeOfSavingFile
    {
        get
        {
            return Format.GetBoolByObject(ConfigurationManager.AppSettings["TypeOfSavingFile"]);
        }
    }

    /// <summary>
    /// Upload limit in megabytes; 0 or a missing setting disables the size check in
    /// cmd_update_Click.
    /// </summary>
    protected decimal SizeOfUploadFile
    {
        get
        {
            return Format.GetDecimalByObject(ConfigurationManager.AppSettings["SizeOfUploadFile"]);
        }
    }

    #endregion
    #region Public Attribute
    /// <summary>
    /// Kept in ViewState so it survives postbacks; returns -1 until Page_Load has set it from the
    /// query string.
    /// </summary>
    public int RelatedID
    {
        get
        {
            if (ViewState["RelatedID"] != null)
            {
                return Format.GetIntByObject(ViewState["RelatedID"]);
            }
            else
            {
                return -1;
            }
        }
        set
        {
            ViewState["RelatedID"] = value;
        }
    }
    /// <summary>
    /// Same ViewState pattern as RelatedID, with -1 meaning not yet set.
    /// </summary>
    public int FoldTypeID
    {
        get
        {
            if (ViewState["FoldTypeID"] != null)
            {
                return Format.GetIntByObject(ViewState["FoldTypeID"]);
            }
            else
            {
                return -1;
            }
        }
        set
        {
            ViewState["FoldTypeID"] = value;
        }
    }
    #endregion
    /// <summary>
    /// When initial or reload object's data. It will be called...
    /// </summary>
    protected void BindGridView()
    {
        // Both ids are ints, so they are formatted into the query as plain numbers.
        string strRelatedObject = string.Format("select * from CO_Documentations where RelatedID = {0} and FoldTypeID = {1}", RelatedID, FoldTypeID);
        DataView myDataView = GetDataViewFromDataSet(GetService.SelectByText(strRelatedObject));
        // Cleared before the rebuild so names do not pile up across rebinds; it ends
        // pipe-separated with a trailing pipe, e.g. "a.doc|b.pdf|".
        hidFileNames.Value = string.Empty;
        if (myDataView != null)
        {
            // Copying the view into a table allows the computed Path column to be added without
            // changing the source data.
            DataTable dataSource = myDataView.ToTable();
            dataSource.Columns.Add("Path");
            for (int i = 0; i < dataSource.Rows.Count; i++)
            {
                if (TypeOfSavingFile)
                {
                    dataSource.Rows[i]["Path"] = string.Format("Content.aspx?Page=UC_DocumentationDownload&ID={0}", dataSource.Rows[i]["DocumentationID"]);
                }
                else
                {
                    // Row i of the copied table matches row i of the view, which ToTable
                    // preserves; backslashes become forward slashes, so "docs\a.pdf" becomes
                    // "docs/a.pdf".
                    dataSource.Rows[i]["Path"] = PublicData.ClientUploadFilePath + Format.GetStringByObject(myDataView[i]["VirtualPath"]).Replace("\\", "/");
                }
                hidFileNames.Value += Format.GetStringByObject(dataSource.Rows[i]["DocumentName"]) + "|";
            }
            // The grid binds to the table's own default view, sorted by the current sort string.
            dataSource.DefaultView.Sort = GetSortingString();
            gvList.DataSource = dataSource.DefaultView;
            gvList.DataBind();
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers attached in code are not kept between requests, so they are wired again on
        // every load.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        // The progress element starts hidden on every load, including postbacks.
        divProgress.Style.Add("display", "none");
        if (!IsPostBack)
        {
            #region Set Gridview header
            SetGridViewWidth(gvList);
            #endregion
            // Paging settings are set only on first load; the GridView keeps them in its view
            // state afterwards.
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            // If either id is missing from the query string, uploading is disabled and no rows are
            // bound.
            if (Request.Params["RelatedID"] == null || Request.Params["FoldTypeID"] == null)
            {
                GenerateClientAlerm(this.Page, "There have error in Querystrng");
                cmdUpdate.Enabled = false;
                return;
            }
            RelatedID = Format.GetIntByObject(Request.Params["RelatedID"]);
            FoldTypeID = Format.GetIntByObject(Request.Params["FoldTypeID"]);
            // Negative ids are rejected the same way; 0 passes here, but cmd_update_Click needs
            // both ids above 0.
            if (RelatedID < 0 || FoldTypeID < 0)
            {
                GenerateClientAlerm(this.Page, "There have error in Querystrng");
                cmdUpdate.Enabled = false;
                return;
            }
            if (Request.Params["title"] != null)
            {
                // Encoded because a Label writes its Text into the page without encoding.
                lblTitle.Text = HttpUtility.HtmlEncode(Format.GetStringByObject(Request.Params["title"]));
            }
            BindGridView();
        }
    }

    /// <summary>
    /// DataItem is set only while rows are created during data binding; on postbacks rebuilt from
    /// view state it is null, hence the check.
    /// </summary>
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView rowView = e.Row.DataItem as DataRowView;
            if (rowView != null)
            {
                rowView["Note"] = GetPromptString(rowView["Note"], "Note");
            }
        }
    }
    /// <summary>
    /// Setting the new index alone shows nothing new, so the data is bound again.
    /// </summary>
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView();
    }
    /// <summary>
    /// 1.add new.... 2.goto the enter interface
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void cmd_update_Click(object sender, EventArgs e)
    {
        // With a file chosen and both ids positive, the upload is checked and stored; in any other
        // case the user is sent to the error page.
        if (this.Page.IsValid)
        {
            //add new
            if (RelatedID > 0 && FoldTypeID > 0 && FileUpload1.FileName.Length > 0)
            {
                HttpPostedFile hpf = FileUpload1.PostedFile;
                // The limit is converted to bytes: with a setting of 5, files over 5 × 1024 × 1024
                // = 5,242,880 bytes are refused.
                if (SizeOfUploadFile > 0 && hpf.ContentLength > SizeOfUploadFile * 1024 * 1024)
                {
                    GenerateClientAlerm(this.Page, string.Format("Error: File Size is more than {0} MB.", SizeOfUploadFile));
                    return;
                }
                if (hpf != null)
                {
                    int rows = 0;
                    // The TypeOfSavingFile setting picks the storage call, matching the link
                    // format BindGridView builds for each mode.
                    if (TypeOfSavingFile)
                    {
                        rows = Web_CO_Documentations.DocumentInsert(hpf, RelatedID, FoldTypeID, txtNotes.Text.Trim());
                    }
                    else
                    {
                        rows = Web_CO_Documentations.DocumentUpdate(hpf, RelatedID, FoldTypeID, txtNotes.Text.Trim());
                    }
                    // A positive row count means the document was stored, so the list is rebound
                    // to show it.
                    if (rows > 0)
                    {
                        BindGridView();
                    }
                    else
                    {
                        GenerateClientAlerm(this.Page, "Error: Upload unsuccessfully, please contact the administrator.");
                    }
                }
                else
                {
                    GenerateClientAlerm(this.Page, "Please select a file to update.");
                }
            }
            else
            {
                // Reached when either id is 0 or less or no file name was posted.
                Response.Redirect(string.Format("~/Error.aspx?{0}={1}", "ERROR_MESSAGE", "Query have errors."));
            }
        }
    }
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The key is parsed from the text of the first cell, so that column must show
        // DocumentationID as plain bound text.
        int iKeyID = Format.GetIntByString(gvList.Rows[e.RowIndex].Cells[0].Text);
        // The grid is rebound only when the delete reports success; a failed delete gives no
        // message.
        if (GetService.DeleteByParameters(tableName, String.Format("DocumentationID = {0}", iKeyID)))
        {
            BindGridView();
        }
    }
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Row-level mouse handlers call page scripts; the fourth cell, holding the delete
            // control, gets a confirm prompt whose document name is JavaScript-encoded so quotes
            // cannot break the string.
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            //Delete
            e.Row.Cells[3].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(DataBinder.Eval(e.Row.DataItem, "DocumentName"))) + "\"?')");

        }
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {

        // The returned string is not used here; BindGridView then applies GetSortingString() to
        // the rebuilt view.
        GetSortingString(e.SortExpression);
        BindGridView();
    }
}
