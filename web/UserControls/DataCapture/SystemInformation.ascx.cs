/*
 * Reads the hardware and operating system details of the requesting machine over WMI and saves
 * them as a row in OS_Server. Page_Load puts the caller's host address into lblIP. cmdGet_Click
 * connects to that address's root\cimv2 namespace and fills the text boxes from the computer
 * system, operating system, processor and logical disk classes. cmdUpload_Click reads only those
 * text boxes, so whatever they hold at upload time is saved. It updates the OS_Server row with a
 * matching name or inserts a new one, and ServerID in ViewState holds the matched or new id.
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

using Raltatix.Service;
using Raltatix.Tool;
using Raltatix.Web;

using System.Management;

public partial class UserControls_DataCapture_SystemInformation : BasePage
{
    #region Variable Definition
    /// <summary>
    /// This page's necessary permission name.
    /// </summary>
    private const string currentPagePermissionName = "DataCapture/SystemInformation";
    private string tableName = "OS_Server";
    /// <summary>
    /// Bytes per gigabyte (1024 to the power of 3), used to turn byte counts into GB.
    /// </summary>
    private const long GB = 1073741824;
    #endregion

    #region Properties
    protected global_asax ApplicationInstance
    {
        get { return (global_asax)this.Context.ApplicationInstance; }
    }
    /// <summary>
    /// Server ID (ViewState).
    /// </summary>
    protected int ServerID
    {
        // Kept in ViewState so it survives postbacks; cmdUpload_Click sets it before using it.
        get
        {
            return Format.GetIntByObject(ViewState["ServerID"]);
        }
        set
        {
            ViewState["ServerID"] = value;
        }
    }
    #endregion

    #region Override Events
    protected override void OnInit(EventArgs e)
    {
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
            // The WMI target is the requester's own host address, not the web server.
            lblIP.Text = this.Request.UserHostName;
            // Without an address, both buttons are disabled and the rest of the setup is skipped.
            if (lblIP.Text.Trim().Length <= 0)
            {
                cmdGet.Enabled = false;
                cmdUpload.Enabled = false;
                return;
            }

            // A loopback caller is the web server itself. WMI does not accept explicit credentials
            // on a local connection, so the credential boxes and their required validators are
            // switched off.
            if (lblIP.Text.Trim().Equals("127.0.0.1"))
            {
                txtUserName.Enabled = false;
                txtUserName.Style.Add("BORDER", "Silver 1px solid");
                txtPassword.Enabled = false;
                txtPassword.Style.Add("BORDER", "Silver 1px solid");
                RequiredFieldValidator1.Enabled = false;
                RequiredFieldValidator2.Enabled = false;
            }
        }
    }
    #endregion

    #region Get Information from Server.
    /// <summary>
    /// Get Server information through WMI.
    /// </summary>
    protected void cmdGet_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            //* User, Password.
            String Username = txtUserName.Text.Trim();
            String Password = txtPassword.Text;

            System.Management.ConnectionOptions Option = new ConnectionOptions();
            // If run directly, no need the following two properties.
            if (!lblIP.Text.Trim().Equals("127.0.0.1"))
            {
                Option.Username = Username;
                Option.Password = Password;
            }
            System.Management.ManagementScope Scope = new System.Management.ManagementScope("\\\\" + lblIP.Text + "\\root\\cimv2", Option);

            try
            {
                // A bad address or bad credentials fail here. The catch reports the error and no
                // box has been filled yet.
                Scope.Connect();

                txtIPAddress.Text = lblIP.Text;

                ObjectQuery Query = new ObjectQuery("select * from Win32_ComputerSystem");
                ManagementObjectSearcher oQueryCollection = new ManagementObjectSearcher(Scope, Query);
                ManagementObjectCollection oManagementObjectCollection = oQueryCollection.Get();
                if (oManagementObjectCollection != null && oManagementObjectCollection.Count > 0)
                {
                    // If several objects are returned, the values of the last one remain in the
                    // boxes.
                    foreach (ManagementObject oManagementObject in oManagementObjectCollection)
                    {
                        txtServerName.Text = Format.GetStringByObject(oManagementObject["DNSHostName"]);
                        txtNumberofCPUs.Text = Format.GetStringByObject(oManagementObject["NumberOfProcessors"]);
                        // TotalPhysicalMemory is in bytes, so 8589934592 / GB shows as 8.00.
                        txtPhysicalMemory.Text = (Format.GetDecimalByObject(oManagementObject["TotalPhysicalMemory"]) / GB).ToString("f2");
                    }
                }

                Query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                oQueryCollection = new ManagementObjectSearcher(Scope, Query);
                oManagementObjectCollection = oQueryCollection.Get();
                if (oManagementObjectCollection != null && oManagementObjectCollection.Count > 0)
                {
                    foreach (ManagementObject oManagementObject in oManagementObjectCollection)
                    {
                        txtOS.Text = Format.GetStringByObject(oManagementObject["Caption"]);
                        txtOSVersion.Text = Format.GetStringByObject(oManagementObject["Version"]);
                        txtServicePack.Text = Format.GetStringByObject(oManagementObject["CSDVersion"]);
                        // TotalVirtualMemorySize is in KB, so dividing by 1024 gives MB; 4194304
                        // shows as 4096.00.
                        txtVirtualMemory.Text = (Format.GetDecimalByObject(oManagementObject["TotalVirtualMemorySize"]) / 1024).ToString("f2");
                    }
                }

                Query = new ObjectQuery("SELECT * FROM Win32_processor");
                oQueryCollection = new ManagementObjectSearcher(Scope, Query);
                oManagementObjectCollection = oQueryCollection.Get();
                if (oManagementObjectCollection != null && oManagementObjectCollection.Count > 0)
                {
                    String CPUType = string.Empty;
                    int DataWidth = 0;
                    String CPUSerialNumber = string.Empty;
                    String CPUConfiguration = string.Empty;

                    int localDataWidth = 0;
                    String localName;
                    Regex localReg = null;
                    Match localMatchCollection;
                    // The values of each processor are appended with " + " separators, and the
                    // largest DataWidth seen is kept.
                    foreach (ManagementObject oManagementObject in oManagementObjectCollection)
                    {
                        localDataWidth = Format.GetIntByObject(oManagementObject["DataWidth"]);
                        if (localDataWidth > DataWidth)
                        {
                            DataWidth = localDataWidth;
                        }

                        localName = Format.GetStringByObject(oManagementObject["Name"]);
                        CPUType += localName + " + ";

                        localReg = new Regex(@"\D\d+(\.\d+)?GHZ", RegexOptions.IgnoreCase);
                        // The search stops just after the last "GHZ" in the name, so it picks up
                        // the clock speed with the one non-digit before it: "... @ 2.40GHz" yields
                        // " 2.40GHz". With no "GHZ", LastIndexOf returns -1 and only the first two
                        // characters are searched.
                        localMatchCollection = localReg.Match(localName, 0, localName.LastIndexOf("GHZ", StringComparison.OrdinalIgnoreCase) + 3);
                        if (localMatchCollection != null && localMatchCollection.Value.Trim().Length > 0)
                        {
                            CPUConfiguration += localMatchCollection.Value + " + ";
                        }

                        // Processor ids are joined with a bare "+".
                        CPUSerialNumber += Format.GetStringByObject(oManagementObject["ProcessorId"]) + "+";
                    }

                    txtCPUConfiguration.Text = CPUConfiguration;
                    // Trims the trailing separators: three characters for " + " on type and
                    // configuration, and one character for "+" on serials.
                    if (CPUConfiguration.EndsWith(" + "))
                    {
                        CPUConfiguration = CPUConfiguration.Substring(0, CPUConfiguration.Length - 3);
                    }
                    if (CPUType.EndsWith(" + "))
                    {
                        CPUType = CPUType.Substring(0, CPUType.Length - 3);
                    }
                    if (CPUSerialNumber.EndsWith("+"))
                    {
                        CPUSerialNumber = CPUSerialNumber.Substring(0, CPUSerialNumber.Length - 1);
                    }

                    txtCPUConfiguration.Text = CPUConfiguration;
                    txtCPUType.Text = CPUType;
                    txtCPUSerialNumber.Text = CPUSerialNumber;
                }

                Query = new ObjectQuery("SELECT * FROM Win32_LogicalDisk");
                oQueryCollection = new ManagementObjectSearcher(Scope, Query);
                oManagementObjectCollection = oQueryCollection.Get();
                if (oManagementObjectCollection != null && oManagementObjectCollection.Count > 0)
                {
                    decimal StorageCapacity = 0;
                    foreach (ManagementObject oManagementObject in oManagementObjectCollection)
                    {
                        // Adds the Size of every logical disk, each converted to GB, so two 500 GB
                        // disks show as 1000.00.
                        StorageCapacity += Format.GetDecimalByObject(oManagementObject["Size"]) / GB;
                    }

                    txtStorageCapacity.Text = StorageCapacity.ToString("f2");
                }
            }
            catch (Exception ex)
            {
                // Shows the target address and the WMI error; boxes filled before the failure keep
                // their new values.
                lblErrorMessage.Text = string.Format("Connect to {0} failture. Error: {1}", lblIP.Text, ex.Message);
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
        // Looks for an existing server by trimmed name, ignoring case.
        DataView dvServerID = GetDataViewFromDataSet(
            GetService.SelectByParameters("ServerID", tableName,
            string.Format("upper(rtrim(ltrim(ServerName))) = upper('{0}')", Sql.FilterInsertString(txtServerName.Text.Trim())))
            );

        if (dvServerID != null && dvServerID.Count > 0)
        { ServerID = Format.GetIntByObject(dvServerID[0]["ServerID"]); }
        else
        { ServerID = 0; }

        Hashtable oValue = new Hashtable();
        oValue["ServerName"] = txtServerName.Text.Trim();
        oValue["ServicePack"] = txtServicePack.Text.Trim();
        // The numeric fields are parsed back from the text shown in the boxes.
        oValue["VirtualMemory"] = Format.GetDecimalByObject(txtVirtualMemory.Text);
        oValue["CPUConfiguration"] = txtCPUConfiguration.Text.Trim();
        oValue["CPUSerialNumber"] = txtCPUSerialNumber.Text.Trim();
        oValue["CPUType"] = txtCPUType.Text.Trim();
        oValue["IPAddress"] = txtIPAddress.Text.Trim();
        oValue["NumberofCPUs"] = Format.GetIntByString(txtNumberofCPUs.Text.Trim());
        oValue["OS"] = txtOS.Text.Trim();
        oValue["OSVersion"] = txtOSVersion.Text.Trim();
        oValue["PhysicalMemory"] = Format.GetDecimalByObject(txtPhysicalMemory.Text);
        oValue["StorageCapacity"] = Format.GetDecimalByObject(txtStorageCapacity.Text);

        // With no positive id, the row is inserted with its Created fields and the returned id
        // becomes ServerID. Otherwise the matched row is updated by ServerID with its Updated
        // fields.
        if (ServerID <= 0)
        {
            oValue["CreatedBy"] = GetUserID();
            oValue["CreatedDate"] = DateTime.Now;
            ServerID = GetService.InsertByText(Sql.GetInsertSql(tableName, oValue));

            // A positive id from the insert counts as success.
            if (ServerID > 0)
            {
                GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
            }
            else
            {
                GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
            }
        }
        else
        {
            oValue["UpdatedBy"] = GetUserID();
            oValue["UpdatedDate"] = DateTime.Now;
            bool result = GetService.UpdateByText(Sql.GetUpdateSql(tableName, oValue, string.Format("ServerID = {0}", ServerID)));
            if (result)
            {
                GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
            }
            else
            {
                GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
            }
        }
    }
    #endregion
}
