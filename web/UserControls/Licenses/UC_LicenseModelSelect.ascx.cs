/*
 * Lists license models in a pageable, sortable grid filtered by the vendor and product drop-downs,
 * and makes each row a clickable choice that passes the model's ID, name, vendor organization name
 * and product name to a client-side ReturnToParent function. GetCondition builds a DataView
 * row-filter string from the two drop-down values. The first load, paging, sorting and Search all
 * run that string through BindGrid against the full set of license models. Changing the vendor
 * only refills the product list through BindProduct, and the grid is not rebound until Search,
 * paging or sorting.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Web;
using Raltatix.Tool;
/// <summary>
/// Choose model page
/// </summary>
    public partial class UserControls_Licenses_UC_LicenseModelSelect : Raltatix.Web.BasePage
    {
        #region methods

        private void BindVendors()
        {
        }

        private void BindProduct()
        {
            // Loads all products and narrows them in memory with a RowFilter that drops deleted
            // products and, when a vendor is chosen, keeps only that vendor's products; vendor
            // value 7 gives "IsDeleted = 0 and VendorID=7".
            DataView dv = Raltatix.Web.Web_COProducts.GetAllData();
            string sql = "IsDeleted = 0";
            if (ddlVendor.SelectedValue != "")
            {
                sql = sql + " and VendorID=" + ddlVendor.SelectedValue;
            }
            dv.RowFilter = sql;
            ddlProduct.DataSource = dv;
            ddlProduct.DataTextField = "ProductName";
            ddlProduct.DataValueField = "ProductID";
            ddlProduct.DataBind();
            // The leading "--" item has an empty value, which GetCondition reads as no product
            // filter, so it has to be inserted after DataBind to stay at index 0.
            ddlProduct.Items.Insert(0, new ListItem("--", ""));
        }

        private string GetCondition()
        {
            // "1=1" is always true, so each optional clause can be appended with " And " without
            // checking whether it is the first; with vendor 3 and product 12 chosen the filter
            // reads "1=1 And ContactorID=3 And ProductID=12", and with neither it matches every
            // row.
            string condition = "1=1";
            if (ddlVendor.SelectedValue != "")
            {
                condition = condition + " And ContactorID=" + ddlVendor.SelectedValue;
            }
            if (ddlProduct.SelectedValue != "")
            {
                condition = condition + " And ProductID=" + ddlProduct.SelectedValue;
            }

            return condition;
        }

        private void BindGrid(string condition)
        {
            // Filtering and sorting are done on a DataView over the first table of the service
            // result, so each rebind fetches the full set of license models from the service
            // again.
            DataView dv = new DataView(GetService.App_LicenseModels_GetAllData().Tables[0]);
            if (condition.Trim().Length > 0)
                dv.RowFilter = condition;
            dv.Sort = GetSortingString();
            gvList.DataSource = dv;
            gvList.RowDataBound += new GridViewRowEventHandler(gvList_RowDataBound);
            gvList.DataBind();
        }

        #endregion
        #region events
        protected void Page_Load(object sender, EventArgs e)
        {
            // These handlers are attached on every request, postbacks included, because event
            // wiring done in code is not kept between requests.
            gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
            gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
            // Grid settings and the first bind run only on the initial request; on later requests
            // the grid keeps its view-state rows until paging, sorting or Search rebinds it.
            if (!Page.IsPostBack)
            {
                SetGridViewWidth(gvList);
                gvList.AllowPaging = true;
                gvList.PageSize = GetPageSize();
                gvList.PagerSettings.PageButtonCount = GetPageCount();
                BindVendors();

                BindGrid(GetCondition());
            }
        }

        void gvList_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // DataItem is set only while a row is being data-bound; rows rebuilt from view
                // state on a postback have no DataItem, hence the as-cast and null check.
                DataRowView drv = e.Row.DataItem as DataRowView;

                if (drv != null)
                {
                    // RowCreated fires before the row binds its cells, so overwriting
                    // ModelDescription in the underlying row here changes what the grid displays.
                    drv["ModelDescription"] = GetPromptString(drv["ModelDescription"], "Model Description");
                }

            }
        }

        protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before rebinding, or the grid stays on the old page.
            gvList.PageIndex = e.NewPageIndex;
            BindGrid(GetCondition());
        }

        protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
                e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");

                //绑定点击,根据取值使用不同的值
                DataRowView dr = (DataRowView)e.Row.DataItem;
                string str_id = string.Empty, str_name = string.Empty, str_method = string.Empty, str_mobile = string.Empty;
                str_id = Format.GetStringByObject(dr["LicenseModelID"]);
                str_name = Format.GetStringByObject(dr["ModelName"]);
                str_mobile = Format.GetStringByObject(dr["ProductName"]);
                int ContactorID = Format.GetIntByObject(dr["ContactorID"]);
                // One contactor lookup per data row supplies the organization name; when the
                // lookup returns no table or no row, str_method stays empty and an empty string
                // goes to the client.
                DataSet ds = GetService.COContactor_GetSingle(ContactorID);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dre = ds.Tables[0].Rows[0];
                    str_method = Format.GetStringByObject(dre["OrganizationName"]);
                }
                // Each value is JavaScript-string-encoded because it sits inside a single-quoted
                // literal in the onclick script; the argument order is ID, model name,
                // organization name, product name.
                e.Row.Attributes.Add("onclick", "ReturnToParent('" + HttpUtility.JavaScriptStringEncode(str_id) + "','" + HttpUtility.JavaScriptStringEncode(str_name) + "','" + HttpUtility.JavaScriptStringEncode(str_method) + "','" + HttpUtility.JavaScriptStringEncode(str_mobile) + "');RowClickByMouse(this);");
            }
        }

        protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
        {
            // The return value is not used here; BindGrid reads the sort order through the
            // parameterless GetSortingString when it rebinds.
            GetSortingString(e.SortExpression);
            BindGrid(GetCondition());
        }

        protected void Search_Click(object sender, EventArgs e)
        {
            BindGrid(GetCondition());
        }

        protected void ddlVendor_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindProduct();
        }
        #endregion
    }
