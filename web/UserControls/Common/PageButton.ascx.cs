/*
 * A pager control that keeps its paging state in label text, not in fields: each property getter
 * parses its label, so the values travel with the labels across postbacks. IniConfig fetches page
 * information for a table and condition through PaginationBll and writes the page count, page size
 * and row total into the labels. It then calls InitControl, which enables or disables navigation
 * and pulls the current page back into range. On every request Page_Load wires the five image
 * buttons to SetPage, which moves CurrentPage according to the clicked button's CommandName.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Service;

public partial class UserControls_Common_PageButton : Raltatix.Web.BasePage
{
    public ImageClickEventHandler EcmdGo;
    public ImageClickEventHandler EcmdFirst;
    public ImageClickEventHandler EcmdPre;
    public ImageClickEventHandler EcmdNext;
    public ImageClickEventHandler EcmdLast;

    /// <summary>
    /// No getter reads these backing fields; only Page_Load reads three of them, on the first
    /// request, to decide whether to refresh a label.
    /// </summary>
    private int currentPage;
    private int pageCount;
    private int pageSize;
    private int _totalSize;

    private void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            cmdGo.Style.Add("vertical-align", "bottom");
            if (CurrentPage != 0)
            {
                this.lblCurrentPage.Text = CurrentPage.ToString();
            }
            if (pageCount != 0)
            {
                this.lblPageCount.Text = PageCount.ToString();
            }
            if (pageSize != 0)
            {
                this.lblPageSize.Text = PageSize.ToString();
            }
            if (_totalSize != 0)
            {
                this.lblTotalSize.Text = TotalSize.ToString();
            }
            InitControl();

        }
        // The handlers are attached on postbacks too, because event wiring made in code is not
        // kept between requests and a click would otherwise never reach SetPage.
        EcmdGo += new ImageClickEventHandler(SetPage);
        EcmdFirst += new ImageClickEventHandler(SetPage);
        EcmdPre += new ImageClickEventHandler(SetPage);
        EcmdNext += new ImageClickEventHandler(SetPage);
        EcmdLast += new ImageClickEventHandler(SetPage);
        cmdGo.Click += EcmdGo;
        cmdFirst.Click += EcmdFirst;
        cmdPre.Click += EcmdPre;
        cmdNext.Click += EcmdNext;
        cmdLast.Click += EcmdLast;
    }


   
    /// <summary>
    /// A label that does not parse as a number reads as page 1; the setter raises any value below 1
    /// to 1.
    /// </summary>
    public int CurrentPage
    {
        get
        {

            try { return Convert.ToInt32(this.lblCurrentPage.Text); }
            catch { return 1; }
        }
        set
        {
            currentPage = value;
            if (currentPage < 1) currentPage = 1;
            this.lblCurrentPage.Text = currentPage.ToString();
        }
    }
    public int PageCount
    {
        get
        {
            return Raltatix.Tool.Format.GetIntByString(lblPageCount.Text);
        }
        set
        {

            pageCount = value;
            this.lblPageCount.Text = pageCount.ToString();
        }
    }
    public int PageSize
    {
        get
        {

            try { return Convert.ToInt32(this.lblPageSize.Text); }
            catch { return 0; }
        }
        set
        {

            pageSize = value;
            this.lblPageSize.Text = pageSize.ToString();

        }
    }
    public int TotalSize
    {
        get
        {
            try { return Convert.ToInt32(this.lblTotalSize.Text); }
            catch { return 0; }
        }
        set
        {
            _totalSize = value;
            this.lblTotalSize.Text = _totalSize.ToString();

        }

    }
    /// <summary>
    /// Reads the page number typed into the text box, falling back to 1 when the text is not
    /// numeric.
    /// </summary>
    public int GoPage
    {
        get
        {
            try { return Convert.ToInt32(this.txtPageIndex.Text); }
            catch { return 1; }
        }
    }



    /// <summary>
    /// With CurrentPage 3 and PageCount 5, Next gives 4 and at 5 stays 5, while Go with 7 is
    /// ignored; Last with PageCount 0 still ends on 1 because of the setter's clamp.
    /// </summary>
    private void SetPage(object sender, ImageClickEventArgs e)
    {
        switch (((ImageButton)sender).CommandName)
        {

            case "First":
                CurrentPage = 1;
                break;
            case "Pre":
                if (CurrentPage > 1)
                    CurrentPage--;
                break;
            case "Next":
                if (CurrentPage < PageCount)
                    CurrentPage++;
                break;
            case "Last":
                CurrentPage = PageCount;
                break;
            case "Go":
                if (GoPage <= PageCount && GoPage >= 1)
                {
                    CurrentPage = GoPage;
                }
                break;
            default:
                break;


        }
    }

    /// <summary>
    /// The pageSize argument only shapes the query, and PageSize is then taken from the returned
    /// row; PageCount must be set before InitControl, which reads it.
    /// </summary>
    public void IniConfig(string tableName, int pageSize, string condition)
    {
        PaginationBll pagec = new PaginationBll();
        DataView view = pagec.GetDataViewFromDataSet(pagec.GetPageInfo(tableName, pageSize, condition));
        Raltatix.Web.ParsePageInfo parse = new Raltatix.Web.ParsePageInfo(view);
        PageCount = Raltatix.Tool.Format.GetIntByString(parse.GetValue(Raltatix.Web.ParsePageInfo.Fields.totalPages));
        PageSize = Raltatix.Tool.Format.GetIntByString(parse.GetValue(Raltatix.Web.ParsePageInfo.Fields.pageSize));
        TotalSize = Raltatix.Tool.Format.GetIntByString(parse.GetValue(Raltatix.Web.ParsePageInfo.Fields.totalRows));
        InitControl();
    }
    protected void InitControl()
    {
        // Assigning 0 still shows page 1, because the CurrentPage setter clamps it.
        if (TotalSize <= 0) { CurrentPage = 0; panelNavigate.Enabled = false; }
        else
        {
            panelNavigate.Enabled = true;
            //设置Go按钮验证
            rvGoRange.MaximumValue = PageCount.ToString();

            // If a new condition leaves 2 pages while page 4 is shown, this resets the view to
            // page 1.
            if (PageCount < CurrentPage) CurrentPage = 1;

        }

    }

    /// <summary>
    /// This hides the navigation panel entirely, whereas InitControl only disables it.
    /// </summary>
    public void IsShow(bool show)
    {
        panelNavigate.Visible = show;
    }
    public void IniConfig(string tableName, int pageSize)
    {
        IniConfig(tableName, pageSize, "");
    }
    /// <summary>
    /// Uses the page size from the base page and an empty condition.
    /// </summary>
    public void IniConfig(string tableName)
    {
        IniConfig(tableName, base.GetPageSize(), "");
    }
    public void IniConfig(string tableName, string condition)
    {
        IniConfig(tableName, base.GetPageSize(), condition);
    }
}
