/*
 * Base user control that derived controls inherit for shared page plumbing. It wires ASP.NET
 * client callbacks, registers client scripts under generated keys, reads the logged-in user from
 * session, and checks menu permissions and per-row grants before a page shows data. Session-based
 * properties re-read the session on every access. IsAdmin and the service object are cached in
 * fields for the life of the control instance. Permission checks combine appSettings, menu and
 * permission XML files and the user's permission string, then either enable buttons or redirect to
 * Error.aspx.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using Raltatix.Data;
using Raltatix.Tool;
using Raltatix.Service;

namespace Raltatix.Web
{
    /// <summary>
    /// BasePage 的摘要说明
    /// </summary>
    public class BasePage : UserControl, System.Web.UI.ICallbackEventHandler
    {
        /// <summary>
        /// 判断是否是管理员.
        /// </summary>
        private bool? _isAdmin = null;

        /// <summary>
        /// 业务层对象.
        /// </summary>
        private Service.Service _GetService = null;

        /// <summary>
        /// 构造.
        /// </summary>
        public BasePage()
        {
        }

        #region “程序生成的代码”

        /// <summary>
        /// 重写初始委托方法.
        /// </summary>
        /// <param name="e">事件数据</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        /// <summary>
        /// Text returned to the client by GetCallbackResult; the default RaiseCallbackEvent fills
        /// it with the incoming argument, so by default the client gets its own argument back.
        /// </summary>
        protected string callBack = "";

        #endregion

        #region ICallbackEventHandler 成员

        /// <summary>
        /// 初始化ＡＪＡＸ调用.
        /// </summary>
        /// <param name="clientSendDataMethodName">
        ///     调入客户端函数的名称.
        /// </param>
        /// <param name="clientReceiveDataMethodName">
        ///     调出客户端函数的名称.
        /// </param>
        protected void InitCallBack(string clientSendDataMethodName, string clientReceiveDataMethodName)
        {
            // Both names must be non-empty for anything to be registered; a null name throws on
            // Length instead.
            if (clientSendDataMethodName.Length > 0 &&
                clientReceiveDataMethodName.Length > 0)
            {
                // Builds the client expression that posts "arg" back to this control, hands the
                // reply and "context" to the receive function, and sends errors to
                // ClientCallbackError; the final false makes the call asynchronous.
                String cbReference =
                     Page.ClientScript.GetCallbackEventReference(this, "arg", clientReceiveDataMethodName, "context", "ClientCallbackError", false);

                String cbScript;
                // For InitCallBack("SendData", "ReceiveData") this emits function SendData(arg,
                // context){...} followed by an error handler that alerts the error text.
                cbScript = "function " + clientSendDataMethodName + "(arg, context)" +
                           "{" +
                           cbReference +
                           "}" +
                           "function ClientCallbackError(result){alert(result);}";

                // The script is keyed by this control's type and "ClientCallback", so a second
                // call from the same control type on one page is ignored and only the first pair
                // of function names is emitted.
                Page.ClientScript.RegisterClientScriptBlock(GetType(),
                                                     "ClientCallback",
                                                     cbScript, true);
            }
        }

        /// <summary>
        /// 重写页面装入委托方法.
        /// </summary>
        /// <param name="e">为事件提供数据.</param>
        protected override void OnLoad(EventArgs e)
        {
            // On callback requests the overridable hook runs before base.OnLoad raises Load to
            // other handlers.
            if (Page.IsCallback)
            {
                CallbackMethod();
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// 重写页面呈现方法.
        /// </summary>
        /// <param name="writer">接收要写入的内容的源.</param>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            writer.Write("");
            base.Render(writer);
        }

        #region ICallbackEventHandler 成员

        /// <summary>
        /// 获取ＡＪＡＸ返回信息.
        /// </summary>
        /// <returns>返回处理后的文本.</returns>
        public virtual string GetCallbackResult()
        {
            return callBack;
        }

        /// <summary>
        /// 初始ＡＪＡＸ接收.
        /// </summary>
        /// <param name="eventArgument">传入值.</param>
        public virtual void RaiseCallbackEvent(string eventArgument)
        {
            callBack = eventArgument;
        }
        #endregion
        /// <summary>
        /// 回调方法
        /// </summary>
        protected virtual void CallbackMethod()
        {
        }

        #endregion

        /// <summary>
        /// 绑定货币.
        /// </summary>
        /// <param name="ddlCurrency">货币控件.</param>
        public void BindCurrency(DropDownList ddlCurrency)
        {
            // User.GetUser can return null here, and that case is handled explicitly.
            User user = User.GetUser(Session);
            if (user == null)
            {
                // With no logged-in user, the list is bound to every currency, with Symbol as both
                // the text and the value.
                ddlCurrency.DataSource = Web_COCurrency.GetAllData();
                ddlCurrency.DataTextField = "Symbol";
                ddlCurrency.DataValueField = "Symbol";
                ddlCurrency.DataBind();

                return;
            }

            // With a logged-in user, only the first currency matching the user's Country property
            // is appended to the existing items; the list is not cleared, and if nothing matches
            // it is left unchanged.
            string country = user.GetUserProperty("Country");
            DataView dv = Web_COCurrency.SelectByName(country);
            if (dv != null && dv.Count > 0)
            {
                ddlCurrency.Items.Add(
                    new ListItem(
                        Format.GetStringByObject(dv[0]["Symbol"]),
                        Format.GetStringByObject(dv[0]["Symbol"]),
                        true
                        )
                    );
            }
        }

        /// <summary>
        /// 获得用户的ID.
        /// </summary>
        /// <returns></returns>
        public int GetUserID()
        {
            // Reads the UserID property, so it needs a logged-in user in session.
            return UserID;
        }

        /// <summary>
        /// 注册js.
        /// </summary>
        /// <param name="str">文本.</param>
        /// <param name="place">位置.</param>
        protected void RegisterJavascript(string str, bool place)
        {
            // Starts the free-key search at index 0; place true emits a script block near the top
            // of the form, false a startup script near the end.
            BindJavascriptDate(str, 0, place);
        }

        /// <summary>
        /// 默认方式的注册js.
        /// </summary>
        /// <param name="str">文本.</param>
        protected void RegisterJavascript(string str)
        {
            RegisterJavascript(str, false);
            return;
        }


        /// <summary>
        /// 绑定javascript
        /// </summary>
        /// <param name="str">string——日历文本</param>
        private void BindJavascriptDate(string str, int i, bool place)
        {//注册Javascript
            // Finds the first unused key "clientscript0", "clientscript1", and so on, so repeated
            // calls each add their own script instead of being dropped as duplicates.
            ClientScriptManager clientScript = Page.ClientScript;
            Type csType = GetType();
            string clientscript;

            if (place == true)
            {
                if (!clientScript.IsClientScriptBlockRegistered(csType, "clientscript" + Convert.ToString(i)))
                {
                    clientscript = str + "\r\n";
                    clientScript.RegisterClientScriptBlock(csType, "clientscript" + Convert.ToString(i), clientscript, true);
                }
                else
                {
                    // Passes the incremented index, so with clientscript0 and clientscript1
                    // already taken, the script lands on clientscript2. Block and startup scripts
                    // are tracked separately, so the same key can exist in both.
                    BindJavascriptDate(str, i += 1, place);
                }
            }
            else
            {
                if (!clientScript.IsStartupScriptRegistered(csType, "clientscript" + Convert.ToString(i)))
                {
                    clientscript = str + "\r\n";
                    clientScript.RegisterStartupScript(csType, "clientscript" + Convert.ToString(i), clientscript, true);
                }
                else
                {
                    BindJavascriptDate(str, i += 1, place);
                }
            }
        }

        /// <summary>
        /// 获取日历Javascript
        /// </summary>
        /// <param name="clientTextBox">PublicData.DateTextBox[]日期的文本框组</param>
        /// <returns>string []Javascript组</returns>
        public string GetJavascriptDate(PublicData.DateTextBox[] clientTextBox)
        {
            System.Text.StringBuilder Javascript = new System.Text.StringBuilder();
            for (int i = 0; i < clientTextBox.Length; i++)
            {
                string inputID = clientTextBox[i].inputFieldID;
                // Entries without an input field ID produce no script.
                if (inputID != null && inputID.Length > 0)
                {
                    string iFormat = clientTextBox[i].format;
                    // An empty or null format falls back to month-day-year with hours and minutes.
                    if (iFormat == null || iFormat.Length == 0)
                        iFormat = "%m-%d-%Y %H:%M";

                    string button = clientTextBox[i].imgButton;

                    bool showTime = clientTextBox[i].isShowTime;

                    bool singleClick = clientTextBox[i].isSingleClick;

                    int step = clientTextBox[i].step;

                    // The braces are passed in as {6} and {7} because literal braces in a format
                    // string would otherwise need escaping. The booleans are lowercased to the
                    // JavaScript literals true and false, and a null button ID is written as an
                    // empty string.
                    Javascript.Append(string.Format(@"Calendar.setup({6}
                        inputField     :    ""{0}"",      // id of the input field
                        ifFormat       :    ""{1}"",       // format of the input field
                        button         :    ""{2}"",   // trigger for the calendar (button ID)
                        showsTime      :    {3},            // will display a time selector
                        singleClick    :    {4},           // double-click mode
                        step           :    {5}                // show all years in drop-down boxes (instead of every other year as default)
                    {7});",
                                                    inputID,
                                                    iFormat,
                                                    button,
                                                    showTime.ToString().ToLower(),
                                                    singleClick.ToString().ToLower(),
                                                    step,
                                                    "{", "}"));
                    Javascript.AppendLine();
                }

            }
            return Javascript.ToString();
        }

        /// <summary>
        /// 出错时跳到错误页面.
        /// </summary>
        /// <param name="e">事件数据</param>
        protected override void OnError(EventArgs e)
        {
            // Sends the browser to the error page and ends the response; the exception itself is
            // not logged here.
            Response.Redirect("~/Error.aspx", true);
        }

        #region 属性.

        /// <summary>
        /// 获取登录用户.
        /// </summary>
        protected User GetUser
        {
            get
            {
                // Can return null when no user is in session, so callers must check.
                return User.GetUser(Session);
            }
        }

        /// <summary>
        /// 当前登录用户ID.
        /// </summary>
        public int UserID
        {
            get
            {
                // This and the following session properties dereference the user without a null
                // check, so they need a logged-in user.
                User user = User.GetUser(Session);
                return user.UserID;
            }
        }

        /// <summary>
        /// 当前公司ID.
        /// </summary>
        public int CompanyID
        {
            get
            {
                User user = User.GetUser(Session);
                return user.CompanyID;
            }
        }

        /// <summary>
        /// 获取当前用户登录名.
        /// </summary>
        public string LoginID
        {
            get
            {
                User user = User.GetUser(Session);
                return user.GetUserProperty("LoginName");
            }
        }

        /// <summary>
        /// 当前登录用户.
        /// </summary>
        public string UserName
        {
            get
            {
                User user = User.GetUser(Session);
                // Joins the first and last name properties with a single space.
                return user.GetUserProperty("FirstName") + " " + user.GetUserProperty("LastName");
            }
        }

        /// <summary>
        /// 检查登录用户是否管理员.
        /// </summary>
        public bool IsAdmin
        {
            get
            {
                // The result is computed at most once per control instance; setting IsAdmin
                // beforehand skips the lookup entirely.
                if (_isAdmin.HasValue)
                {
                    return _isAdmin.Value;
                }

                User user = GetUser;
                _isAdmin = user.IsSuperManager(user.UserID.ToString());

                return _isAdmin.Value;
            }
            set
            {
                _isAdmin = value;
            }
        }

        /// <summary>
        /// 业务层对象.
        /// </summary>
        public Service.Service GetService
        {
            get
            {
                // Created lazily, with one service object shared by all calls on this control
                // instance.
                if (_GetService == null)
                {
                    _GetService = new Service.Service();
                }

                return _GetService;
            }
        }

        #endregion

        #region 页面基础方法.

        /// <summary>
        /// 取得排序字符串.
        /// </summary>
        /// <param name="SortExpression">
        /// 参数.
        /// </param>
        /// <returns>
        /// 返回排序字符串.
        /// </returns>
        protected string GetSortingString(string SortExpression)
        {
            // An empty expression returns an empty string and leaves the stored sort untouched.
            string SortString = "";
            if (SortExpression.Length > 0)
            {
                // ViewState holds the direction the next click should apply. For column NAME, the
                // first call returns " NAME ASC " and stores " NAME DESC ". The second call
                // returns the stored " NAME DESC " and stores " NAME ASC ". The third call returns
                // ASC again, so sorting alternates.
                string asc = " " + SortExpression.ToUpper() + " ASC ";
                string desc = " " + SortExpression.ToUpper() + " DESC ";
                if (ViewState["SORT_STRING"] != null)
                {
                    SortString = Format.GetStringByObject(ViewState["SORT_STRING"]);

                    // The column match is a case-insensitive substring test against the stored
                    // sort string.
                    if (SortString.ToUpper().IndexOf(SortExpression.ToUpper()) > -1)
                    {
                        string temp = SortString.ToUpper().Replace(SortExpression.ToUpper(), "");
                        // With the column name removed, a remaining "ASC" means ascending is
                        // queued now, so descending is queued for the next call.
                        if (temp.IndexOf("ASC") > -1)
                        {
                            ViewState["SORT_STRING"] = desc;
                        }
                        else
                        {
                            ViewState["SORT_STRING"] = asc;
                        }
                    }
                    else
                    {
                        // Switching to a different column always starts ascending, with descending
                        // queued.
                        SortString = asc;
                        ViewState["SORT_STRING"] = desc;
                    }
                }
                else
                {
                    SortString = asc;
                    ViewState["SORT_STRING"] = desc;
                }
            }
            return SortString;
        }

        /// <summary>
        /// 获取"SORT_STRING"排序字符串.
        /// </summary>
        /// <returns>
        /// 返回查询字符串.
        /// </returns>
        public string GetSortingString()
        {
            // Returns the queued value, which after GetSortingString(expr) is the opposite of what
            // that call returned.
            return Format.GetStringByObject(ViewState["SORT_STRING"]);
        }

        /// <summary>
        /// 生成客户端提示.
        /// </summary>
        /// <param name="message">
        ///  消息内容.
        /// </param>
        protected void GenerateClientAlerm(string message)
        {
            // Wraps the message in a single-quoted call to the client-side AlertMessage function
            // and registers it as a startup script.
            string js = string.Format("AlertMessage('{0}');", message);
            RegisterJavascript(js);
        }

        /// <summary>
        /// 生成客户端提示.
        /// </summary>
        /// <param name="updatePanel">指定的控件UpdatePanel</param>
        /// <param name="message">消息内容</param>
        protected void GenerateClientAlerm(System.Web.UI.Control updatePanel, string message)

        {

            // Defaults the outcome to success.
            GenerateClientAlerm(updatePanel, message, true);

        }



        /// <summary>

        /// 生成客户端提示,替换单引号,用ishtml

        /// </summary>

        /// <param name="message">消息内容</param>

        /// <param name="isSuccess">操作成功时传进来为true,失败时传进来为false</param>

        protected void GenerateClientAlerm(System.Web.UI.Control updatePanel, string message, bool isSuccess)

        {

            // The message sits inside a double-quoted JavaScript string, so embedded double quotes
            // are backslash-escaped.
            message = message.Replace("\"", "\\\"");

            // Registering through ScriptManager with the given control lets the script run on
            // UpdatePanel partial postbacks. A fresh Guid key keeps every call distinct. isSuccess
            // is sent as the string "True" or "False".
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(updatePanel, updatePanel.GetType(),

                System.Guid.NewGuid().ToString(), string.Format("AlertMessage(\"{0}\", \"{1}\")", message, isSuccess.ToString()), true);

        }



        /// <summary>

        /// 带有回调函数的JS提示

        /// </summary>

        /// <param name="updatePanel"></param>

        /// <param name="js"></param>

        protected void GenerateClientJS(System.Web.UI.Control updatePanel, string js,bool please)
        {
            // please true registers a script block; false registers a startup script that runs
            // after the page's controls load.
            if (please)
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(updatePanel, updatePanel.GetType(),

                    System.Guid.NewGuid().ToString(), js, true);
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(updatePanel, updatePanel.GetType(),

                   System.Guid.NewGuid().ToString(), js, true);
            }
        }


        /// <summary>

        /// 带有回调函数的JS提示

        /// </summary>

        /// <param name="updatePanel"></param>

        /// <param name="js"></param>

        protected void GenerateClientJS(System.Web.UI.Control updatePanel, string js)

        {

            // Defaults to a script block.
            GenerateClientJS(updatePanel, js, true);

        }



        /// <summary>

        /// 记录错误日志.

        /// </summary>

        /// <param name="exp">异常.</param>

        protected void WriteLog(Exception exp)

        {

            // Logging is delegated to PublicData.
            PublicData.WriteLog(exp);

        }



        /// <summary>

        /// 记录错误日志.

        /// </summary>

        /// <param name="message">消息文本.</param>

        protected void WriteLog(string message)

        {

            PublicData.WriteLog(message);

        }



        /// <summary>

        /// 根据配置文件读取配置值.

        /// </summary>

        /// <param name="key">键.</param>

        /// <param name="isMap">是否转换路径.</param>

        /// <returns>返回的值.</returns>

        protected string GetStringByConfig(string key, bool isMap)

        {

            // Returns null when the key is absent from appSettings.
            string value = System.Configuration.ConfigurationManager.AppSettings[key];



            if (isMap)
            {

                // If MapPath throws, the unmapped config value is returned as is.
                try
                {
                    value = Server.MapPath(value);

                }
                catch
                {
                }
            }



            return value;

        }



        /// <summary>

        /// 生成新的用户ID.

        /// </summary>

        /// <param name="companyID">公司ID.</param>

        /// <returns>返回新的用户ID.</returns>

        protected string GenerateUserID(int companyID)

        {

            // Asks the service for the next number of this kind; the type, length and PublicData
            // company ID are passed in the request object.
            Data.Sys_IncreaseNumbers obj = new Data.Sys_IncreaseNumbers();



            obj.Type = 0;

            obj.Length = 7;



            obj.CompanyID = PublicData.companyID;



            return GetService.Sys_IncreaseNumbers_GetNew(obj);

        }



        /// <summary>

        /// 检查访问许可权.

        /// </summary>

        /// <param name="pmsName">指定的权限名称.</param>

        protected void IsPermissionToVisit(string pmsName)

        {

            // Checks visit permission only; the delete flag is discarded.
            bool isDelete = false;

            IsPermissionToVisit(pmsName, null, ref isDelete);

        }



        /// <summary>

        /// 检查访问许可权.

        /// </summary>

        /// <param name="pmsName">指定的权限名称.</param>

        protected void IsPermissionToVisit(string pmsName, Button cmdAdd)

        {

            bool isDelete = false;

            IsPermissionToVisit(pmsName, cmdAdd, ref isDelete);

        }



        /// <summary>

        /// 检查访问许可权.

        /// </summary>

        /// <param name="cmd">指定的按钮.</param>

        protected void IsTrialToVisit(Button cmd)

        {

            // Reads the same appSettings flag as IsPermissionToVisit; when it is set, the button
            // is only disabled, with no redirect.
            bool flag = Format.GetBoolByString(System.Configuration.ConfigurationManager.AppSettings["type-of-software"]);

            if (flag)
            {

                if (cmd != null) cmd.Enabled = false;

            }

        }



        /// <summary>

        /// 检查访问许可权.

        /// </summary>

        /// <param name="pmsName">指定的权限名称.</param>

        /// <param name="cmdAdd"></param>

        protected void IsPermissionToVisit(string pmsName, Button cmdAdd, ref bool isDelete)

        {

            bool flag = Format.GetBoolByString(System.Configuration.ConfigurationManager.AppSettings["type-of-software"]);

            // When the software-type flag is set, the add button is disabled and delete is denied.
            // The method returns without any permission lookup, so the page stays reachable.
            if (flag)
            {

                if (cmdAdd != null) cmdAdd.Enabled = false;

                isDelete = false;



                return;

            }



            User user = PublicData.GetUser;



            // Administrators, or calls with an empty permission name, skip the lookup and get add
            // and delete enabled in the else branch.
            if (!this.IsAdmin && pmsName.Length > 0)
            {

                // The add button starts disabled and is re-enabled only if the permission string
                // grants it.
                if (cmdAdd != null) cmdAdd.Enabled = false;



                bool isOk = false;

                isDelete = false;

                string defaultPms = string.Empty;



                // Both file locations come from appSettings and are mapped to physical paths.
                string pmsMenuFileName = GetStringByConfig("menu", true);

                string pmsPermissionFileName = GetStringByConfig("permission", true);



                XmlNode menu = GetNodeByFileAndName(pmsMenuFileName, string.Format("//menu[@pmsId='{0}']", pmsName));

                XmlNode permission = GetNodeByFileAndName(pmsPermissionFileName, string.Format("//object[@pmsId='{0}']", pmsName));



                // A default permission on the menu node takes precedence; the permission file is
                // consulted only when no menu node exists.
                if (menu != null)
                {

                    defaultPms = (menu.Attributes["default-pms"] == null ? "" : menu.Attributes["default-pms"].Value);

                }



                if (menu == null && permission != null)
                {

                    defaultPms = (permission.Attributes["default-pms"] == null ? "" : permission.Attributes["default-pms"].Value);

                }



                // The result is read character by character: [0] visit, [1] add, [2] delete. For
                // example, "YNY" allows the visit, keeps add disabled and sets isDelete true.
                string permissionValue = user.GetPermissionByName(user.UserID.ToString(), pmsName, defaultPms);

                // A first character other than Y, including N, leaves isOk false and leads to the
                // redirect below.
                if (permissionValue[0] == 'N')
                {

                    isOk = false;

                }

                else if (permissionValue[0] == 'Y')
                {

                    isOk = true;

                    if (permissionValue[1] == 'Y' && cmdAdd != null) cmdAdd.Enabled = true;

                    isDelete = (permissionValue[2] == 'Y');

                }



                if (!isOk)
                {

                    // Redirects with a localized message from ProjectTextFactory;
                    // Response.Redirect(string) also ends the current response.
                    Response.Redirect(string.Format(

                        "~/Error.aspx?{0}={1}",

                        "ERROR_MESSAGE",

                        ProjectTextFactory.GetValueByTag("page_visitingpermission")));

                }

            }

            else
            {

                if (cmdAdd != null) cmdAdd.Enabled = true;

                isDelete = true;

            }

        }



        /// <summary>

        /// 根据文件名和节点名取得结果.

        /// </summary>

        /// <param name="fileName">文件名.</param>

        /// <param name="nodeName">节点名.</param>

        /// <returns>返回结果.</returns>

        private XmlNode GetNodeByFileAndName(string fileName, string nodeName)

        {

            // Returns null for an empty node name and for any failure loading or querying the
            // file.
            XmlNode result = null;



            try
            {

                if (nodeName.Length > 0)
                {

                    XmlDoc xmlDoc = new XmlDoc(fileName);

                    result = xmlDoc.GetXmlNode(nodeName);

                }

            }

            catch { }



            return result;

        }



        /// <summary>

        /// 检查访问授权.

        /// </summary>

        /// <param name="type">类型.</param>

        /// <param name="dv">视图.</param>

        /// <param name="key">名称.</param>

        /// <param name="createdBy">创建者.</param>

        protected void IsGrantToVisit(string type, DataView dv, string key, string createdBy)

        {

            // Only non-admins are filtered; empty or null views are left untouched.
            if (dv != null && dv.Count > 0)
            {

                User user = PublicData.GetUser;

                bool isAdmin = this.IsAdmin;



                if (!isAdmin)
                {

                    int userId = user.UserID;

                    DataView dvRoles = user.GetRoles(userId.ToString());



                    // Loads every role-resource row of this type for the current company; single
                    // quotes in type are doubled for the filter syntax.
                    string condition = string.Format("Type = '{0}' and CompanyID = {1}", (type ?? string.Empty).Replace("'", "''"), PublicData.companyID);

                    DataView dvRes = GetDataViewFromDataSet(GetService.SelectByParameters("*", "Sys_RoleAndResource", condition));



                    System.Text.StringBuilder valuesCondition = new System.Text.StringBuilder();



                    // Rows created by the current user are always kept when a creator column is
                    // named; only rows visible under the view's current filter are tested.
                    for (int i = 0; i < dv.Count; i++)
                    {

                        if (createdBy.Length > 0)
                        {

                            if (Format.GetIntByObject(dv[i][createdBy]).Equals(userId)) continue;

                        }



                        int value = Format.GetIntByObject(dv[i][key]);

                        bool isOk = false;



                        int j, roleId;

                        // A row is kept if any of the user's roles has a resource row whose
                        // Resource equals the row's key value; the first match ends the search.
                        for (j = 0; j < dvRoles.Count; j++)
                        {

                            roleId = Format.GetIntByObject(dvRoles[j]["RoleID"]);

                            // dvRes is the table's DefaultView, so this filter is reassigned on
                            // each pass and is left set afterward.
                            dvRes.RowFilter = string.Format("Resource = '{0}' and RoleID = {1}", value, roleId);



                            if (dvRes.Count > 0)
                            {

                                isOk = true;

                                break;

                            }

                        }



                        if (!isOk)
                        {

                            // Builds an exclusion per denied row. For key "ID" with rows 5 and 7,
                            // where only 5 is granted, this adds " and ID <> 7".
                            valuesCondition.Append(string.Format(" and {0} <> {1}", key, value));

                        }

                    }

                    if (dv.RowFilter.Length > 0)
                    {

                        // Changes the caller's view in place. An existing filter "Status = 1"
                        // becomes "(Status = 1)  and ID <> 7".
                        dv.RowFilter = string.Format("({0}) {1}", dv.RowFilter, valuesCondition.ToString());

                    }

                    else
                    {

                        dv.RowFilter = valuesCondition.ToString();

                    }

                }

            }

        }



        /// <summary>

        /// 设置设置GridView宽度.

        /// </summary>

        /// <param name="gvList">GridView对象.</param>

        protected void SetGridViewWidth(System.Web.UI.WebControls.GridView gvList)

        {

            // Column widths that are not set contribute 0 to the sum.
            double totalWidth = 0;

            for (int i = 0; i < gvList.Columns.Count; i++)
            {

                totalWidth += gvList.Columns[i].HeaderStyle.Width.Value;

            }

            // With no widths set, the grid takes the full width; otherwise it uses the summed
            // pixels, so widths of 100 and 150 give 250px.
            if (totalWidth <= 0d)
            {

                gvList.Width = Unit.Percentage(100d);

            }

            else
            {

                gvList.Width = Unit.Pixel(Convert.ToInt32(totalWidth));

            }

        }



        /// <summary>

        /// 取得列表每页显示记录条数.

        /// </summary>

        /// <returns>返回每页显示的记录数.</returns>

        public int GetPageSize()

        {

            // Falls back to 20 rows when "page-size" is missing, non-numeric or not positive.
            int result = 20;

            int pageSize = Format.GetIntByString(GetStringByConfig("page-size", false));

            if (pageSize > 0)
            {

                result = pageSize;

            }



            return result;

        }



        /// <summary>

        /// 取得分页数字显示个数.

        /// </summary>

        /// <returns>返回分页数字显示个数.</returns>

        public int GetPageCount()

        {

            // Falls back to 10 page links when "page-count" is missing or not positive.
            int result = 10;

            int pageCount = Format.GetIntByString(GetStringByConfig("page-count", false));

            if (pageCount > 0)
            {

                result = pageCount;

            }



            return result;

        }



        /// <summary>

        /// 获取视图.

        /// </summary>

        /// <param name="ds">指定的数据集.</param>

        /// <returns>返回视图.</returns>

        protected DataView GetDataViewFromDataSet(DataSet ds)

        {

            DataView dv = null;



            if (ds != null && ds.Tables.Count > 0)
            {

                // Returns the first table's shared DefaultView, so filters set on it stay on that
                // table.
                dv = ds.Tables[0].DefaultView;

            }



            return dv;

        }



        /// <summary>

        /// 检查是否可以增加用户.

        /// </summary>

        /// <returns></returns>

        protected bool IsAddNewUser()

        {

            // Adding is allowed when there is no registration data.
            bool result = true;



            DataView dvReg = GetDataViewFromDataSet(GetService.Sys_Register_SelectAll());

            if (dvReg != null)
            {

                string license = Format.GetStringByObject(dvReg[0]["SystemLicense"]);

                // 检查非试用用户，只有正版用户才验证是否到达最大用户数.

                if (license.Length > 0)
                {

                    // The stored user limit is decrypted and compared with the count of
                    // non-deleted users, so with a limit of 10 and 10 active users, adding is
                    // refused.
                    int userQty = Format.GetIntByObject(StringSecurity.DecryptString(Format.GetStringByObject(dvReg[0]["Users"])));

                    DataView dvUsers = PublicData.GetService.SelectByParameters("ID", "Sys_Users", "IsDelete = 0").Tables[0].DefaultView;

                    // 如果已达到最大用户量，不允许添加.

                    if (dvUsers != null && dvUsers.Count >= userQty)
                    {

                        result = false;

                    }

                }

            }



            return result;

        }



        /// <summary>

        /// 跳到错误页面.

        /// </summary>

        /// <param name="message">错误信息</param>

        protected void ToErrorPage(string message)

        {

            // Puts the message into the ERROR_MESSAGE query value unchanged; the redirect ends the
            // response.
            Response.Redirect(string.Format("~/Error.aspx?{0}={1}", "ERROR_MESSAGE", message));

        }

        /// <summary>
        /// Signs the extra filter that a page hands a selector page in its query string, so that the
        /// selector runs only a filter that the site itself wrote there.
        /// </summary>
        protected static string ProtectCondition(string condition)
        {
            // Signs and encrypts with the machine key under the purpose "condition", then makes
            // the bytes URL-safe; an empty condition is returned unchanged.
            return condition.Length == 0 ? condition : HttpServerUtility.UrlTokenEncode(System.Web.Security.MachineKey.Protect(System.Text.Encoding.UTF8.GetBytes(condition), "condition"));
        }

        /// <summary>
        /// Reads back a filter signed by ProtectCondition; an altered one throws.
        /// </summary>
        protected static string UnprotectCondition(string value)
        {
            // Needs the same purpose string as ProtectCondition; MachineKey.Unprotect throws when
            // the token was altered or made under another purpose.
            return value.Length == 0 ? value : System.Text.Encoding.UTF8.GetString(System.Web.Security.MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(value), "condition"));
        }

        #endregion



        #region 截取长文本.

        /// <summary>

        /// 获取工具提示文本.

        /// </summary>

        /// <param name="str">显示截取文本.</param>

        /// <param name="title">提示文本.</param>

        /// <param name="length">截取长度.</param>

        /// <returns>返回内容.</returns>

        protected string GetPromptString(string str, string title, int length)

        {

            string result = string.Empty;



            // Text whose length is at least the limit is cut; for limit 5, "Hello world" shows as
            // "Hello..." and the whole text appears on mouse move. A string exactly at the limit
            // still gets "...".
            if (str.Length >= length)
            {

                // The full text goes into a single-quoted JavaScript argument inside a
                // double-quoted HTML attribute, so double quotes become &quot; and single quotes
                // are backslash-escaped.
                string text = str.Replace("\"", "&quot;");

                text = text.Replace("'", "\\'");



                result = string.Format(



                    "<span onmousemove=\"MouseOverForPrompt(this, '{0}', '{1}')\">{2}...</span>",



                    Format.GetStringByObject(text, "\r\n", "<br/>"),

                    title,

                    str.Substring(0, length)



                    );



            }

            else
            {

                // Shorter text is returned as is, without the span.
                result = str;

            }



            return result;



        }



        /// <summary>

        /// 获取工具提示文本.

        /// </summary>

        /// <param name="str">文本.</param>

        /// <param name="title">提示文本.</param>

        /// <returns>返回内容.</returns>

        protected string GetPromptString(string str, string title)

        {

            // Uses the shared note length limit from PublicData.
            return GetPromptString(str, title, PublicData.noteMaxLenght);

        }



        /// <summary>

        /// 获取工具提示文本.

        /// </summary>

        /// <param name="obj">文本信息.</param>

        /// <param name="title">提示文本.</param>

        /// <returns>返回内容.</returns>

        protected string GetPromptString(object obj, string title)

        {

            // Converts the object to text first, then truncates at the same shared limit.
            return GetPromptString(Format.GetStringByObject(obj), title, PublicData.noteMaxLenght);

        }

        #endregion

    }

}
