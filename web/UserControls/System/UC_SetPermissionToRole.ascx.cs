/*
 * Shows and edits which menu entries and permission objects a role may read, add and delete. On
 * first load the role comes from the ID request parameter, which also locks the drop-down, or else
 * from the drop-down's selection; a non-positive role redirects to the error page. InitTable lists
 * the "menu" XML tree followed by the "permission" objects, each placed under the entry whose
 * pmsId matches its parentPmsId. Each entry with a pmsId gets three plain HTML checkboxes,
 * pre-checked from the role's stored Operation string. Saving reads only the hidPmsIds hidden
 * field, replaces all of the role's permission rows and rebuilds the page.
 */
using System;
using System.Data;
using Raltatix.Tool;
using Raltatix.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Raltatix.Web;
using static Raltatix.Web.PublicData;
using System.Xml;

public class UserControls_User_UC_SetPermissionToRole : BasePage
{
    private const string currentPagePermissionName = "System/UC_SetPermissionToRole";
    /// <summary>
    /// Holds the permission rows of the current role. GetDataByMenu loads it before any row is
    /// built, and IsPermissionByPmsID treats null as no rights.
    /// </summary>
    private DataView dvRoleAndPermission = null;
    /// <summary>
    /// Holds the parsed "permission" document. It is set in GetDataByMenu and read by
    /// GetDataBySubPermission while the menu is walked.
    /// </summary>
    private XmlDoc permissionDoc;
    protected DropDownList ddlRoles;
    protected Label lblRoleInfo;
    protected Button cmdSave;
    protected Table Table1;
    protected HiddenField hidPmsIds;

    /// <summary>
    /// Kept in view state so the role survives postbacks; the getter returns 0 until a role has
    /// been set.
    /// </summary>
    public int RoleID
    {
        get
        {
            if (this.ViewState["RileID"] != null)
                return Format.GetIntByObject(this.ViewState["RileID"]);

            return 0;
        }
        set
        {
            this.ViewState["RileID"] = value;
        }
    }

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);
        IsTrialToVisit(cmdSave);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // These headers and the cache policy tell the browser and any proxies not to cache or
            // store the page.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "no-cache");
            Response.Cache.SetNoStore();
            Response.Cache.SetCacheability(HttpCacheability.NoCache);

            Web_Sys_Roles.BindDropDownList(ddlRoles);

            if (Request.Params["ID"] != null)
            {
                RoleID = Format.GetIntByObject(Request.Params["ID"]);
                ddlRoles.Enabled = false;
            }

            Format.InitDropDownList(ddlRoles, "", RoleID.ToString());

            // RoleID is re-read from the list's selected value after InitDropDownList, so the role
            // used below is whatever item is now selected.
            RoleID = Format.GetIntByString(ddlRoles.SelectedValue);
            if (RoleID <= 0)
            {
                // Redirect with endResponse true ends the request here, so InitRoleInfo and
                // InitTable never run for a non-positive role.
                Response.Redirect(string.Format("Error.aspx?{0}={1}", "ERROR_MESSAGE", "Query string have error or there aren't any roles!"), true);
            }

            InitRoleInfo();
            InitTable();
        }
    }

    private void InitRoleInfo()
    {
        Sys_Roles role = new Sys_Roles();
        role.ID = RoleID;
        DataView dv = GetService.Sys_Roles_GetByPK(role).Tables[0].DefaultView;
        if (dv != null && dv.Count > 0)
        {
            // Name and Description are HTML-encoded because Label.Text is rendered as raw markup.
            lblRoleInfo.Text = string.Format("Role ID: <u>{0}</u>; Role Name: <u>{1}</u>; Description: <u>{2}</u>;"
                                                , dv[0]["ID"]
                                                , HttpUtility.HtmlEncode(Format.GetStringByObject(dv[0]["Name"]))
                                                , HttpUtility.HtmlEncode(Format.GetStringByObject(dv[0]["Description"])));
        }
    }

    /// <summary>
    /// Rows added to a Table in code are not kept across postbacks. This is why
    /// ddlRoles_SelectedIndexChanged and cmdSave_Click call this again after each change.
    /// </summary>
    private void InitTable()
    {
        Table1.CssClass = "table_role";
        Table1.Attributes.Add("cellspacing", "0");
		
        TableRow headRow = new TableRow();
        headRow.CssClass = "tr_all_title";
        
        TableCell permissionTableCell = new TableCell();
        permissionTableCell.Text = "Read | Write | Delete";
        headRow.Cells.Add(permissionTableCell);
        
        TableCell menuTableCell = new TableCell();
        menuTableCell.Text = "Menu";
        headRow.Cells.Add(menuTableCell);

        Table1.Rows.Add(headRow);

        DataView dv_menu = GetDataByMenu();
        if (dv_menu != null && dv_menu.Count > 0)
        {
            for (int i = 0; i < dv_menu.Count; i++)
            {
                // An empty Pmsid marks an entry without a pmsId, which is drawn as a heading row;
                // entries with checkboxes get content styling.
                if (Format.GetStringByObject(dv_menu[i]["Pmsid"]).Length <= 0)
                {
                    TableRow titleRow = GetTitleRow();

                    TableCell titleTableCell1 = GetTitleCell(Format.GetStringByObject(dv_menu[i]["Pmsid"]));
                    titleRow.Cells.Add(titleTableCell1);
                    titleTableCell1 = GetTitleCell(Format.GetStringByObject(dv_menu[i]["Title"]));
                    titleRow.Cells.Add(titleTableCell1);
					
                    Table1.Rows.Add(titleRow);
                }
                else
                {
                    TableRow contentRow = GetContentRow();

                    // DataTable column lookup ignores case, so "pmsId" reaches the Pmsid column.
                    TableCell pmsidTableCell = GetContentCell(Format.GetStringByObject(dv_menu[i]["pmsId"]));
                    contentRow.Cells.Add(pmsidTableCell);
                    TableCell titleTableCell = GetContentCell(Format.GetStringByObject(dv_menu[i]["Title"]));
                    contentRow.Cells.Add(titleTableCell);
					
                    Table1.Rows.Add(contentRow);
                }
            }
        }
    }

    private TableRow GetTitleRow()
    {
        TableRow row = new TableRow();
        row.CssClass = "tr_title";
        return row;
    }

    private TableCell GetTitleCell(string str)
    {
        TableCell cell = new TableCell();
        cell.CssClass = "td_title";
        cell.Text = str;
        return cell;
    }

    private TableRow GetContentRow()
    {
        TableRow row = new TableRow();
        row.CssClass = "tr_content";
        return row;
    }

    private TableCell GetContentCell(string str)
    {
        TableCell cell = new TableCell();
        cell.CssClass = "td_content";
        cell.Text = str;
        return cell;
    }

    private DataView GetRoleAndPermission()
    {
        Sys_RoleAndPermission roleAndPermission = new Sys_RoleAndPermission();
        roleAndPermission.RoleID = RoleID;
        return GetService.Sys_RoleAndPermission_GetByRoleID(roleAndPermission).Tables[0].DefaultView;
    }

    private DataView GetDataByMenu()
    {
        // The role's rows must be loaded first, since GetRowByXmlNode checks each checkbox against
        // them.
        dvRoleAndPermission = GetRoleAndPermission();

        DataTable dataSource = new DataTable();
        dataSource.Columns.Add("Pmsid");
        dataSource.Columns.Add("Title");

        XmlDoc menuDoc = new XmlDoc(GetStringByConfig("menu", true));
        permissionDoc = new XmlDoc(GetStringByConfig("permission", true));
        XmlNode rootNode = menuDoc.GetRoot();
        if (rootNode != null)
        {
            int depth = 0;
            // The root row sits at depth 0 and top-level menu entries at depth 1; GetDataBySubMenu
            // places each nested level one deeper.
            GetRowByXmlNode(dataSource, rootNode, depth);
            depth++;

            foreach (XmlNode node in rootNode.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    GetRowByXmlNode(dataSource, node, depth);

                    if (node.ChildNodes.Count > 0)
                    {
                        for (int i = 0; i < node.ChildNodes.Count; i++)
                        {
                            if (node.ChildNodes[i].NodeType == XmlNodeType.Element)
                            {
                                GetDataBySubMenu(dataSource, node.ChildNodes[i], depth);
                                GetDataBySubPermission(dataSource, node.ChildNodes[i], depth + 1);
                            }
                        }
                    }
                    else
                    {
                        GetDataBySubPermission(dataSource, node, depth + 1);
                    }
                }
            }

            // After the menu, permission objects with no parentPmsId are appended at depth 1,
            // since depth was raised above.
            XmlNodeList nodeList = XmlUtils.GetXmlNodeList(permissionDoc.GetRoot(), "object");
            foreach (XmlNode objectNode in nodeList)
            {
                if (XmlUtils.GetAttributeValue(objectNode, "parentPmsId").Length <= 0)
                    GetRowByXmlNode(dataSource, objectNode, depth);
            }
        }

        return dataSource.DefaultView;
    }

    /// <summary>
    /// Entries with a pmsId get read, add and delete checkboxes carrying pmsid and flag attributes.
    /// Entries without one get an empty Pmsid and become heading rows in InitTable.
    /// </summary>
    private void GetRowByXmlNode(DataTable dt, XmlNode node, int depth)
    {
        DataRow dr = dt.NewRow();

        string pmsId = XmlUtils.GetAttributeValue(node, "pmsId");
        string enable = XmlUtils.GetAttributeValue(node, "enable");
        if (pmsId.Length > 0)
        {
            string pmsHtml = string.Empty;
            pmsHtml += string.Format("<input type=\"checkbox\" pmsid=\"{0}\" flag=\"read\" {1} {2}/> | "
                                        , pmsId
                                        , (IsPermissionByPmsID(pmsId, PermissionType.Read)) ? "checked = \"checked\"" : ""
                                        , GetEnableHtml(enable, 1));
            pmsHtml += string.Format("<input type=\"checkbox\" pmsid=\"{0}\" flag=\"add\" {1} {2}/> | "
                                        , pmsId
                                        , (IsPermissionByPmsID(pmsId, PermissionType.Add)) ? "checked = \"checked\"" : ""
                                        , GetEnableHtml(enable, 2));
            pmsHtml += string.Format("<input type=\"checkbox\" pmsid=\"{0}\" flag=\"delete\" {1} {2}/>"
                                        , pmsId
                                        , (IsPermissionByPmsID(pmsId, PermissionType.Delete)) ? "checked = \"checked\"" : ""
                                        , GetEnableHtml(enable, 3));
            dr["Pmsid"] = pmsHtml;
        }
        else
        {
            dr["Pmsid"] = "";
        }

        // Indentation precedes the title; a depth of 2 gives ten &nbsp; entities.
        dr["Title"] = GetBlankByNumber(depth) + XmlUtils.GetAttributeValue(node, "title");

        dt.Rows.Add(dr);
    }

    /// <summary>
    /// The enable attribute is read by position, one character per checkbox. With enable "YNY",
    /// index 2 finds N (matched in any case) and disables the add box. Y, other characters, or a
    /// string shorter than index leave the box enabled.
    /// </summary>
    private string GetEnableHtml(string enable, int index)
    {
        string att = string.Empty;
        if (enable.Length > 0 && enable.Length >= index)
        {
            att = enable[index-1].ToString();
        }

        if(att.Length > 0)
        {
            if (att.Equals("N", StringComparison.OrdinalIgnoreCase))
            {
                att = "disabled=\"disabled\"";
            }
            else
            {
                att = string.Empty;
            }
        }

        return att;
    }

    private void GetDataBySubMenu(DataTable dt, XmlNode xmlNode, int depth)
    {
        // The prefix increment puts this node one level below its caller, and the new depth is
        // what its children and permission objects build on.
        GetRowByXmlNode(dt, xmlNode, ++depth);
        if (xmlNode.ChildNodes.Count > 0)
        {
            for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
            {
                if (xmlNode.ChildNodes[i].NodeType == XmlNodeType.Element)
                {
                    GetDataBySubMenu(dt, xmlNode.ChildNodes[i], depth);
                    GetDataBySubPermission(dt, xmlNode.ChildNodes[i], depth + 1);
                }
            }
        }
        else
        {
            // A leaf menu entry lists its permission objects one level below itself.
            GetDataBySubPermission(dt, xmlNode, depth + 1);
        }
    }

    private void GetDataBySubPermission(DataTable dt, XmlNode node, int depth)
    {
        string pmsId = XmlUtils.GetAttributeValue(node, "pmsId");
        if (pmsId.Length > 0)
        {
            // The XPath selects every object element in the permission document whose parentPmsId
            // equals this entry's pmsId.
            XmlNodeList nodeList = XmlUtils.GetXmlNodeList(permissionDoc.GetRoot(), string.Format("//object[@parentPmsId='{0}']", pmsId));
            for (int i = 0; nodeList != null && i < nodeList.Count; i++)
            {
                GetRowByXmlNode(dt, nodeList[i], depth);
            }
        }
    }

    private string GetBlankByNumber(int i)
    {
        if (i <= 0)
        {
            return "";
        }

        string addStr = "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
        string str = "";
        for (; i != 0; i--)
        {
            str += addStr;
        }

        return str;
    }

    /// <summary>
    /// The first row whose PermissionName equals the pmsId, ignoring case, decides the result. Its
    /// Operation holds one flag per right, so "YNY" gives Read true, Add false and Delete true.
    /// Only an upper-case Y grants a right, and no matching row means false.
    /// </summary>
    private bool IsPermissionByPmsID(string PmsID, PermissionType permissionType)
    {
        bool result = false;
        if (dvRoleAndPermission != null)
        {
            for (int i = 0; i < dvRoleAndPermission.Count; i++)
            {
                if (Format.GetStringByObject(dvRoleAndPermission[i]["PermissionName"]).ToUpper() == PmsID.ToUpper())
                {
                    string per = Format.GetStringByObject(dvRoleAndPermission[i]["Operation"]);
                    per = (per == null) ? "NNN" : per;

                    switch(permissionType)
                    {
                        case PermissionType.Read :
                            // Each Substring needs the flag's position to exist in Operation, or
                            // it throws ArgumentOutOfRangeException.
                            result = per.Substring(0, 1).Equals("Y") ? true : false;
                            break;
                        case PermissionType.Add :
                            result = per.Substring(1, 1).Equals("Y") ? true : false;
                            break;
                        case PermissionType.Delete :
                            result = per.Substring(2, 1).Equals("Y") ? true : false;
                            break;
                    }
                    break;
                }
            }
        }

        return result;
    }
	
    protected void ddlRoles_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Also reached from cmdSave_Click with null arguments, to rebuild the role info and table
        // from stored data.
        RoleID = Format.GetIntByString(ddlRoles.SelectedValue);
        
        InitRoleInfo();
        InitTable();
    }

    protected void cmdSave_Click(object sender, EventArgs e)
    {
        // hidPmsIds holds entries separated by ';', each being a pmsId and its Operation separated
        // by '|', for example A|YYN;B|NNN.
        string pmsIds = hidPmsIds.Value;
        // An empty field skips saving altogether, leaving the role's stored permissions unchanged.
        if (pmsIds.Length > 0)
        {
            Sys_RoleAndPermission roleAndPermission = new Sys_RoleAndPermission();
            roleAndPermission.RoleID = RoleID;
            roleAndPermission.CompanyID = CompanyID;
            // All of the role's rows are deleted before inserting, and inserts only run when the
            // delete reports success. The same object is reused for every insert, with only
            // Operation changing per entry.
            if (GetService.Sys_RoleAndPermission_DeleteByRoleID(roleAndPermission))
            {
                string[] pmsArray = pmsIds.Split(';');
                foreach (string pmsid in pmsArray)
                {
                    string[] permission = pmsid.Split('|');
                    // Entries with an empty pmsId or Operation are not inserted.
                    if (permission[0].Length > 0 && permission[1].Length > 0)
                    {
                        roleAndPermission.Operation = permission[1];

                        GetService.Sys_RoleAndPermission_InsertByPermissionName(roleAndPermission, permission[0]);
                    }
                }
            }
        }

        // Rebuilding from storage shows the role's permissions as now saved.
        ddlRoles_SelectedIndexChanged(null, null);
    }
}
