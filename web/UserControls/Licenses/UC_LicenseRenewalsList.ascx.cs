/*
 * Lists license renewals in a pageable, sortable grid, optionally limited to one license model
 * taken from the query string and to the term and renewal type chosen in two drop-downs. OnInit
 * runs the permission check before the page loads, and the isDelete flag it receives by reference
 * decides in RowDataBound whether the last column gets a delete confirmation or is hidden. Each
 * bind fetches all renewals, adds a computed TotalLicenses column, and filters and sorts in a
 * DataView. The model ID kept in view state carries through postbacks and into the Add link.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;

/// <summary>
/// Renewal List Page
/// </summary>
    public partial class UserControls_Licenses_UC_LicenseRenewalsList : Raltatix.Web.BasePage
    {
        /// <summary>
        /// Key that OnInit passes to the permission check for this list.
        /// </summary>
        private const string currentPagePermissionName = "Licenses/UC_LicenseRenewalsList";

        #region init
        protected override void OnInit(EventArgs e)
        {

            // Runs before Page_Load; isDelete is passed by reference so the check can turn
            // deletion off, and gvList_RowDataBound reads the result later in the same request.
            IsPermissionToVisit(currentPagePermissionName, Add, ref isDelete);

            base.OnInit(e);
        }

        #endregion

        #region properties
        /// <summary>
        /// Add_Click fills {0} with LicenseModelID, so a new renewal opens for the model being
        /// listed, or for 0 when no model was given.
        /// </summary>
        string AddUrl = "~/Content.aspx?Page=Licenses/UC_LicenseRenewalsEdit&LicenseModelID={0}";

        /// <summary>
        /// Starts as true, so rows get the delete confirmation unless the permission check clears
        /// it.
        /// </summary>
        bool isDelete = true;

        /// <summary>
        /// Kept in view state so the model filter survives postbacks; 0 or less means no model
        /// filter in BindGridView.
        /// </summary>
        public int LicenseModelID
        {
            set { this.ViewState["LicenseModelID"] = value; }
            get { return Format.GetIntByObject(this.ViewState["LicenseModelID"]); }
        }

        #endregion

        #region methods

        private void BindGridView()
        {
            // "1 = 1" lets every later clause start with " and "; for model 5 the filter begins "
            // 1 = 1  and LicenseModelID = 5 ".
            string condition = string.Format(" 1 = 1 {0} ", LicenseModelID > 0 ? " and LicenseModelID = " + LicenseModelID.ToString() : string.Empty);
            // SelectedIndex > 0 skips the first entry of each drop-down, so that entry means no
            // filter whatever its value.
            if (ddlLicenseTerm.SelectedIndex > 0)
            {
                condition += string.Format(" and LicenseTerm = '{0}'", ddlLicenseTerm.SelectedValue);
            }

            if (ddlRenewalType.SelectedIndex > 0)
            {
                condition += string.Format(" and RenewalType = '{0}'", ddlRenewalType.SelectedValue);
            }

            DataView dv = GetDataViewFromDataSet(GetService.App_LicenseRenewals_GetAllData());
            if (dv != null)
            {
                // The column is added to the table behind the view before filtering so the loop
                // below can write it; Add with only a name creates a string column.
                dv.Table.Columns.Add("TotalLicenses");
                dv.RowFilter = condition;
                dv.Sort = GetSortingString();

                // Only rows that pass the filter are visited. For example, Unit 4 and
                // MultiplyingFactor 2.5 give 10.0, stored as "10.00". The casts require Unit to
                // hold an int and MultiplyingFactor a decimal, and any other type or DBNull throws
                // InvalidCastException.
                for (int i = 0; i < dv.Count; i++)
                {
                    DataRowView dr = dv[i];
                    int unit = (int)dr["Unit"];
                    decimal multi = (decimal)dr["MultiplyingFactor"];
                    dv[i]["TotalLicenses"] = Convert.ToDecimal(multi * unit).ToString("f2");
                }

                gvList.DataSource = dv;
                gvList.DataBind();
            }
        }



        #endregion

        #region events

        protected void Page_Load(object sender, EventArgs e)
        {
            gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
            gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
            if (!IsPostBack)
            {
                SetGridViewWidth(gvList);
                gvList.AllowPaging = true;
                gvList.PageSize = GetPageSize();
                gvList.PagerSettings.PageButtonCount = GetPageCount();

                if (Request.Params["LicenseModelID"] != null)
                {
                    LicenseModelID = Format.GetIntByObject(Request.Params["LicenseModelID"]);
                }

                BindGridView();
            }
        }

        void gvList_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                DataRowView drv = e.Row.DataItem as DataRowView;

                if (drv != null)
                {
                    drv["Notes"] = GetPromptString(drv["Notes"], "Notes");
                }

            }
        }

        protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The index is set before rebinding so that the new page is the one shown.
            gvList.PageIndex = e.NewPageIndex;
            BindGridView();
        }

        protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
                e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
                e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");

                // DataKeys indexed by RowIndex gives this row's renewal key, and that key opens
                // the edit page on double-click.
                e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=Licenses/UC_LicenseRenewalsEdit&RenewalID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));


                //但当用户无权限时不允许删除
                if (isDelete)
                {
                    // The delete control is expected in the last column; the confirm text shows
                    // cell 1, and returning false from onclick stops the click.
                    e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[1].Text + "\"?')");
                }
                else
                {
                    // Without delete permission the whole last column is hidden, not only this
                    // row's cell.
                    gvList.Columns[gvList.Columns.Count - 1].Visible = false;
                }


            }
        }

        protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The key comes from DataKeys rather than from cell text; the grid is rebound only
            // when the delete reports success, so after a failed delete the rows stay as they
            // were.
            int renewalID = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
            if (GetService.App_LicenseRenewals_DeleteByPK(renewalID))
            {
                BindGridView();
            }
        }

        protected void Search_Click(object sender, EventArgs e)
        {
            BindGridView();
        }

        protected void Add_Click(object sender, EventArgs e)
        {
            // The model ID goes into the query string; Response.Redirect with one argument ends
            // the current request here.
            Response.Redirect(string.Format(AddUrl, LicenseModelID));
        }

        protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
        {
            GetSortingString(e.SortExpression);
            BindGridView();
        }

        protected string GetFoldType()
        {
            // Returns the numeric value of the LicenseRenewals member as a decimal string.
            return ((int)Raltatix.Web.PublicData.FoldType.LicenseRenewals).ToString();
        }

        #endregion
    }
