/*
 * Lets a user upload a CSV, XLS or XLSX file of database and server inventory rows, check and
 * correct them in a GridView, then write them into the DB_DBMSType, OS_Server and
 * DB_DatabaseDetail tables. An upload in Page_Load saves the file under the upload folder.
 * InitGridView reads the file into a DataSet, normalises column names with FilterForField, adds
 * any expected columns the file lacks and marks each row through CheckRecords. That DataSet lives
 * in Session["IMPORT_DATA"] between postbacks, and paging, sorting and row editing all rebind from
 * it through BindData, with edits validated and written back into it. cmdImportClick walks the
 * session rows, looks up or inserts the DBMS type and server, then updates or inserts the database
 * detail row, recording a result on each row, while an application cache entry under the same key
 * marks an import in progress.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Configuration;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Service;
using Raltatix.Web;


public partial class UserControls_DataCapture_ImportData : BasePage
{
    /// <summary>
    /// 当前文件名称
    /// </summary>
    private const string currentPagePermissionName = "DataCapture/ImportData";

    /// <summary>
    /// 批量处理数据的字段
    /// </summary>
    protected string[][] arrayFields = {
                                           new string[]{"DBMS","DBMS","100","DBMS"},
                                           new string[]{"ServerName","Server Name","250"},
                                           new string[]{"InstanceName","Instance Name","250"},
                                           new string[]{"DatabaseName","Database Name","250"},
                                           new string[]{"DatabaseInstanceSize","Database Instance Size (GB)","300"},
                                           new string[]{"DatabaseSize","Database Size (GB)","200"},
                                           new string[]{"DatabaseVersion","Database Version","200"},
                                           new string[]{"DatabaseEdition","Database Edition","200"},
                                           new string[]{"DatabasePatchLevel","Database Patch Level","200"},
                                           new string[]{"ServerIPAddress","Server IP Address","200"},
                                           new string[]{"ServerOS","Server O/S","300"},
                                           new string[]{"ServerOSVersion","Server O/S Version","250"},
                                           new string[]{"ServerServicePack","Server Service Pack","250"},
                                           new string[]{"ServerArchitecture","Server Architecture","200"},
                                           new string[]{"ServerCPUType","Server CPU Type","250"},
                                           new string[]{"ServerNumberofCPUs","Server Number of CPUs","250"},
                                           new string[]{"ServerCPUSerialNumber","Server CPU Serial Number","300"},
                                           new string[]{"ServerCPUConfiguration","Server CPU Configuration (GHZ)","300"},
                                           new string[]{"ServerPhysicalMemory","Server Physical Memory (GB)","250"},
                                           new string[]{"ServerVirtualMemory","Server Virtual Memory (MB)","250"},
                                           new string[]{"ServerStorageCapacity","Server Storage Capacity (GB)","250"}
                                       };

    /// <summary>
    /// 服务器架构
    /// </summary>
    protected string[] ServerArchitecture = new string[] { "32-bit", "64-bit" };

    /// <summary>
    /// Comma-wrapped lists of field keys, so a lookup for ",name," matches only a whole key and
    /// never part of a longer one. gvList_RowUpdating checks edited values against them: digits
    /// only for the int list, digits with an optional fractional part for the decimal list. The
    /// comparison ignores case, so the lower-cased keys produced by FilterForField still match
    /// these mixed-case names.
    /// </summary>
    protected string intFields = ",ServerNumberofCPUs,";
    protected string decimalFields = ",DatabaseSize,DatabaseInstanceSize,ServerPhysicalMemory,ServerVirtualMemory,ServerStorageCapacity,";
    /// <summary>
    /// Minutes the IMPORT_DATA cache marker lasts: cmdImportClick inserts it with this absolute
    /// expiration, and Page_Load compares the stored start time against the same value.
    /// </summary>
    private int cacheInterval = 20;

    protected override void OnInit(EventArgs e)
    {
        // Both checks run before base.OnInit, so access and trial rules are applied before the
        // control's own initialisation continues; the import button is the control handed to the
        // trial check.
        base.IsPermissionToVisit(currentPagePermissionName);
        base.IsTrialToVisit(cmdImport);

        base.OnInit(e);
    }

    protected ASP.global_asax ApplicationInstance
    {
        // Casts the request's application object to the site's global application class so page
        // code can reach its members through the concrete type.
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// 上传数据文件的名称
    /// </summary>
    private string FileName
    {
        // Kept in ViewState so the uploaded file's name survives postbacks; InitGridView,
        // cmdRefreshClick and cmdClear_Click rebuild the saved file path from it.
        get { return Raltatix.Tool.Format.GetStringByObject(ViewState["FileName"]); }
        set { ViewState["FileName"] = value; }
    }

    protected string JudgeServerArchitecture(string str)
    {
        // Maps a value onto the canonical spelling in ServerArchitecture by case-insensitive
        // comparison, e.g. "64-BIT" becomes "64-bit"; an empty string or anything not in the list,
        // such as "x64", becomes "--". cmdImportClick calls this only for non-empty values.
        bool flag = false;
        if (str.Length > 0)
        {
            for (int i = 0; i < ServerArchitecture.Length; i++)
            {
                if (str.Equals(ServerArchitecture[i], StringComparison.OrdinalIgnoreCase))
                {
                    str = ServerArchitecture[i];
                    flag = true;
                    break;
                }
            }
        }
        if (!flag)
        {
            str = "--";
        }
        return str;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Hooks the file input's property-change event to the client-side FileUpload script on
        // every request, first visit and postback alike.
        fileData.Attributes.Add("onpropertychange", "return FileUpload(this);");

        // cmdImportClick sets this application-wide entry for the length of an import, and it also
        // expires by itself after cacheInterval minutes; while it is present and the branch below
        // treats it as running, the page warns and stops loading.
        if (HttpContext.Current.Cache.Get("IMPORT_DATA") != null)
        {
            bool isimport = false;

            if (HttpContext.Current.Cache.Get("IMPORT_DATA") is DateTime)
            {
                // The stored value is the import start time; if the Minutes part of that time
                // minus now reaches cacheInterval the marker is dropped and loading carries on,
                // otherwise the import is treated as still running.
                if (((DateTime)HttpContext.Current.Cache.Get("IMPORT_DATA")).Subtract(DateTime.Now).Minutes >= cacheInterval)
                {
                    Cache.Remove("IMPORT_DATA");
                    isimport = false;
                }
                else
                {
                    isimport = true;
                }
            }
            if (isimport)
            {
                this.GenerateClientAlerm(this.Page, "Warning: Another one is importing the data, please try later.");
                return;
            }
        }

        if (!IsPostBack)
        {
            // A first visit discards any DataSet left in the session from an earlier import, so
            // the grid starts empty and the upload branch below can run on the next postback.
            Session.Remove("IMPORT_DATA");

            //根据已经定义的字段创建GridView导入数据的字段
            BoundField bfield = null;
            // Each arrayFields entry holds the key, the header text and the column width in
            // pixels; the widths add up to 5000, the grid width set below. DataField takes the
            // lower-cased key because InitGridView lower-cases the file's column names, so e.g.
            // "ServerOS" binds to a column named "serveros". Entries with an empty key are
            // skipped.
            for (int i = 0; i < arrayFields.Length; i++)
            {
                if (arrayFields[i][0].Length > 0)
                {
                    bfield = new BoundField();
                    bfield.DataField = arrayFields[i][0].ToLower().Trim();
                    bfield.HeaderText = arrayFields[i][1];
                    bfield.ControlStyle.Width = Unit.Pixel(Format.GetIntByString(arrayFields[i][2]));
                    bfield.ItemStyle.Width = Unit.Pixel(Format.GetIntByString(arrayFields[i][2]));
                    gvList.Columns.Add(bfield);
                }
            }

            //设置GridView的宽度
            gvList.Width = Unit.Pixel(5000);

            //设置分页
            gvList.AllowPaging = true;

            // Paging is served by gvList_PageIndexChanging, which rebinds from the session DataSet
            // rather than rereading the file.
            gvList.PageSize = this.GetPageSize();
            //设置分页数
            gvList.PagerSettings.PageButtonCount = this.GetPageCount();

            //初始页面 待上传文件
            fileData.Enabled = true;
            // Until a file is uploaded only the file input is usable; Refresh and Import stay
            // disabled because no session DataSet exists yet.
            cmdRefresh.Enabled = false;
            cmdImport.Enabled = false;
        }
        else
        {
            //页面回传判断是否有文件上传
            if (fileData.HasFile && Session["IMPORT_DATA"] == null)
            {
                // Only a postback that carries a file while no session DataSet exists starts a new
                // load, so paging and editing postbacks skip this. The file keeps its client name
                // inside the ImportData folder under PublicData.UploadFilePath, so a later upload
                // with the same name is written to the same path.
                FileName = fileData.FileName;
                string strFileSavePath = string.Format("{0}ImportData\\{1}", PublicData.UploadFilePath, FileName);
                try
                {
                    //保存文件
                    fileData.SaveAs(strFileSavePath);

                    // InitGridView reads the saved file into the session DataSet and binds it; the
                    // file input is then locked and Refresh, Import and Clear become available.
                    InitGridView();

                    fileData.Enabled = false;

                    cmdRefresh.Enabled = true;
                    cmdImport.Enabled = true;
                    cmdClear.Enabled = true;
                }
                catch
                {
                    // Any failure while saving or reading the file falls back to the upload state:
                    // empty grid, file input enabled, Refresh and Import disabled, and a client
                    // alert.
                    gvList.DataSource = null;
                    gvList.DataBind();

                    fileData.Enabled = true;
                    cmdRefresh.Enabled = false;
                    cmdImport.Enabled = false;

                    this.GenerateClientAlerm(this.Page, "Error: Can not upload the file, please try later or contact support@vendor.example.", false);
                }
            }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Leaves edit mode before switching page, because EditIndex counts rows on the current
        // page and gvList_RowUpdating relies on that.
        gvList.EditIndex = -1;
        gvList.PageIndex = e.NewPageIndex;

        BindData();
    }

    protected void cmdRefreshClick(object sender, EventArgs e)
    {
        // Refresh drops the session data and rereads the saved file from scratch, so any edits
        // made in the grid are discarded.
        gvList.EditIndex = -1;
        Session.Remove("IMPORT_DATA");
        InitGridView();
    }

    /// <summary>
    /// 初始化列表
    /// </summary>
    protected void InitGridView()
    {
        // Rebuilds the saved path from FileName; if the file no longer exists nothing is read or
        // rebound.
        string strFileSavePath = string.Format("{0}ImportData\\{1}", PublicData.UploadFilePath, FileName);
        if (System.IO.File.Exists(strFileSavePath))
        {
            DataSet tmpDataSet = new DataSet();
            //获取数据文件的扩展名
            string sExtensionName = strFileSavePath.Substring(strFileSavePath.LastIndexOf(".") + 1);
            if (sExtensionName.Equals("CSV", StringComparison.OrdinalIgnoreCase))
            {
                //{Microsoft Text Driver (*.txt; *.csv)}
                string strCSVConnectionString = string.Format("Driver={{Microsoft Text Driver (*.txt; *.csv)}};DBQ={0}"
                    , string.Format("{0}ImportData\\", PublicData.UploadFilePath));

                // The ODBC text driver treats the folder given in DBQ as the database and the file
                // name as the table named in the query below.
                OdbcConnection conn = new OdbcConnection(strCSVConnectionString);

                conn.Open();
                OdbcDataAdapter myCommand = new OdbcDataAdapter("Select * FROM " + FileName, conn);
                myCommand.Fill(tmpDataSet, "Database");
                conn.Close();
            }
            else if (sExtensionName.Equals("XLS", StringComparison.OrdinalIgnoreCase))
            {
                // XLS files go through the Jet 4.0 provider and XLSX files through the ACE 12.0
                // provider; both read the sheet named Sheet1 and use its first row as column
                // names.
                string sConnxls = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + strFileSavePath
                    + ";Extended Properties=Excel 8.0;";
                OleDbConnection xlsConn = new OleDbConnection(sConnxls);
                xlsConn.Open();
                OleDbCommand xlsCmd = new OleDbCommand("SELECT * FROM [Sheet1$]", xlsConn);
                OleDbDataAdapter xlsAdapter = new OleDbDataAdapter();
                xlsAdapter.SelectCommand = xlsCmd;
                xlsAdapter.Fill(tmpDataSet, "Database");
                xlsConn.Close();
            }
            else if (sExtensionName.Equals("XLSX", StringComparison.OrdinalIgnoreCase))
            {
                string xlsxConnectionStr = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + strFileSavePath
                    + ";Extended Properties=\"Excel 12.0;HDR=YES;\"";
                string xlsxTableSql = "SELECT * FROM [Sheet1$]";

                OleDbConnection xlsxConn = new OleDbConnection(xlsxConnectionStr);
                xlsxConn.Open();
                OleDbCommand xlsxCmd = new OleDbCommand(xlsxTableSql, xlsxConn);
                OleDbDataAdapter xlsxAdapter = new OleDbDataAdapter(xlsxCmd);
                xlsxAdapter.Fill(tmpDataSet, "Database");

                xlsxAdapter.Dispose();
                xlsxCmd.Dispose();
                xlsxConn.Close();
                xlsxConn.Dispose();
            }

            // Builds a comma-wrapped list of every expected key in lower case, e.g.
            // ",dbms,servername,...,", from which each key found in the file is removed below.
            StringBuilder sbFileds = new StringBuilder(",");
            int i;
            for (i = 0; i < arrayFields.Length; i++)
            {
                sbFileds.Append(arrayFields[i][0].ToLower() + ",");
            }

            for (i = 0; i < tmpDataSet.Tables[0].Columns.Count; i++)
            {
                // Each file column is renamed to its normalised form, e.g. header "Server O/S
                // Version" becomes "serverosversion", and that key is cut out of the list; columns
                // the file has beyond arrayFields stay in the table under their new names.
                string field = FilterForField(tmpDataSet.Tables[0].Columns[i].ColumnName.Trim().ToLower());
                tmpDataSet.Tables[0].Columns[i].ColumnName = field;

                sbFileds.Replace("," + field + ",", ",");
            }
            //不存在的字段
            string[] sa = sbFileds.ToString().Split(',');
            // Keys still left in the list are columns the file lacks; adding them as empty string
            // columns lets the row lookups here and in cmdImportClick address every key by name.
            for (i = 0; i < sa.Length; i++)
            {
                if (sa[i].Trim().Length > 0)
                {
                    tmpDataSet.Tables[0].Columns.Add(sa[i].Trim(), Type.GetType("System.String"));
                }
            }

            // Two working columns: the result text shown for each row, and whether the row may be
            // imported.
            tmpDataSet.Tables[0].Columns.Add("resultofimportdata");
            tmpDataSet.Tables[0].Columns.Add("isUploadofImportdata");

            //数据处理
            string s1;
            string s2;
            string s3;
            string s4;
            bool isupload;
            //验证关键重复信息
            for (i = 0; i < tmpDataSet.Tables[0].Rows.Count; i++)
            {
                // These four values form the record key; CheckRecords decides from them alone
                // whether the row is importable.
                s1 = Raltatix.Tool.Format.GetStringByObject(tmpDataSet.Tables[0].Rows[i]["dbms"]);
                s2 = Raltatix.Tool.Format.GetStringByObject(tmpDataSet.Tables[0].Rows[i]["servername"]);
                s3 = Raltatix.Tool.Format.GetStringByObject(tmpDataSet.Tables[0].Rows[i]["instancename"]);
                s4 = Raltatix.Tool.Format.GetStringByObject(tmpDataSet.Tables[0].Rows[i]["databasename"]);

                isupload = false;
                tmpDataSet.Tables[0].Rows[i]["resultofimportdata"] = CheckRecords(s1, s2, s3, s4, out isupload);
                tmpDataSet.Tables[0].Rows[i]["isUploadofImportdata"] = isupload;
            }

            // The session copy is the single working set from here on: paging, sorting, editing
            // and the import itself all read it.
            Session["IMPORT_DATA"] = tmpDataSet;

            gvList.DataSource = tmpDataSet;
            gvList.DataBind();

            gvList.EditIndex = -1;
            // The first grid column is shown again here because cmdImportClick hides it after an
            // import.
            gvList.Columns[0].Visible = true;
        }
    }

    protected string CheckRecords(string DBMS, string serverName, string instanceName, string databaseName, out bool isupload)
    {
        // Returns an HTML message naming each empty key field and sets isupload false, e.g. a row
        // with only the instance name blank yields "Check Field(s):<br/>Instance Name Not
        // Null<br/>"; when all four have text it returns the Pending result name and sets isupload
        // true.
        string ret = string.Empty;
        if (DBMS.Length <= 0 || serverName.Length <= 0 || instanceName.Length <= 0
            || databaseName.Length <= 0)
        {
            ret = string.Empty;

            string sMessage = "Check Field(s):<br/>";
            if (DBMS.Length <= 0)
            {
                sMessage += "DBMS Not Null<br/>";
            }
            if (serverName.Length <= 0)
            {
                sMessage += "Server Name Not Null<br/>";
            }
            if (instanceName.Length <= 0)
            {
                sMessage += "Instance Name Not Null<br/>";
            }
            if (databaseName.Length <= 0)
            {
                sMessage += "Database Name Not Null<br/>";
            }

            ret = sMessage;

            isupload = false;
        }
        else
        {
            ret = PublicData.ImportingDataResult.Pending.ToString();
            isupload = true;
        }

        return ret;
    }

    /// <summary>
    /// 绑定数据
    /// </summary>
    protected void BindData()
    {
        // Rebinds from the session DataSet with the current sort applied, lower-cased because the
        // table's column names are lower case. With no session entry the grid is left as it is; an
        // entry that is not a DataSet clears the grid.
        if (Session["IMPORT_DATA"] != null)
        {
            DataSet ds = Session["IMPORT_DATA"] as DataSet;
            if (ds != null)
            {
                DataView dv = ds.Tables[0].DefaultView;
                dv.Sort = GetSortingString().ToLower();

                gvList.DataSource = dv;
                gvList.DataBind();
            }
            else
            {
                gvList.DataSource = null;
                gvList.DataBind();
            }
        }
    }

    protected void gvList_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // Cancelling drops the edit row and rebinds from the session data, which the text boxes
        // never touched.
        gvList.EditIndex = -1;
        BindData();
    }

    protected void gvList_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Marks the row for editing and rebinds so the grid renders text boxes for it.
        gvList.EditIndex = e.NewEditIndex;
        BindData();
    }

    protected void gvList_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // Writes the edited row's text boxes back into the session DataSet after checking numeric
        // fields, then reruns CheckRecords so the row's result and import flag follow the new key
        // values.
        DataSet ds = Session["IMPORT_DATA"] as DataSet;
        if (ds != null && ds.Tables.Count > 0)
        {
            GridViewRow gvr = gvList.Rows[e.RowIndex];
            DataView dvSorted = ds.Tables[0].DefaultView;
            dvSorted.Sort = GetSortingString().ToLower();
            // Translates the grid position to a table row: the grid is bound to the sorted view,
            // so the view index is page size times page index plus the edit index, e.g. page size
            // 10, page 2, edit row 3 gives view row 23, whose DataRow is then located in the
            // table.
            int index = ds.Tables[0].Rows.IndexOf(dvSorted[gvList.PageSize * gvList.PageIndex + gvList.EditIndex].Row);

            for (int i = 0; i < gvList.Columns.Count; i++)
            {
                if (gvr.Cells[i].Controls.Count > 0)
                {
                    TextBox tb = gvr.Cells[i].Controls[0] as TextBox;
                    // Only cells that hold a text box and whose column has header text are read;
                    // the header text is turned back into a key with FilterForField, e.g.
                    // "Database Size (GB)" becomes "databasesize".
                    if (tb != null && gvList.Columns[i].HeaderText.Trim().Length > 0)
                    {
                        //判断数值
                        string err = string.Empty;
                        bool blnSuccess = true;

                        string fieldName = FilterForField(gvList.Columns[i].HeaderText.Trim().ToLower());
                        string val = tb.Text.Trim();

                        // Empty values skip both checks. Integer fields accept digits only, so
                        // "4.0" or "-1" fail; decimal fields accept digits with an optional
                        // fractional part, so "12.5" passes and ".5" fails.
                        if (intFields.IndexOf("," + fieldName + ",", StringComparison.OrdinalIgnoreCase) >= 0
                            && val.Length > 0)
                        {
                            Regex reg = new Regex(@"^\d+$", RegexOptions.IgnoreCase);
                            if (!reg.IsMatch(val))
                            {
                                blnSuccess = false;
                                err = string.Format("{0} must enter digital.", fieldName);
                            }
                        }

                        if (decimalFields.IndexOf("," + fieldName + ",", StringComparison.OrdinalIgnoreCase) >= 0
                            && val.Length > 0)
                        {
                            Regex reg = new Regex(@"^\d+(\.\d+)?$", RegexOptions.IgnoreCase);
                            if (!reg.IsMatch(val))
                            {
                                blnSuccess = false;
                                err = string.Format("{0} must enter digital.", fieldName);
                            }
                        }

                        // On the first invalid value the alert is shown and the method returns
                        // with the row still in edit mode; values from earlier columns have
                        // already been written to the session row.
                        if (blnSuccess)
                        {
                            ds.Tables[0].Rows[index][fieldName] = tb.Text.Trim();
                        }
                        else
                        {
                            this.GenerateClientAlerm(this.Page, err, false);
                            return;
                        }
                    }
                }
            }

            // The key fields are read back after the writes so the result text and import flag
            // reflect the edited values.
            string s1 = Raltatix.Tool.Format.GetStringByObject(ds.Tables[0].Rows[index]["dbms"]);
            string s2 = Raltatix.Tool.Format.GetStringByObject(ds.Tables[0].Rows[index]["servername"]);
            string s3 = Raltatix.Tool.Format.GetStringByObject(ds.Tables[0].Rows[index]["instancename"]);
            string s4 = Raltatix.Tool.Format.GetStringByObject(ds.Tables[0].Rows[index]["databasename"]);

            bool isupload = false;
            ds.Tables[0].Rows[index]["resultofimportdata"] = CheckRecords(s1, s2, s3, s4, out isupload);
            ds.Tables[0].Rows[index]["isUploadofImportdata"] = isupload;
        }

        gvList.EditIndex = -1;
        BindData();
    }

    /// <summary>
    /// 数据入库
    /// </summary>
    protected void cmdImportClick(object sender, EventArgs e)
    {
        //是否导入　防止从其他界面回来
        if (HttpContext.Current.Cache.Get("IMPORT_DATA") != null)
        {
            // An IMPORT_DATA cache entry means an import is already running, so this request
            // returns without a message.
            return;
        }

        // Import is refused while a row is in edit mode, since its text-box values are not in the
        // session data until the row is updated.
        if (gvList.EditIndex != -1)
        {
            //更新
            this.GenerateClientAlerm(this.Page, "Please update the data.");
            return;
        }

        // These counters feed the summary alert; blnIsSuccess turns true only when at least one
        // database row is inserted or updated.
        bool blnIsSuccess = false;   //是否执行成功
        int badRecords = 0;          //统计结果
        int insertRecords = 0;
        int updateRecords = 0;

        if (Session["IMPORT_DATA"] != null)
        {
            // Sets the in-progress marker to the start time with an absolute expiry after
            // cacheInterval minutes; it is removed again at the end of this block.
            HttpContext.Current.Cache.Insert("IMPORT_DATA", DateTime.Now, null
                , DateTime.Now.AddMinutes(cacheInterval), System.Web.Caching.Cache.NoSlidingExpiration);

            DataSet ds = Session["IMPORT_DATA"] as DataSet;
            // dv is a view of the session table, so result text written through it is what
            // BindData shows afterwards.
            DataView dv = this.GetDataViewFromDataSet(ds);
            if (dv != null && dv.Count > 0)
            {
                int records = dv.Count;
                for (int i = 0; i < dv.Count; i++)
                {
                    // The flag column holds a boolean, whose text form is "False", hence the
                    // case-insensitive compare; such rows are counted as bad and never sent to the
                    // database.
                    if (Format.GetStringByObject(dv[i]["isUploadofImportdata"]).Equals("false", StringComparison.OrdinalIgnoreCase))
                    {
                        dv[i]["resultofimportdata"] = PublicData.ImportingDataResult.Bad_Data.ToString();
                        badRecords++;
                    }
                    else
                    {
                        //先插入DBMSType
                        int iDBMSTypeID = 0;

                        //取数据
                        DataView dvDBMSTypeID = this.GetDataViewFromDataSet(this.GetService.SelectByParameters("ID"
                            , "DB_DBMSType"
                            , string.Format("upper(DBMS) = upper('{0}')", EscapeSqlValue(dv[i]["dbms"]))));
                        // The DBMS type is looked up by name ignoring case, with quotes doubled by
                        // EscapeSqlValue; if absent, a DB_DBMSType row is inserted with the name
                        // as both vendor and DBMS, and the insert's return value is taken as its
                        // ID. A row whose type ID is not positive keeps its Pending result and
                        // moves no counter.
                        if (dvDBMSTypeID != null && dvDBMSTypeID.Count > 0)
                        {
                            iDBMSTypeID = Format.GetIntByObject(dvDBMSTypeID[0]["ID"]);
                        }
                        else
                        {
                            Hashtable ht = new Hashtable();
                            ht["DBVendor"] = Format.GetStringByObject(dv[i]["dbms"]);
                            ht["DBMS"] = Format.GetStringByObject(dv[i]["dbms"]);

                            iDBMSTypeID = this.GetService.InsertByText(Raltatix.Tool.Sql.GetInsertSql("DB_DBMSType", ht));
                        }

                        if (iDBMSTypeID > 0)
                        {
                            //继续插入数据
                            int iServerID = 0;

                            // Servers are matched on server name alone, ignoring case, so rows
                            // naming the same server share one OS_Server record and non-empty
                            // values from a later row overwrite those from earlier ones.
                            DataView dvServerID = this.GetDataViewFromDataSet(this.GetService.SelectByParameters("ServerID"
                                , "OS_Server"
                                , string.Format("upper(ServerName) = upper('{0}')", EscapeSqlValue(dv[i]["servername"]))));
                            if (dvServerID != null && dvServerID.Count > 0)
                            {
                                iServerID = Format.GetIntByObject(dvServerID[0]["ServerID"]);
                            }

                            Hashtable hashServer = new Hashtable();

                            hashServer["ServerName"] = Format.GetStringByObject(dv[i]["servername"]);


                            // Only fields with text, or numbers above zero, go into the column
                            // map, so an update never blanks an existing value with an empty cell.
                            if (Format.GetStringByObject(dv[i]["serveripaddress"]).Length > 0)
                            {
                                hashServer["IPAddress"] = Format.GetStringByObject(dv[i]["serveripaddress"]);
                            }
                            if (Format.GetStringByObject(dv[i]["serveros"]).Length > 0)
                            {
                                hashServer["OS"] = Format.GetStringByObject(dv[i]["serveros"]);
                            }
                            if (Format.GetStringByObject(dv[i]["serverosversion"]).Length > 0)
                            {
                                hashServer["OSVersion"] = Format.GetStringByObject(dv[i]["serverosversion"]);
                            }
                            if (Format.GetStringByObject(dv[i]["serverservicepack"]).Length > 0)
                            {
                                hashServer["ServicePack"] = Format.GetStringByObject(dv[i]["serverservicepack"]);
                            }
                            // Architecture text is normalised through JudgeServerArchitecture, so
                            // an unrecognised value is stored as "--".
                            if (Format.GetStringByObject(dv[i]["serverarchitecture"]).Length > 0)
                            {
                                hashServer["ServerArchitecture"] = JudgeServerArchitecture(Format.GetStringByObject(dv[i]["serverarchitecture"]));
                            }
                            if (Format.GetStringByObject(dv[i]["servercputype"]).Length > 0)
                            {
                                hashServer["CPUType"] = Format.GetStringByObject(dv[i]["servercputype"]);
                            }
                            // Numeric cells are converted with the Format helpers and stored only
                            // when the result is above zero, so a CPU count of 0 is left out.
                            if (Format.GetIntByObject(dv[i]["servernumberofcpus"]) > 0)
                            {
                                hashServer["NumberofCPUs"] = Format.GetIntByObject(dv[i]["servernumberofcpus"]);
                            }
                            if (Format.GetStringByObject(dv[i]["servercpuserialnumber"]).Length > 0)
                            {
                                hashServer["CPUSerialNumber"] = Format.GetStringByObject(dv[i]["servercpuserialnumber"]);
                            }
                            if (Format.GetStringByObject(dv[i]["servercpuconfiguration"]).Length > 0)
                            {
                                hashServer["CPUConfiguration"] = Format.GetStringByObject(dv[i]["servercpuconfiguration"]);
                            }
                            if (Format.GetDecimalByObject(dv[i]["serverphysicalmemory"]) > 0)
                            {
                                hashServer["PhysicalMemory"] = Format.GetDecimalByObject(dv[i]["serverphysicalmemory"]);
                            }
                            if (Format.GetDecimalByObject(dv[i]["servervirtualmemory"]) > 0)
                            {
                                hashServer["VirtualMemory"] = Format.GetDecimalByObject(dv[i]["servervirtualmemory"]);
                            }
                            if (Format.GetDecimalByObject(dv[i]["serverstoragecapacity"]) > 0)
                            {
                                hashServer["StorageCapacity"] = Format.GetDecimalByObject(dv[i]["serverstoragecapacity"]);
                            }

                            // An existing server gets only the update audit fields; a new one gets
                            // its owner, vendor and admin links explicitly set to null plus the
                            // create audit fields.
                            if (iServerID > 0)
                            {
                                hashServer["UpdatedBy"] = this.GetUserID();
                                hashServer["UpdatedDate"] = DateTime.Now;

                                GetService.UpdateByText(Raltatix.Tool.Sql.GetUpdateSql("OS_Server"
                                    , hashServer
                                    , string.Format("ServerID = {0}", iServerID)));
                            }
                            else
                            {
                                hashServer["ServerVendorID"] = null;
                                hashServer["BusinessCategoryID"] = null;
                                hashServer["BusinessUnitID"] = null;
                                hashServer["BusinessOwnerID"] = null;
                                hashServer["ITOwnerID"] = null;
                                hashServer["ManagedBy"] = null;
                                hashServer["PrimarySystemAdmin"] = null;
                                hashServer["SecondarySystemAdmin"] = null;
                                //其他字段已经在前面设置好了

                                hashServer["CreatedBy"] = this.GetUserID();
                                hashServer["CreatedDate"] = DateTime.Now;

                                // The insert's return value serves as the new ServerID; if it is
                                // not positive the database step is skipped and this row keeps its
                                // Pending result.
                                iServerID = GetService.InsertByText(Raltatix.Tool.Sql.GetInsertSql("OS_Server"
                                    , hashServer));
                            }

                            if (iServerID > 0)
                            {
                                Hashtable hashDatabase = new Hashtable();

                                hashDatabase["DBMSTypeID"] = iDBMSTypeID;

                                if (iServerID > 0)
                                {
                                    hashDatabase["ServerNameID"] = iServerID;
                                }
                                else
                                {
                                    hashDatabase["ServerNameID"] = null;
                                }

                                hashDatabase["InstanceName"] = Format.GetStringByObject(dv[i]["instancename"]);
                                hashDatabase["DatabaseName"] = Format.GetStringByObject(dv[i]["databasename"]);

                                if (Format.GetDecimalByObject(dv[i]["databaseinstancesize"]) > 0)
                                {
                                    hashDatabase["InstanceSize"] = Format.GetDecimalByObject(dv[i]["databaseinstancesize"]);
                                }
                                if (Format.GetDecimalByObject(dv[i]["databasesize"]) > 0)
                                {
                                    hashDatabase["DatabaseSize"] = Format.GetDecimalByObject(dv[i]["databasesize"]);
                                }
                                if (Format.GetStringByObject(dv[i]["databaseversion"]).Length > 0)
                                {
                                    hashDatabase["DatabaseVersion"] = Format.GetStringByObject(dv[i]["databaseversion"]);
                                }
                                if (Format.GetStringByObject(dv[i]["databaseedition"]).Length > 0)
                                {
                                    hashDatabase["DatabaseEdition"] = Format.GetStringByObject(dv[i]["databaseedition"]);
                                }
                                if (Format.GetStringByObject(dv[i]["databasepatchlevel"]).Length > 0)
                                {
                                    hashDatabase["PatchLevel"] = Format.GetStringByObject(dv[i]["databasepatchlevel"]);
                                }

                                // Imported rows always get "Other" as database type and category,
                                // on update as well as on insert.
                                hashDatabase["DatabaseType"] = "Other";
                                hashDatabase["DatabaseCategory"] = "Other";

                                // A detail row is matched on DBMS type, server and
                                // case-insensitive instance and database names; a match is updated
                                // and marked Updated, otherwise a row is inserted and marked
                                // Inserted. A failed update, or an insert returning no positive
                                // ID, is marked Failed and counted as bad.
                                DataView dvDatabase = this.GetDataViewFromDataSet(this.GetService.SelectByParameters("ID"
                                    , "DB_DatabaseDetail"
                                    , string.Format("DBMSTypeID = {0} AND upper(InstanceName) = upper('{1}') AND upper(DatabaseName) = upper('{2}') AND ServerNameID = {3}"
                                        , iDBMSTypeID, EscapeSqlValue(hashDatabase["InstanceName"]), EscapeSqlValue(hashDatabase["DatabaseName"]), iServerID)));
                                int iDatabaseID = 0;
                                if (dvDatabase != null && dvDatabase.Count > 0)
                                {
                                    iDatabaseID = Format.GetIntByObject(dvDatabase[0]["ID"]);
                                }

                                if (iDatabaseID > 0)
                                {
                                    hashDatabase["UpdatedBy"] = this.GetUserID();
                                    hashDatabase["UpdatedDate"] = DateTime.Now;

                                    bool ret = GetService.UpdateByText(Raltatix.Tool.Sql.GetUpdateSql("DB_DatabaseDetail"
                                        , hashDatabase, string.Format("ID = {0}", iDatabaseID)));

                                    if (ret)
                                    {
                                        blnIsSuccess = true;
                                        updateRecords++;
                                        dv[i]["resultofimportdata"] = PublicData.ImportingDataResult.Updated.ToString();
                                    }
                                    else
                                    {
                                        badRecords++;
                                        dv[i]["resultofimportdata"] = PublicData.ImportingDataResult.Failed.ToString();
                                    }
                                }
                                else
                                {
                                    hashDatabase["CreatedBy"] = this.GetUserID();
                                    hashDatabase["CreatedDate"] = DateTime.Now;

                                    iDatabaseID = GetService.InsertByText(Raltatix.Tool.Sql.GetInsertSql("DB_DatabaseDetail"
                                        , hashDatabase));

                                    if (iDatabaseID > 0)
                                    {
                                        blnIsSuccess = true;
                                        insertRecords++;
                                        dv[i]["resultofimportdata"] = PublicData.ImportingDataResult.Inserted.ToString();
                                    }
                                    else
                                    {
                                        badRecords++;
                                        dv[i]["resultofimportdata"] = PublicData.ImportingDataResult.Failed.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The summary counts only rows that reached a result, e.g. 3 inserted, 2 updated and 1
            // bad reports 6 processed; with no insert or update at all the generic failure text is
            // shown instead.
            if (blnIsSuccess)
            {
                this.GenerateClientAlerm(this.Page, string.Format(" Success: Import Process Completed Successfully. \\n Total Records Processed = {0} \\n Total Records Inserted = {1}  \\n Total Records Updated = {2} \\n Total Number of Bad Records = {3}", (updateRecords + insertRecords + badRecords), insertRecords, updateRecords, badRecords));
            }
            else
            {
                this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
            }

            // Rebinding shows each row's new result text; the first column is hidden and only
            // Clear stays enabled, so the same data can't be imported again without clearing.
            BindData();

            gvList.Columns[0].Visible = false;

            fileData.Enabled = false;
            cmdImport.Enabled = false;
            cmdRefresh.Enabled = false;
            cmdClear.Enabled = true;

            // Removing the marker lets the next Page_Load and import proceed for any user.
            HttpContext.Current.Cache.Remove("IMPORT_DATA");
        }
    }

    /// <summary>
    /// 转义SQL字符串中的单引号
    /// </summary>
    private string EscapeSqlValue(object value)
    {
        // Doubles single quotes so a value such as db'1 becomes db''1 inside the quoted literals
        // of the lookup filters.
        return Format.GetStringByObject(value).Replace("'", "''");
    }

    protected void cmdClear_Click(object sender, EventArgs e)
    {
        // Clearing drops the session data and deletes the saved upload, returning the page to its
        // first-visit state with the first grid column visible again.
        Session.Remove("IMPORT_DATA");

        string strFileSavePath = string.Format("{0}ImportData\\{1}", PublicData.UploadFilePath, FileName);
        if (System.IO.File.Exists(strFileSavePath))
        {
            System.IO.File.Delete(strFileSavePath);
        }

        gvList.EditIndex = -1;

        gvList.Columns[0].Visible = true;

        gvList.DataSource = null;
        gvList.DataBind();

        //初始页面 待上传文件
        fileData.Enabled = true;
        cmdImport.Enabled = false;
        cmdRefresh.Enabled = false;
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Click and hover scripts are attached only to data rows, not to header, footer or
            // pager rows.
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Leaves edit mode before re-sorting, since sorting moves rows and EditIndex is a position
        // on the page; the new sort expression is passed to GetSortingString before BindData
        // rebinds.
        gvList.EditIndex = -1;

        GetSortingString(e.SortExpression);
        BindData();
    }

    /// <summary>
    /// 格式化字段名称　过滤空格、/及括号内容
    /// </summary>
    /// <param name="fieldName"></param>
    /// <returns></returns>
    protected string FilterForField(string fieldName)
    {
        // Strips whitespace, slashes and each parenthesised part, e.g. "server physical memory
        // (gb)" becomes "serverphysicalmemory"; the lazy match removes each bracket pair on its
        // own, so text between two pairs is kept.
        Regex reg = new Regex(@"\s|/|(\(.*?\))", RegexOptions.IgnoreCase);
        return reg.Replace(fieldName, string.Empty);
    }
}
