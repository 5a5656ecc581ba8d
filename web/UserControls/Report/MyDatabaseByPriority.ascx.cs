/*
 * Feeds the list returned by MyDatabaseByPriority.GetData for one user into the MyDatabase local
 * report. The viewer starts hidden on first load and is shown only when iUserID is above zero and
 * GetData returns at least one item; it is then pointed at App_Data/MyDatabaseByPriority.rdlc with
 * that list as the data source named "MyDatabaseByPriority".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Tool;

public partial class UserControls_Report_MyDatabaseByPriority : Raltatix.Web.BasePage
{
    #region Property

    /// <summary>
    /// Not set anywhere in this class; zero or less leaves the viewer hidden without calling
    /// GetData.
    /// </summary>
    public int iUserID
    {
        get { return Format.GetIntByObject(ViewState["iUserID"]); }
        set { ViewState["iUserID"] = value; }
    }
    #endregion

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            MyDatabase.Visible = false;

            if (iUserID > 0)
            {
                Raltatix.Web.MyDatabaseByPriority _MyDatabaseByPriority = new Raltatix.Web.MyDatabaseByPriority();
                System.Collections.Generic.List<Raltatix.Web.MyDatabaseByPriority> _Data = _MyDatabaseByPriority.GetData(iUserID);
                if (_Data != null && _Data.Count > 0)
                {
                    MyDatabase.Visible = true;

                    MyDatabase.LocalReport.ReportPath = Server.MapPath("~/App_Data/MyDatabaseByPriority.rdlc");
                    // Clearing first leaves the viewer with exactly one data source, whose name
                    // has to match the dataset name used in the .rdlc file.
                    MyDatabase.LocalReport.DataSources.Clear();
                    MyDatabase.LocalReport.DataSources.Add(new Microsoft.Reporting.WebForms.ReportDataSource("MyDatabaseByPriority", _Data));
                }
                else
                {
                    MyDatabase.Visible = false;
                }

            }
        }
    }
    #endregion
}
