/*
 * Discovers SQL Server instances visible on the network, signs into each one with the entered SQL
 * login, and lists every database on it with its size, version, edition, patch level and cluster
 * flag. It then writes that list into the inventory tables. cmdGet_Click builds the list in a
 * DataTable kept in Session["UPLOAD_DATABASE"]. The grid's sort and delete handlers and BindData
 * all work on that same session table, and a delete replaces it with a filtered copy.
 * cmdUpload_Click walks the session table, finding or inserting the DBMS type and server rows,
 * then updates or inserts one detail row per database, so Get must run before Upload has anything
 * to send.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ASP;
using System.Data.Sql;
using System.Data.SqlClient;

using Raltatix.Service;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_DataCapture_DatabaseInformation : BasePage
{
    #region Variable Definition
    /// <summary>
    /// This page's necessary permission name.
    /// </summary>
    private const string currentPagePermissionName = "DataCapture/DatabaseInformation";
    /// <summary>
    /// Target table for the per-database rows written by cmdUpload_Click.
    /// </summary>
    private string tableName = "DB_DatabaseDetail";
    /// <summary>
    /// Stamped into the DBMS column of every discovered row, and used on upload to look up or
    /// create the matching DB_DBMSType row.
    /// </summary>
    private string DBMS = "MS SQL Server";
    #endregion

    #region Properties
    protected global_asax ApplicationInstance
    {
        // Casts the running HttpApplication to the site's generated global application class.
        get { return (global_asax)this.Context.ApplicationInstance; }
    }
    #endregion

    #region Override Events
    protected override void OnInit(EventArgs e)
    {
        // Both checks run during init, ahead of Load and the click handlers; the trial check is
        // given the upload button.
        IsPermissionToVisit(currentPagePermissionName);
        IsTrialToVisit(cmdUpload);
        base.OnInit(e);
    }
    #endregion

    #region Page Events
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // Grid width is set only on the first request; postbacks keep the grid as it was.
            SetGridViewWidth(gvList);
        }
    }
    #endregion

    #region Get Database
    protected void cmdGet_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            lblErrorMessage.Text = string.Empty;
            string login = txtLogin.Text.Trim();
            // The password is deliberately not trimmed, so leading or trailing spaces stay part of
            // it.
            string password = txtPassword.Text;

            try
            {
                // Returns one row per visible SQL Server instance with ServerName and InstanceName
                // columns, where InstanceName is empty for a default instance.
                DataTable dt = SqlDataSourceEnumerator.Instance.GetDataSources();
                if (dt != null)
                {
                    // Result table shape: InstanceSize and DatabaseSize are decimal so they hold
                    // numbers for summing and sorting, and the other columns are untyped strings.
                    DataTable dtDetail = new DataTable();
                    dtDetail.Columns.Add("DBMS");
                    dtDetail.Columns.Add("ServerName");
                    dtDetail.Columns.Add("InstanceName");
                    dtDetail.Columns.Add("DatabaseName");
                    dtDetail.Columns.Add("IsClustered");
                    dtDetail.Columns.Add("InstanceSize", typeof(decimal));
                    dtDetail.Columns.Add("DatabaseSize", typeof(decimal));
                    dtDetail.Columns.Add("DatabaseVersion");
                    dtDetail.Columns.Add("DatabaseEdition");
                    dtDetail.Columns.Add("PatchLevel");

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each instance is first reached through master to detect its version and
                        // list its databases.
                        string sqlConnection = GetConnectionString(dt.Rows[i]["ServerName"], dt.Rows[i]["InstanceName"], login, password, "master");
                        // Instances that fail the connection check are skipped without any message
                        // and add no rows.
                        if (GetService.CheckConnectionString(sqlConnection))
                        {
                            string sqlDatabase = string.Empty;
                            string sqlDatabaseDetail = string.Empty;

                            string sqlVersion = @"select @@Version";
                            DataView dvVersion = GetDataViewFromDataSet(GetService.SelectByText(sqlConnection, sqlVersion));
                            // An empty version result is treated as a login failure: the throw
                            // below ends the whole scan, and the catch shows its text, so rows
                            // gathered for earlier instances never reach Session.
                            if (dvVersion != null && dvVersion.Count > 0)
                            {
                                // Only an @@Version text starting with "Microsoft SQL Server 2000"
                                // selects the old system-table queries; any other text, including
                                // later versions, takes the 2005 branch with the sys catalog
                                // views.
                                Regex reg = new Regex(@"^Microsoft\s+SQL\s+Server\s+2000.*");
                                PublicData.MSSQLVersion msSQLVersion;
                                if (reg.IsMatch(Format.GetStringByObject(dvVersion[0][0])))
                                { msSQLVersion = PublicData.MSSQLVersion.SQL2000; }
                                else
                                { msSQLVersion = PublicData.MSSQLVersion.SQL2005; }

                                switch (msSQLVersion)
                                {
                                    case PublicData.MSSQLVersion.SQL2005: {
                                        sqlDatabase = @"select [name] from sys.databases";
                                        // Run once per database with that database as the initial
                                        // catalog, so db_name() names it. File size is counted in
                                        // 8 KB pages: sum(size) * 8 gives KB and / 1048576.0 gives
                                        // GB, so 131072 pages become 1 GB.
                                        sqlDatabaseDetail = @"
SELECT  
@@ServerName ServerName,
SERVERPROPERTY('InstanceName') InstanceName,
db_name() DatabaseName,
ServerProperty('IsClustered') IsClustered,
(select sum(size) * 8 / 1048576.0  from sys.database_files) DatabaseSize,
SERVERPROPERTY('productversion') DatabaseVersion,
SERVERPROPERTY ('edition') DatabaseEdition, 
SERVERPROPERTY ('productlevel') PatchLevel
"; }
                                        break;
                                    case PublicData.MSSQLVersion.SQL2000: {
                                        // The same columns come from the older sysdatabases and
                                        // sysfiles tables, because SQL Server 2000 has no sys
                                        // views.
                                        sqlDatabase = @"select name from sysdatabases";
                                        sqlDatabaseDetail = @"
SELECT  
@@ServerName ServerName, 
ServerProperty('InstanceName') InstanceName,
db_name() DatabaseName,
ServerProperty('IsClustered') IsClustered,
(select sum(size) * 8 /1048576.0 from sysfiles) DatabaseSize, 
SERVERPROPERTY('productversion') DatabaseVersion,
SERVERPROPERTY ('edition') DatabaseEdition, 
SERVERPROPERTY ('productlevel') PatchLevel
"; }
                                        break;
                                }
                            }
                            else
                            { throw new Exception("Check your account."); }

                            // Lists the instance's databases through the master connection opened
                            // above.
                            DataView dvDatabase = GetDataViewFromDataSet(GetService.SelectByText(sqlConnection, sqlDatabase));
                            if (dvDatabase != null && dvDatabase.Count > 0)
                            {
                                // Running total of database sizes for this instance only; it
                                // restarts at zero for each instance.
                                decimal instanceSize = 0;
                                for (int p = 0; p < dvDatabase.Count; p++)
                                {
                                    // Reconnects with each listed database as the initial catalog
                                    // so that the detail query reports on that database.
                                    sqlConnection = GetConnectionString(dt.Rows[i]["ServerName"], dt.Rows[i]["InstanceName"], login, password, dvDatabase[p]["name"]);
                                    DataView dvDatabaseDetail = GetDataViewFromDataSet(GetService.SelectByText(sqlConnection, sqlDatabaseDetail));
                                    // Appends at most one row and adds its size into instanceSize.
                                    SetDatabaseDetail(dtDetail, dvDatabaseDetail, ref instanceSize);
                                }

                                // Once every database is in, the instance total is written onto
                                // this instance's rows. The filter rebuilds the values the detail
                                // query produced: for server SQL1 with instance SALES it looks for
                                // ServerName 'SQL1\SALES' and InstanceName 'SALES', and for a
                                // default instance it looks for 'SQL1' and 'Default'. Rows whose
                                // @@ServerName differs from that text keep an empty InstanceSize.
                                if (instanceSize > 0)
                                {
                                    DataRow[] drs = dtDetail.Select(string.Format(
                                        " ServerName = '{0}' and InstanceName = '{1}' ", Format.GetStringByObject(dt.Rows[i]["InstanceName"]).Length <= 0 ? dt.Rows[i]["ServerName"] : dt.Rows[i]["ServerName"] + "\\" + dt.Rows[i]["InstanceName"], Format.GetStringByObject(dt.Rows[i]["InstanceName"]).Length <= 0 ? "Default" : dt.Rows[i]["InstanceName"]));
                                    foreach (DataRow dr in drs)
                                    { dr["InstanceSize"] = instanceSize; }
                                }
                            }
                        }
                    }

                    // The table is stored even when no instance added rows. The grid and upload
                    // handlers read only this session copy.
                    Session["UPLOAD_DATABASE"] = dtDetail;
                    BindData();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the login message thrown above, is shown in the label and
                // leaves the previous session table in place.
                lblErrorMessage.Text = string.Format("Error: {0}", ex.Message);
            }
        }
    }

    /// <summary>
    /// Builds a SQL-login connection string. A non-empty instance makes the data source
    /// "server\instance", so SQL1 and SALES give SQL1\SALES. An empty instance uses the server name
    /// alone.
    /// </summary>
    private string GetConnectionString(object serverName, object instanceName, string login, string password, object database)
    {
        string instance = Format.GetStringByObject(instanceName);
        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
        builder.DataSource = instance.Length > 0 ? string.Format("{0}\\{1}", serverName, instance) : Format.GetStringByObject(serverName);
        builder.UserID = login;
        builder.Password = password;
        builder.InitialCatalog = Format.GetStringByObject(database);
        return builder.ConnectionString;
    }

    private void SetDatabaseDetail(DataTable dt, DataView dvDatabase, ref decimal instanceSize)
    {
        // Only the first row of the detail result is used. A null or empty result adds no row and
        // leaves instanceSize unchanged.
        if (dt != null && dvDatabase != null && dvDatabase.Count > 0)
        {
            DataRow dr = dt.NewRow();
            dr["DBMS"] = DBMS;
            dr["ServerName"] = dvDatabase[0]["ServerName"];
            // An empty or null instance name becomes "Default", which is the value the
            // InstanceSize filter in cmdGet_Click searches for.
            dr["InstanceName"] = Format.GetStringByObject(dvDatabase[0]["InstanceName"]).Length <= 0 ? "Default" : dvDatabase[0]["InstanceName"];
            dr["DatabaseName"] = dvDatabase[0]["DatabaseName"];
            dr["IsClustered"] = Format.GetBoolByObject(dvDatabase[0]["IsClustered"]);
            dr["DatabaseSize"] = dvDatabase[0]["DatabaseSize"];
            dr["DatabaseVersion"] = dvDatabase[0]["DatabaseVersion"];
            dr["DatabaseEdition"] = dvDatabase[0]["DatabaseEdition"];
            dr["PatchLevel"] = dvDatabase[0]["PatchLevel"];
            dt.Rows.Add(dr);

            // The size is converted through GetDecimalByObject before it is added, so the total is
            // kept as a decimal.
            instanceSize += Format.GetDecimalByObject(dvDatabase[0]["DatabaseSize"]);
        }
    }
    #endregion

    #region Drag gridview
    /// <summary>
    /// RowDataBound Event.
    /// </summary>
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Set GridView Styles.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Hooks client-side highlight and selection scripts onto each data row.
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            foreach (DataControlFieldCell cell in e.Row.Cells)
            {
                foreach (Control control in cell.Controls)
                {
                    // Matches on the full type name, so only the grid's built-in command link
                    // buttons get the confirm prompt. The row number shown is RowIndex + 1, so the
                    // third row asks about NO. 3.
                    switch (control.GetType().ToString())
                    {
                        case "System.Web.UI.WebControls.DataControlLinkButton": {
                            ((LinkButton)control).Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete NO. " + (e.Row.RowIndex + 1) + "?')");
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sorting Event.
    /// </summary>
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Stores the new sort expression, then rebinds so that BindData applies it.
        GetSortingString(e.SortExpression);
        BindData();
    }

    /// <summary>
    /// RowDeleting Event.
    /// </summary>
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Force to delete.
        String ServerName = Format.GetStringByObject(gvList.Rows[e.RowIndex].Cells[2].Text);
        String InstanceName = Format.GetStringByObject(gvList.Rows[e.RowIndex].Cells[3].Text);
        String DatabaseName = Format.GetStringByObject(gvList.Rows[e.RowIndex].Cells[4].Text);

        // Cells 2, 3 and 4 are read as the server, instance and database name, so the grid's
        // column order must keep those positions. An empty value or a missing session table leaves
        // the data unchanged.
        if (ServerName.Length > 0 && InstanceName.Length > 0 && DatabaseName.Length > 0 && Session["UPLOAD_DATABASE"] != null)
        {
            DataTable dt = Session["UPLOAD_DATABASE"] as DataTable;
            if (dt != null)
            {
                // Keeps every row that differs in at least one of the three names, which removes
                // all rows matching all three. The filtered copy then replaces the session table.
                dt.DefaultView.RowFilter = string.Format(" ServerName <> '{0}' OR InstanceName <> '{1}' OR DatabaseName <> '{2}' ", ServerName, InstanceName, DatabaseName);
                Session["UPLOAD_DATABASE"] = dt.DefaultView.ToTable();
                BindData();
            }
        }
    }

    /// <summary>
    /// BindData to gvList.
    /// </summary>
    protected void BindData()
    {
        // With nothing in Session this does nothing, and the grid keeps its earlier contents.
        if (Session["UPLOAD_DATABASE"] != null)
        {
            DataTable dt = Session["UPLOAD_DATABASE"] as DataTable;
            if (dt != null)
            {
                DataView dvRole = dt.DefaultView;
                // The view is sorted by the stored sorting string, lowercased.
                dvRole.Sort = GetSortingString().ToLower();
                gvList.DataSource = dvRole;
                gvList.DataBind();
            }
            else
            {
                // A session value that is not a DataTable clears the grid.
                gvList.DataSource = null;
                gvList.DataBind();
            }
        }
    }
    #endregion

    #region Upload to PAQMaster
    /// <summary>
    /// Upload to PAQMaster.
    /// </summary>
    protected void cmdUpload_Click(object sender, EventArgs e)
    {
        // Stays false unless at least one row is updated or inserted; a single success reports
        // success for the whole batch.
        bool upload = false;
        if (Session["UPLOAD_DATABASE"] != null)
        {
            DataTable dt = Session["UPLOAD_DATABASE"] as DataTable;
            if (dt != null && dt.Rows.Count > 0)
            {
                Hashtable oValue;

                int DBMSTypeID = 0;
                // Looks up the DBMS type ignoring case. If it is absent, a Microsoft row is
                // inserted and the id returned by InsertByText is used.
                DataView dvDBMSTypeID = GetDataViewFromDataSet(GetService.SelectByParameters("ID", "DB_DBMSType", string.Format("upper(DBMS) = upper('{0}')", DBMS)));
                if (dvDBMSTypeID != null && dvDBMSTypeID.Count > 0)
                {
                    DBMSTypeID = Format.GetIntByObject(dvDBMSTypeID[0]["ID"]);
                }
                else
                {
                    oValue = new Hashtable();
                    oValue["DBVendor"] = "Microsoft";
                    oValue["DBMS"] = DBMS;
                    DBMSTypeID = GetService.InsertByText(Sql.GetInsertSql("DB_DBMSType", oValue));
                }

                // Without a positive type id, no rows are written and the failure message is
                // shown.
                if (DBMSTypeID > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int ServerNameID = 0;
                        // The server is matched by its trimmed name, ignoring case. An unknown
                        // server is inserted with all of its other listed columns set to null.
                        DataView dvServerNameID = GetDataViewFromDataSet(
                            GetService.SelectByParameters("ServerID", "OS_Server",
                                    string.Format("upper(rtrim(ltrim(ServerName))) = upper('{0}')", Sql.FilterInsertString(Format.GetStringByObject(dt.Rows[i]["ServerName"])))));
                        if (dvServerNameID != null && dvServerNameID.Count > 0)
                        {
                            ServerNameID = Format.GetIntByObject(dvServerNameID[0]["ServerID"]);
                        }
                        else
                        {
                            oValue = new Hashtable();
                            oValue["ServerName"] = Format.GetStringByObject(dt.Rows[i]["ServerName"]);
                            //* if insert null, then the foreign key value will be ""
                            oValue["ServerVendorID"] = null;
                            oValue["BusinessCategoryID"] = null;
                            oValue["BusinessUnitID"] = null;
                            oValue["BusinessOwnerID"] = null;
                            oValue["ITOwnerID"] = null;
                            oValue["ManagedBy"] = null;
                            oValue["PrimarySystemAdmin"] = null;
                            oValue["SecondarySystemAdmin"] = null;
                            ServerNameID = GetService.InsertByText(Sql.GetInsertSql("OS_Server", oValue));
                        }

                        oValue = new Hashtable();
                        oValue["DBMSTypeID"] = DBMSTypeID;
                        // If both the server lookup and the insert give no positive id,
                        // ServerNameID is stored as null.
                        if (ServerNameID > 0)
                        {
                            oValue["ServerNameID"] = ServerNameID;
                        }
                        else
                        {
                            oValue["ServerNameID"] = null;
                        }
                        oValue["InstanceName"] = Format.GetStringByObject(dt.Rows[i]["InstanceName"]);
                        oValue["DatabaseName"] = Format.GetStringByObject(dt.Rows[i]["DatabaseName"]);
                        oValue["Cluster"] = Format.GetBoolByObject(dt.Rows[i]["IsClustered"]);
                        oValue["InstanceSize"] = Format.GetDecimalByObject(dt.Rows[i]["InstanceSize"]);
                        oValue["DatabaseSize"] = Format.GetDecimalByObject(dt.Rows[i]["DatabaseSize"]);
                        oValue["DatabaseVersion"] = Format.GetStringByObject(dt.Rows[i]["DatabaseVersion"]);
                        oValue["DatabaseEdition"] = Format.GetStringByObject(dt.Rows[i]["DatabaseEdition"]);
                        oValue["PatchLevel"] = Format.GetStringByObject(dt.Rows[i]["PatchLevel"]);
                        // Every uploaded database gets "Other" as its type and category.
                        oValue["DatabaseType"] = "Other";
                        oValue["DatabaseCategory"] = "Other";
                        // An existing row is identified by DBMS type, by instance and database
                        // name ignoring case, and by server id. A match is updated and anything
                        // else is inserted.
                        DataView dvID = GetDataViewFromDataSet(
                            GetService.SelectByParameters("ID", tableName, 
                                string.Format("DBMSTypeID = {0} AND upper(InstanceName) = upper('{1}') AND upper(DatabaseName) = upper('{2}') AND ServerNameID = {3}",
                                DBMSTypeID, Sql.FilterInsertString(Format.GetStringByObject(oValue["InstanceName"])), Sql.FilterInsertString(Format.GetStringByObject(oValue["DatabaseName"])), ServerNameID)));
                        int ID = 0;
                        if (dvID != null && dvID.Count > 0)
                        {
                            ID = Format.GetIntByObject(dvID[0]["ID"]);
                        }

                        if (ID > 0)
                        {
                            // Updates stamp UpdatedBy and UpdatedDate while inserts stamp
                            // CreatedBy and CreatedDate, so an existing row keeps its creation
                            // fields.
                            oValue["UpdatedBy"] = GetUserID();
                            oValue["UpdatedDate"] = DateTime.Now;
                            bool result = GetService.UpdateByText(Sql.GetUpdateSql(tableName, oValue, string.Format("ID = {0}", ID)));
                            if (result)
                            {
                                upload = true;
                            }
                        }
                        else
                        {
                            oValue["CreatedBy"] = GetUserID();
                            oValue["CreatedDate"] = DateTime.Now;
                            ID = GetService.InsertByText(Sql.GetInsertSql(tableName, oValue));
                            if (ID > 0)
                            {
                                upload = true;
                            }
                        }
                    }
                }
            }
        }

        // One alert covers the whole batch, including the case where the session held no rows.
        if (upload)
        {
            GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
        }
        else
        {
            GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
        }
    }
    #endregion
}
