/*
 * Reports licenses and their usage for one product on one server. Page_Load requires positive
 * ProductID and ServerID request parameters and runs three queries: the product's license models,
 * its licenses, and usage rows limited to the product and the server. It adds computed
 * TotalLicenses and TotalCost columns to every license row. It then calls InitReport once per
 * model, and each call filters the shared license and usage views by that model's LicenseModelID.
 * Each model gets a license table with active-only totals, followed by a usage table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Raltatix.Bll;
using Raltatix.Web;
using Raltatix.Tool;
using System.Collections;

public partial class UserControls_Report_LicenseServerReport : BasePage
{
    private const string currentPagePermissionName = "";

    /// <summary>
    /// Each model row carries its product name, the vendor's OrganizationName aliased as
    /// VendorName, and its model Type; {0} is empty or a where clause on ProductID.
    /// </summary>
    private const string strSQLDef = @"
select
model.*, product.ProductName , con.OrganizationName VendorName,typ.[Type]
FROM App_LicenseModels model
left join CO_Products product on model.ProductID = product.ProductID
left join CO_Contactor con on product.VendorID = con.ContactorID
left join App_LicenseModelType typ on model.ModelTypeID = typ.TypeId
{0}
";

    /// <summary>
    /// Licenses are reached through their model's product, so filtering on model.ProductID returns
    /// every license of every model of the product.
    /// </summary>
    private const string strLicenseDef = @"
select
lic.*
from APP_Licenses lic
left join App_LicenseModels model on lic.LicenseModelID = model.LicenseModelID
left join CO_Products pro on model.ProductID = pro.ProductID
{0}
";

    /// <summary>
    /// The "where 1 = 1" lets {0} and {1} each be empty or start with "and", so either filter can
    /// be left out independently.
    /// </summary>
    private const string strUsageDef = @"
select
usa.*,
ser.ServerName,
uni.Division,
uni.Department,
uni.[Group]
from APP_LicenseUsage usa
left join App_LicenseModels model on usa.LicenseModelID = model.LicenseModelID
left join CO_Products pro on model.ProductID = pro.ProductID
left join OS_Server ser on usa.ServerID = ser.ServerID
left join DB_BusinessUnits uni on uni.UnitTypeID = usa.BusinessUnitID
where 1 = 1 {0} {1}
";

    /// <summary>
    /// Read from view state; GetIntByObject converts the stored object to an int.
    /// </summary>
    public int ServerID
    {
        get { return Raltatix.Tool.Format.GetIntByObject( ViewState["ServerID"] ); }
        set { ViewState["ServerID"] = value; }
    }

    public int ProductID
    {
        get { return Raltatix.Tool.Format.GetIntByObject( ViewState["ProductID"] ); }
        set { ViewState["ProductID"] = value; }
    }

    protected override void OnInit( EventArgs e )
    {
        IsPermissionToVisit( currentPagePermissionName );
        base.OnInit( e );
    }

    protected void Page_Load( object sender, EventArgs e )
    {
        if ( !IsPostBack )
        {
            if ( Request.Params[ "ProductID" ] != null )
            {
                ProductID = Raltatix.Tool.Format.GetIntByObject( Request.Params[ "ProductID" ] );
            }
            if ( Request.Params[ "ServerID" ] != null )
            {
                ServerID = Raltatix.Tool.Format.GetIntByObject( Request.Params[ "ServerID" ] );
            }
            
            // Both IDs must be positive, otherwise the user is sent to the error page with a fixed
            // message.
            if ( ProductID <= 0 || ServerID <= 0 )
            {
                Response.Redirect( String.Format( "~/Error.aspx?{0}={1}", "ERROR_MESSAGE", "Query string has error." ) );
                Response.End();
            }

            // ProductID is an int, so it is concatenated into the SQL without quoting.
            string strSQL = string.Format( strSQLDef, ProductID > 0 ? " where model.ProductID = " + ProductID : string.Empty );
            DataView dvModel = GetDataViewFromDataSet( GetService.SelectByText( strSQL ) );
            if ( dvModel != null && dvModel.Count > 0 )
            {
                string strsql_1 = string.Format( strLicenseDef, ProductID > 0 ? " where model.ProductID = " + ProductID : string.Empty );
                // Unlike the other two queries, usage is also limited to the requested server.
                string strsql_2 = string.Format( strUsageDef, ProductID > 0 ? " and model.ProductID = " + ProductID : string.Empty,
                                                              ServerID > 0 ? " and usa.ServerID = " + ServerID : string.Empty );

                
                DataView dvlicense = GetDataViewFromDataSet( GetService.SelectByText( strsql_1 ) );
                // Columns added by name alone are string-typed, so the loop below stores formatted
                // text such as "12.00", and the totals in InitReport parse it back through
                // GetDecimalByObject.
                dvlicense.Table.Columns.Add( "TotalLicenses" );
                dvlicense.Table.Columns.Add( "TotalCost" );
                // No filter is set on dvlicense yet, so every fetched license row gets both
                // computed values.
                for ( int i = 0; i < dvlicense.Count; i++ )
                {
                    DataRowView drv = dvlicense[i];
                    // The direct casts require Unit to be an int and the three money columns to be
                    // decimal in the result set; a DBNull in any of them throws
                    // InvalidCastException.
                    int iUnit = (int)drv[ "Unit" ];
                    decimal iMultiplyingFactor = (decimal)drv["MultiplyingFactor"];
                    decimal AmountPaid = (decimal)drv["AmountPaid"];
                    decimal MaintenanceSupportCost = (decimal)drv["MaintenanceSupportCost"];
                    
                    // For example, Unit 4 with MultiplyingFactor 2.5 gives "10.00", and AmountPaid
                    // 1000 plus MaintenanceSupportCost 250.5 gives a TotalCost of "1250.50".
                    dvlicense[i]["TotalLicenses"] = Convert.ToDecimal( iMultiplyingFactor * iUnit ).ToString( "f2" );
                    dvlicense[i]["TotalCost"] = Convert.ToDecimal( AmountPaid + MaintenanceSupportCost ).ToString("f2");
                }

                DataView dvUsage = GetDataViewFromDataSet( GetService.SelectByText( strsql_2 ) );
                // Produces one license section and one usage section per model; the views are
                // shared and refiltered in each call.
                for ( int i = 0; i < dvModel.Count; i++ )
                {
                    InitReport( dvModel[i], dvlicense, dvUsage );
                }
                
            }
            else
            {
                // Shown when the product has no license models, so no license or usage section is
                // built.
                HtmlGenericControl oNodata = new HtmlGenericControl( "div" );
                oNodata.Attributes.Add( "class", "ReportTotal" );
                oNodata.InnerText = "No Data Found.";
                ph.Controls.Add( oNodata );
            }
        }
    }


    /// <summary>
    /// Appends the sections for one license model to ph: a title, the model heading, then the
    /// license table with its totals, then the usage title and table, then a spacer.
    /// </summary>
    private void InitReport( DataRowView drvModel, DataView dvLicense, DataView dvUsage )
    {
        HtmlGenericControl oLine = new HtmlGenericControl( "div" );
        oLine.InnerHtml = "<b>License Summary</b>";
        oLine.Style.Add( "text-align", "center" );
        oLine.Style.Add( "width", "100%" );
        oLine.Style.Add( "margin", "auto" );
        oLine.Style.Add( "float", "none" );
        oLine.Style.Add( "font-size", "14px" );
        ph.Controls.Add( oLine );

        // This ID filters both the license and usage views for this model.
        int iLicenseModelID = Raltatix.Tool.Format.GetIntByObject( drvModel[ "LicenseModelID" ] );

        HtmlGenericControl oSACPHeading = new HtmlGenericControl( "div" );
        // Every field is HTML-encoded before it goes between the <u> tags.
        oSACPHeading.InnerHtml = string.Format( "Vendor Name: <u>{0}</u>; Product Name: <u>{1}</u>; License Model Name: <u>{2}</u>; Product Edition: <u>{3}</u>; Model Type: <u>{4}</u>; Product Version: <u>{5}</u>.", 
            HttpUtility.HtmlEncode( Convert.ToString( drvModel[ "VendorName" ] ) ), 
            HttpUtility.HtmlEncode( Convert.ToString( drvModel[ "ProductName" ] ) ),
            HttpUtility.HtmlEncode( Convert.ToString( drvModel[ "ModelName" ] ) ),
            HttpUtility.HtmlEncode( Convert.ToString( drvModel["SoftwareEdition"] ) ),
            HttpUtility.HtmlEncode( Convert.ToString( drvModel["Type"] ) ),
            HttpUtility.HtmlEncode( Convert.ToString( drvModel["Version"] ) ));
        ph.Controls.Add( oSACPHeading );

        ArrayList rowTitleList = new ArrayList();
        ArrayList columnWidthList = new ArrayList();

        rowTitleList.Add( "License Term" );
        columnWidthList.Add( "150px" );
        rowTitleList.Add( "Purchase Type" );
        columnWidthList.Add( "150px" );
        rowTitleList.Add( "Purchased On" );
        columnWidthList.Add( "150px" );
        rowTitleList.Add( "Status" );
        columnWidthList.Add( "100px" );
        rowTitleList.Add( "Terminated On" );
        columnWidthList.Add( "150px" );
        rowTitleList.Add( "Total Licenses" );
        columnWidthList.Add( "150px" );
        rowTitleList.Add( "Maintenance & Support" );
        columnWidthList.Add( "250px" );
        rowTitleList.Add( "Total Cost" );
        columnWidthList.Add( "150px" );

        Report report = new Report();

        // Replaces the filter left by the previous model.
        dvLicense.RowFilter = string.Format( "LicenseModelID = {0}", iLicenseModelID );
        decimal TotalLicenses = 0;
        decimal TotalCost = 0;
        
        if ( dvLicense.Count > 0 )
        {
            //Totals
            for ( int i = 0; i < dvLicense.Count; i++ )
            {
                // Only rows whose Status equals "Active" count toward the totals, though the table
                // lists every license of the model. For example, Active rows of 10.00 and 5.00
                // plus one Expired row total 15.00, and a DBNull status never equals the string.
                if ( dvLicense[i]["Status"].Equals( "Active" ))
                {
                    TotalLicenses += Raltatix.Tool.Format.GetDecimalByObject( dvLicense[i]["TotalLicenses"] );
                    TotalCost += Raltatix.Tool.Format.GetDecimalByObject( dvLicense[i]["TotalCost"] );
                }
                
            }
            HtmlGenericControl Total_1 = new HtmlGenericControl( "div" );
            Total_1.InnerHtml = string.Format( "Total Licenses: <u>{0}</u>; Total Cost: <u>{1}</u>.", TotalLicenses.ToString( "f2" ), TotalCost.ToString( "f2" ) );

            // The sort is applied before ToTable, so the copied rows come out ordered by term and
            // purchase type.
            dvLicense.Sort = "LicenseTerm, PurchaseType";
            report.RowTitleList = rowTitleList;
            report.ColumnWidthList = columnWidthList;
            // Passing false keeps every license row, even ones identical in these columns.
            report.dtReport = dvLicense.ToTable( "APP_Licenses", false
                , "LicenseTerm"
                , "PurchaseType"
                , "PurchasedOn"
                , "Status"
                , "TerminatedOn"
                , "TotalLicenses"
                , "MaintenanceSupportAgreement" 
                , "TotalCost");
            // The table is added before the totals div, so the totals render beneath it.
            ph.Controls.Add( report );
            ph.Controls.Add( Total_1 );
        }
        else
        {
            // No licenses for this model; the usage part below is still rendered.
            HtmlGenericControl oNodata_1 = new HtmlGenericControl( "div" );
            oNodata_1.Attributes.Add( "class", "ReportTotal" );
            oNodata_1.InnerHtml = string.Format( "No Data Found." );
            ph.Controls.Add( oNodata_1 );
        }


        HtmlGenericControl oLine_1 = new HtmlGenericControl( "div" );
        oLine_1.InnerHtml = "<b>Usage Summary By Server</b>";
        oLine_1.Style.Add( "text-align", "center" );
        oLine_1.Style.Add( "width", "100%" );
        oLine_1.Style.Add( "margin", "auto" );
        oLine_1.Style.Add( "float", "none" );
        oLine_1.Style.Add( "font-size", "14px" );
        ph.Controls.Add( oLine_1 );

        ArrayList rowTitleList_1 = new ArrayList();
        ArrayList columnWidthList_1 = new ArrayList();

        rowTitleList_1.Add( "Division" );
        columnWidthList_1.Add( "200px" );
        rowTitleList_1.Add( "Department" );
        columnWidthList_1.Add( "200px" );
        rowTitleList_1.Add( "Group" );
        columnWidthList_1.Add( "200px" );
        rowTitleList_1.Add( "Server" );
        columnWidthList_1.Add( "150px" );
        rowTitleList_1.Add( "Installation Type" );
        columnWidthList_1.Add( "200px" );
        rowTitleList_1.Add( "Installed On" );
        columnWidthList_1.Add( "150px" );
        rowTitleList_1.Add( "Status" );
        columnWidthList_1.Add( "100px" );
        rowTitleList_1.Add( "Total Licenses Used" );
        columnWidthList_1.Add( "200px" );

        // A new Report instance is used for the usage table, because the first one is already in
        // ph.
        report = new Report();

        // Overwrites the previous model's filter on the shared usage view.
        dvUsage.RowFilter = string.Format( "LicenseModelID = {0}", iLicenseModelID );


        if ( dvUsage.Count > 0 )
        {
            HtmlGenericControl ServerName = new HtmlGenericControl( "div" );
            // The heading takes ServerName from the first row only; the query already limited
            // usage to one ServerID, so all rows share that server.
            ServerName.InnerHtml = string.Format( "Server Name: <u>{0}</u>", HttpUtility.HtmlEncode( Convert.ToString( dvUsage[0]["ServerName"] ) ) );
            ph.Controls.Add( ServerName );

            // Sorting before ToTable orders the usage rows by division and then department.
            dvUsage.Sort = "Division, Department";
            report.RowTitleList = rowTitleList_1;
            report.ColumnWidthList = columnWidthList_1;
            // Passing false keeps duplicate usage rows, so every recorded installation is listed.
            report.dtReport = dvUsage.ToTable( "APP_LicenseUsage", false
                , "Division"
                , "Department"
                , "Group"
                , "ServerName"
                , "InstallationType"
                , "InstallatedOn"
                , "Status"
                , "TotalLicenses" );
            ph.Controls.Add( report );
        }
        else
        {
            HtmlGenericControl oNodata_2 = new HtmlGenericControl( "div" );
            oNodata_2.Attributes.Add( "class", "ReportTotal" );
            oNodata_2.InnerHtml = string.Format( "No Data Found." );
            ph.Controls.Add( oNodata_2 );
        }
      
        // Adds space before the next model's sections.
        HtmlGenericControl oLine2 = new HtmlGenericControl( "div" );
        oLine2.InnerHtml = "<br/><br/>";
        ph.Controls.Add( oLine2 );
    }
}
