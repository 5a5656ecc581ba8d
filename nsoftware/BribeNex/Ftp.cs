using System;
using System.Web;
using System.Web.UI;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using nsoftware.BribeNex;
using nsoftware.core;

namespace nsoftware.BribeNex {
  /// <summary>
  ///   The Ftp  Control for ASP.NET.
  /// </summary>
  /// <remarks>
  ///   <para>The Ftp  Control for ASP.NET allows for the transfer of data to and from an FTP server.
  /// </para>
  ///   <para>To connect, specify the <c>RemoteHost</c> and <c>RemotePort</c>. Authentication is performed by setting the <c>User</c> and <c>Password</c> properties. Once connected, all operations are performed on the current directory.
  /// </para>
  ///   <para>To send or retrieve a file, first specify the source file with <c>LocalFile</c>, then set <c>RemoteFile</c> appropriately depending on the operation.
  /// </para>
  ///   <para>To get a listing of the current directory, invoke the ListDirectory method or its log equivalent ListDirectoryLong .  The directory entries will be stored in the DirList array, and optionally raised as events in the OnDirList event. 
  /// </para>
  /// </remarks>
  [DefaultEvent("OnTransfer")]
  [LicenseProviderAttribute(typeof(FtpExtraValues))]
  public class Ftp : System.Web.UI.Control, core.IFtpEvents {

    public delegate void OnConnectionStatusHandler(object sender, FtpConnectionStatusEventArgs e);
    public delegate void OnDirListHandler(object sender, FtpDirListEventArgs e);
    public delegate void OnEndTransferHandler(object sender, FtpEndTransferEventArgs e);
    public delegate void OnErrorHandler(object sender, FtpErrorEventArgs e);
    public delegate void OnPITrailHandler(object sender, FtpPITrailEventArgs e);
    public delegate void OnStartTransferHandler(object sender, FtpStartTransferEventArgs e);
    public delegate void OnTransferHandler(object sender, FtpTransferEventArgs e);

    #region HttpContext Lookups
   /// <summary>
   /// Reading HttpContext.Current is split into its own method so that the try in GetHttpContext
   /// can catch a failure while the call resolves, as well as one thrown by the property itself.
   /// </summary>
   private static object GetHttpContextBase() {
      return System.Web.HttpContext.Current;
    }

    /// <summary>
    /// Returns null both outside a web request and when the lookup fails. The constructor treats
    /// either case as "not running under ASP.NET".
    /// </summary>
    private static object GetHttpContext() {
      try {
        return GetHttpContextBase();
      } catch { return null; }
    }
    #endregion
    #region License Key
    [Category("FTP")]
    [Description("Runtime license key (derived automatically from the development license).")]
    [DefaultValue("")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public string RuntimeLicense {
      // Returns the key that was set, if any. Otherwise it tries to derive a key once per call,
      // and any failure during that attempt leaves the field unchanged. Callers never get null: an
      // underived key comes back as an empty string.
      get {
        if (rtk != null && rtk.Length > 0) return rtk;
        try {
          // This out value is not used afterwards. It exists only to satisfy the ref parameter.
          int earlier = 0;
          rtk = core.ipw80d9.a(17, typeof(Ftp), ref earlier);
        } catch (System.Exception) {}

        return rtk == null ? "" : rtk;
      }
      // Null or empty input is ignored, so a key that was set stays in place. Only the exact value
      // "-" clears it, which lets the getter derive a key again.
      set {
        if (value != null && value.Length > 0) rtk = value;

        if (value == "-") rtk = null;
      }
    }
    #endregion

    #region Constructors / Destructors

    internal core.ipw80r obj;
    private string rtk;
    private License lob;

    public Ftp() : this(null) {}

    
    private bool rtk_pass = false;
    /// <summary>
    /// Applying the initial values can throw the library's own exception type, which is swallowed
    /// here. The control is still built, and the licence check below still runs.
    /// </summary>
    public Ftp(System.ComponentModel.IContainer container) {
      // Adding to a designer container lets the container dispose this control along with its
      // other components.
      if (container != null) container.Add((System.ComponentModel.IComponent)this);

      try {
        // Passing this twice makes the control both the owner and the event sink. The core calls
        // back through the ipw80a interface members below.
        obj = new core.ipw80r(this, this);
        obj.e("");
        obj.ai("");
        obj.c(false);
        obj.b(true);
        obj.o("");
        obj.j("");
        obj.a0("");
        obj.l("");
        // Sets the default timeout of 60, matching the DefaultValue on Timeout. These initial
        // values should stay in step with the DefaultValue attributes so the designer serializes
        // only what has changed.
        obj.aq(60);
        obj.e(0);
        obj.m("");
      } catch (core.ipw80dh) {

      }


      // In a live web request at runtime, validation runs under a substitute licence context so
      // that no licence file needs to be found on disk. Any failure is swallowed here and left to
      // the first method call to enforce.
      if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
        // Swapping LicenseManager.CurrentContext is process-wide, so the swap, the validation and
        // the restore must all happen inside this one lock. Otherwise two pages building controls
        // at once could each restore the other's context.
        lock (typeof(LicenseManager)) {
          LicenseContext savedLicenseContext = LicenseManager.CurrentContext;
          try {
      		LicenseManager.CurrentContext = new core.ipw80av();
      		// The context is locked with a private static key so that no other code can replace it
      		// while Validate runs. Only this same key can unlock it in the finally block.
      		LicenseManager.LockContext(licenseManagerLock);
      		LicenseManager.Validate(typeof(Ftp), (object)this);
          } catch (Exception) {
          } finally {
        	  // Unlock must come before restoring the saved context, because CurrentContext cannot
        	  // be assigned while it is locked.
        	  LicenseManager.UnlockContext(licenseManagerLock);
        	  LicenseManager.CurrentContext = savedLicenseContext;
          }
        }
      } else
        lob = LicenseManager.Validate(typeof(Ftp), (object)this);

    }

    private static readonly object licenseManagerLock = new object();

    /// <summary>
    /// Releases the licence first, then the core object. This method assumes obj is non-null, so it
    /// would throw if the constructor failed before creating obj.
    /// </summary>
    private void MyDispose() {
      if (lob != null) {
        lob.Dispose();
        lob = null;
      }
      obj.Dispose();
    }
    private static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n              <tr><td>{2}</td></tr>\r\n            </table>";


    /// <summary>
    /// The finally block makes sure base.Dispose still runs when releasing the licence or the core
    /// object throws.
    /// </summary>
    public override void Dispose() {
      try {
        MyDispose();
      } finally {
        base.Dispose();
      }
    }

    /// <summary>
    /// Markup is emitted only when there is no HTTP context, which is the design surface. At
    /// runtime in a page the control renders nothing.
    /// </summary>
    protected override void Render(HtmlTextWriter output) {
      if (HttpContext.Current == null) {
        output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from Component Vendor - <a href='http://www.component-vendor.example/'>www.component-vendor.example</a>."));
      }
    }

    [DefaultValue("IP*Works! V8 - www.component-vendor.example")]
    [Editor(typeof(AboutFtpTypeEditor), typeof(UITypeEditor))]
    [Description("Information about the component. Click to visit the product web page.")]
    [ParenthesizePropertyName(true)]
    public string About {
      // This is a fixed designer label. The setter ignores its input so that designer
      // serialization round-trips without error.
      get {
        return "IP*Works! V8 - www.component-vendor.example";
      }
      set { }
    }

    #endregion

    #region Events

    [Description("Fired to indicate changes in connection state.")]
    public event OnConnectionStatusHandler OnConnectionStatus;

    [Description("Fired when a directory entry is received.")]
    public event OnDirListHandler OnDirList;

    [Description("Fired when a file completes downloading/uploading.")]
    public event OnEndTransferHandler OnEndTransfer;

    [Description("Information about errors during data delivery.")]
    public event OnErrorHandler OnError;

    [Description("Traces the commands sent to the server, and the respective replies.")]
    public event OnPITrailHandler OnPITrail;

    [Description("Fired when a file starts downloading/uploading.")]
    public event OnStartTransferHandler OnStartTransfer;

    [Description("Fired during file download/upload.")]
    public event OnTransferHandler OnTransfer;

    #endregion

	[Description("Gets or sets an object that can be used to synchronize access to this component.")]
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public object SyncRoot {
		// The lock object is held by the core, so the getter and the setter share one backing
		// value there.
		get { return obj.dj(); }
		set { ((core.ipw80fk)obj).d(value); }
	}

    #region Event Handlers

    // needed to raise events and send user exception events to FireError
    void core.IFtpEvents.a(string connectionEvent, int statusCode, string description) {
      if (OnConnectionStatus != null) {
        FtpConnectionStatusEventArgs e = new FtpConnectionStatusEventArgs();
        e._ConnectionEvent = connectionEvent;
        e._StatusCode = statusCode;
        e._Description = description;
        try {
          OnConnectionStatus(this, e);
        } catch (System.Exception ex) { 
          core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
          obj.ag(ex2);
          if (OnError != null) {
            FtpErrorEventArgs e2 = new FtpErrorEventArgs();
            e2._ErrorCode = -1;
            e2._Description = ex2.Message;
            OnError(this, e2);
          }
        }
      }
    }

    void core.IFtpEvents.a(string dirEntry, string fileName, bool isDir, long fileSize, string fileTime) {
      if (OnDirList != null) {
        FtpDirListEventArgs e = new FtpDirListEventArgs();
        e._DirEntry = dirEntry;
        e._FileName = fileName;
        e._IsDir = isDir;
        e._FileSize = fileSize;
        e._FileTime = fileTime;
        try {
          OnDirList(this, e);
        } catch (System.Exception ex) { 
          core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
          obj.ag(ex2);
          if (OnError != null) {
            FtpErrorEventArgs e2 = new FtpErrorEventArgs();
            e2._ErrorCode = -1;
            e2._Description = ex2.Message;
            OnError(this, e2);
          }
        }
      }
    }

    void core.IFtpEvents.b(int direction) {
      if (OnEndTransfer != null) {
        FtpEndTransferEventArgs e = new FtpEndTransferEventArgs();
        e._Direction = direction;
        try {
          OnEndTransfer(this, e);
        } catch (System.Exception ex) { 
          core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
          obj.ag(ex2);
          if (OnError != null) {
            FtpErrorEventArgs e2 = new FtpErrorEventArgs();
            e2._ErrorCode = -1;
            e2._Description = ex2.Message;
            OnError(this, e2);
          }
        }
      }
    }

    /// <summary>
    /// Exceptions from the OnError handler itself are only handed to the core. Raising OnError
    /// again here could recurse without end.
    /// </summary>
    void core.IFtpEvents.b(int errorCode, string description) {
      if (OnError != null) {
        FtpErrorEventArgs e = new FtpErrorEventArgs();
        e._ErrorCode = errorCode;
        e._Description = description;
        try {
          OnError(this, e);
        } catch (System.Exception ex) { 
          core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
          obj.ag(ex2);
        }
      }
    }

    void core.IFtpEvents.a(int direction, string message) {
      if (OnPITrail != null) {
        FtpPITrailEventArgs e = new FtpPITrailEventArgs();
        e._Direction = direction;
        e._Message = message;
        try {
          OnPITrail(this, e);
        } catch (System.Exception ex) { 
          core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
          obj.ag(ex2);
          if (OnError != null) {
            FtpErrorEventArgs e2 = new FtpErrorEventArgs();
            e2._ErrorCode = -1;
            e2._Description = ex2.Message;
            OnError(this, e2);
          }
        }
      }
    }

    void core.IFtpEvents.a(int direction) {
      if (OnStartTransfer != null) {
        FtpStartTransferEventArgs e = new FtpStartTransferEventArgs();
        e._Direction = direction;
        try {
          OnStartTransfer(this, e);
        } catch (System.Exception ex) { 
          core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
          obj.ag(ex2);
          if (OnError != null) {
            FtpErrorEventArgs e2 = new FtpErrorEventArgs();
            e2._ErrorCode = -1;
            e2._Description = ex2.Message;
            OnError(this, e2);
          }
        }
      }
    }

    /// <summary>
    /// The raw bytes are passed through as they are. Any text decoding is left to the event
    /// arguments.
    /// </summary>
    void core.IFtpEvents.a(int direction, long bytesTransferred, int percentDone, byte[] text) {
      if (OnTransfer != null) {
        FtpTransferEventArgs e = new FtpTransferEventArgs();
        e._Direction = direction;
        e._BytesTransferred = bytesTransferred;
        e._PercentDone = percentDone;
        e._TextB = text;
        try {
          OnTransfer(this, e);
        } catch (System.Exception ex) { 
          core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
          obj.ag(ex2);
          if (OnError != null) {
            FtpErrorEventArgs e2 = new FtpErrorEventArgs();
            e2._ErrorCode = -1;
            e2._Description = ex2.Message;
            OnError(this, e2);
          }
        }
      }
    }

    #endregion

    #region Properties

    /// <summary>
    ///   Collection of entries resulting in the last directory listing.
    /// </summary>
    /// <remarks>
    ///   DirList is a collection of entries that is reset every time the methods <c>
    /// ListDirectory</c> or <c>ListDirectoryLong</c> are called.
    /// <para>DirList is a zero-based collection. To access an element of DirList, specify its index (<c>DirList.Count</c> is the size of the collection).
    /// 
    /// </para>
    /// <para>A DirList element contains:
    /// <list type="unordered"><item><c>FileName</c>, which is the name of the possibly transient file stored on the server.
    /// 
    /// </item><item><c>IsDir</c>, which specifies whether the entry is for a directory or a file.
    /// 
    /// </item><item><c>DirEntry</c>, which is the complete directory entry string received from the server.
    /// 
    /// </item><item><c>FileSize</c>, which is indicates the file's size at the time of this event.
    /// 
    /// </item><item><c>FileTime</c>, which indicates when the data in the file was last updated.
    /// 
    /// </item></list>
    /// </para>
    /// </remarks>
    [Category("FTP")]
    [Description("Collection of entries resulting in the last directory listing.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public DirEntryList DirList {
      // Each read builds a new wrapper, so cache the result in a local variable rather than
      // reading DirList inside a loop.
      get { return new DirEntryList(obj.u(), true); }
    }
		
    /// <summary>
    ///   A set of properties related to firewall access.
    /// </summary>
    /// <remarks>
    ///   This set of properties controls the behavior of the component when connecting through a firewall. Firewalls can be of type <c>SOCKS</c> or <c>Tunnel</c>, as specified by the <c>FirewallType</c> property. This property takes effect only when <c>FirewallType</c> is set.
    /// <para>To connect through <c>SOCKS</c> servers, specify the <c>FirewallHost</c> and <c>FirewallPort</c> properties.  If a name and password is required by the firewall, also specify the <c>FirewallUser</c> and <c>FirewallPassword</c> properties.
    /// 
    /// </para>
    /// <para>To connect through a <c>Tunnel</c>, specify the addresses for <c>RemoteHost</c> and <c>RemotePort</c>,  then set the <c>Firewall.Host</c> and <c>Firewall.Port</c> properties to that of the tunnel server. If the tunnel requires credentials, specify them in the <c>Firewall.User</c> and <c>Firewall.Password</c> properties.  Once done, invoke the <c>Connect</c> method. The component will send out the appropriate commands to open a tunnel to the remote host, after which the FTP session proceeds normally.
    /// </para>
    /// </remarks>
    [Category("FTP")]
    [Description("A set of properties related to firewall access.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Firewall Firewall {
      // Returns null when the core holds no firewall settings, and in that case the designer does
      // not serialize this property.
      get {
        core.ipw80ae val = obj.cz();
        return (val == null) ? null : new Firewall(val);
      }
      set {
        try {
          // Assigning null clears the firewall settings in the core.
          obj.a(value == null ? null : value.Unwrap());
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeFirewall() {
      return !(this.Firewall == null);
    }
		
    /// <summary>
    ///   The user Account to login with.
    /// </summary>
    /// <remarks>
    ///   After a connection is established, the component responds to the remote server with the message specified by the <c>Account</c> property.  
    /// </remarks>
    [Category("FTP")]
    [Description("The user Account to login with.")]
    [Browsable(true)]
    [DefaultValue("")]
    public string Account {
      get { return obj.af(); }
      set {
        try {
          obj.e(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   Can be used to send additional commands directly to the server.
    /// </summary>
    /// <remarks>
    ///   This property can be used to send additional commands directly to the server.
    /// </remarks>
    [Category("FTP")]
    [Description("Can be used to send additional commands directly to the server.")]
    [DefaultValue("")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Command {
      // This property is write-only in practice. Assigning it sends the command, and reading it
      // always returns an empty string, so it never echoes back the last command.
      get { return ""; }
      set {
        try {
          obj.f(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   Shows whether the component is connected.
    /// </summary>
    /// <remarks>
    ///   This read-only property shows whether the component is connected to the server.
    /// To connect, set <c>RemoteHost</c> to a domain name or IP address and invoke <c>Connect</c>.
    /// <para>To disconnect, invoke the <c>Disconnect</c> method.
    /// 
    /// </para>
    /// </remarks>
    [Category("FTP")]
    [Description("Shows whether the component is connected.")]
    [DefaultValue(false)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Connected {
      // Setting true or false asks the core to connect or disconnect. Errors from that come back
      // as BribeNexFtpException.
      get { return obj.cu(); }
      set {
        try {
          obj.d(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   Returns true if the file specified by RemoteFile exists on the remote server.
    /// </summary>
    /// <remarks>
    ///   After RemoteFile is set, consult this property for the existence of the specified file on the remote server. Any possible errors are silently ignored. 
    /// </remarks>
    [Category("FTP")]
    [Description("Returns true if the file specified by RemoteFile exists on the remote server.")]
    [DefaultValue(false)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public bool FileExists {
      // Each read asks the core about RemoteFile as it is at that moment, so set RemoteFile first.
      get { return obj.ah(); }
    }
		
    /// <summary>
    ///   The size of the file pointed to by RemoteFile .
    /// </summary>
    /// <remarks>
    ///   After RemoteFile is set, consult this property for the file size. It is set to zero if the file does not exist or if any error has occurred. 
    /// </remarks>
    [Category("FTP")]
    [Description("The size of the file pointed to by RemoteFile .")]
    [DefaultValue(0L)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public long FileSize {
      // The method name is a C# keyword and is escaped with @.
      get { return obj.@as(); }
    }
		
    /// <summary>
    ///   The last modification time of the file pointed to by RemoteFile .
    /// </summary>
    /// <remarks>
    ///   After RemoteFile is set, consult this property for the last modification time of the file. It is set to January 1, 1970 if the file does not exist or if any error has occurred. 
    /// </remarks>
    [Category("FTP")]
    [Description("The last modification time of the file pointed to by RemoteFile .")]
    [DefaultValue("")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public string FileTime {
      get { return obj.al(); }
    }
		
    /// <summary>
    ///   The current status of the component.
    /// </summary>
    /// <remarks>
    ///   Consult this read-only property to find out the current state of the component: <c>True</c> indicates the component is idle <c>False</c> indicates the component is busy performing a request.
    /// </remarks>
    [Category("FTP")]
    [Description("The current status of the component.")]
    [DefaultValue(true)]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public bool Idle {
      get { return obj.g(); }
    }
		
    /// <summary>
    ///   The last reply from the server.
    /// </summary>
    /// <remarks>
    ///   After a connection is established, after each command, and at any other time when the server replies, this property is filled with the last response from the server.  
    /// </remarks>
    [Category("FTP")]
    [Description("The last reply from the server.")]
    [DefaultValue("")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public string LastReply {
      get { return obj.ch(); }
    }
		
    /// <summary>
    ///   The path to a local file for download/upload.  If the file exists, it is overwritten.
    /// </summary>
    /// <remarks>
    ///   Set this property to the fully qualified name of the file to transfer if calling <c>Upload</c> or <c>Download</c>. Upon a successful transfer, the file is left open, and the handle is available through the <c>Handle</c> property. If RemoteFile is not specified, the file name from the <c>LocalFile</c> path is used as the remote file.
    /// </remarks>
    [Category("FTP")]
    [Description("The path to a local file for download/upload.  If the file exists, it is overwritten.")]
    [DefaultValue("")]
    [Browsable(true)]
    public string LocalFile {
      get { return obj.bv(); }
      set {
        try {
          obj.ai(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
    /// </summary>
    /// <remarks>
    ///	LocalHost specifies the name of the local host or user-assigned IP interface through which connections are initiated or accepted.
    /// 	<para>
    ///	If this property is left as an empty string, the system will choose an appropriate interface.
    ///    </para>
    ///	<para>
    ///	The LocalHost should be set in TCP-based components before a call to <b>connect</b> or 
    ///	<b>accept</b>, as well as prior to sending or reading data when using connectionless protocols 
    ///	such as UDPPort or Sockets using protocol = 2.
    ///    </para>
    /// </remarks>
    [Category("FTP")]
    [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
    [DefaultValue("")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string LocalHost {
      get { return obj.z(); }
      set {
        try {
          obj.ap(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   Whether or not the component should overwrite files during transfer.
    /// </summary>
    /// <remarks>
    ///   Some servers are configured to overwrite existing files on upload, while on some clients the component must instruct the server to do so. 
    /// <para>Set this property to <c>True</c> if the component must explicitly instruct the server to overwrite files. 
    /// 
    /// </para>
    /// </remarks>
    [Category("FTP")]
    [Description("Whether or not the component should overwrite files during transfer.")]
    [DefaultValue(false)]
    [Browsable(true)]
    public bool Overwrite {
      get { return obj.ac(); }
      set {
        try {
          obj.c(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   Controls whether to direct the server into passive mode.  Recommended if behind a firewall.
    /// </summary>
    /// <remarks>
    ///   To operate in passive mode, the component must know server's IP to open the data connection. Passive mode is enabled by default. 
    /// </remarks>
    [Category("FTP")]
    [Description("Controls whether to direct the server into passive mode.  Recommended if behind a firewall.")]
    [DefaultValue(true)]
    [Browsable(true)]
    public bool Passive {
      get { return obj.w(); }
      set {
        try {
          obj.b(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   The password to login with.
    /// </summary>
    /// <remarks>
    ///   After the client connects, the server will ask for a password to authenticate.  This property holds the password to use for this.
    /// </remarks>
    [Category("FTP")]
    [Description("The password to login with.")]
    [DefaultValue("")]
    [Browsable(true)]
    public string Password {
      get { return obj.ao(); }
      set {
        try {
          obj.o(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   The name of the remote file for uploading, downloading, etc.
    /// </summary>
    /// <remarks>
    ///   This property holds the name of the remote file.
    /// </remarks>
    [Category("FTP")]
    [Description("The name of the remote file for uploading, downloading, etc.")]
    [DefaultValue("")]
    [Browsable(true)]
    public string RemoteFile {
      get { return obj.o(); }
      set {
        try {
          obj.j(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   The domain name or IP address of the FTP server.
    /// </summary>
    /// <remarks>
    ///   This property contains the domain name or IP address of the FTP server.  The name must be resolvable or an exception is thrown.
    /// </remarks>
    [Category("FTP")]
    [Description("The domain name or IP address of the FTP server.")]
    [DefaultValue("")]
    [Browsable(true)]
    public string RemoteHost {
      get { return obj.cy(); }
      set {
        try {
          obj.a0(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   The current path in the FTP server.
    /// </summary>
    /// <remarks>
    ///   This property shows the current path in the FTP server.
    ///		This property accepts both direct paths such as "/mydir/mysubdir/", moving up "..", or local "".
    /// </remarks>
    [Category("FTP")]
    [Description("The current path in the FTP server.")]
    [DefaultValue("")]
    [Browsable(true)]
    public string RemotePath {
      get { return obj.ap(); }
      set {
        try {
          obj.l(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   The port for the FTP service (default is 21).
    /// </summary>
    /// <remarks>
    ///   Set this property to the port for the service on the remote host.
    /// </remarks>
    [Category("FTP")]
    [Description("The port for the FTP service (default is 21).")]
    [DefaultValue(21)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int RemotePort {
      get { return obj.c2(); }
      set {
        try {
          obj.v(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   The byte index in RemoteFile and LocalFile from which to start the transmission.
    /// </summary>
    /// <remarks>
    ///   Set this property to a second byte range specification to indicate the starting byte index from the local and/or remote file to transmit to or from. The component will automatically terminate the transmission as soon as either the entire file is uploaded/downloaded or when both byte ranges specified are sent/received.
    /// </remarks>
    [Category("FTP")]
    [Description("The byte index in RemoteFile and LocalFile from which to start the transmission.")]
    [DefaultValue("0")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string StartByte {
      // StartByte is kept as a string, and its default is "0" rather than a number.
      get { return obj.t(); }
      set {
        try {
          obj.i(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
	
    /// <summary>
    ///   A timeout for the component.
    /// </summary>
    /// <remarks>
    ///   This property is used to set the amount of time the component will allow before considering an operation to have timed out. 
    /// <para>The default value for the <c>Timeout</c> property is 60 seconds.  When the component performs an operation, such as a <c>Connect</c>, or a <c>Send</c>, the component will fail and produce an error if the Timeout period passes without performing the action.  Note that when a TCP stream is sent, there is a small accumulation period for buffering before the data is physically sent.  For this reason, the first action taken after the Timeout period passes might not produce an error.  If this is the case, the second action taken will produce an error unless data has been successfully sent or received in the interim. 
    /// </para>
    /// <para>For some components a Timeout value too long can have negative consequences.  For example, if <c>Timeout</c> is set to 60 (seconds), and the operating system uses a 75 second timeout policy, the component will produce an error before the operating system can time out and potentially retry any needed connections. In some cases the operating system will not be able to cancel any pending connection attempts and a <b>Connect</b> failure will occur when a new connection is attempted.  This condition can be reset by waiting for the operating system connect timeout to expire before reattempting the connection.
    /// </para>
    /// </remarks>
    [Category("FTP")]
    [Description("A timeout for the component.")]
    [DefaultValue(60)]
    [Browsable(true)]
    public int Timeout {
      get { return obj.da(); }
      set {
        try {
          obj.aq(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   The transfer mode (ASCII or Binary).  If the value is 0 (default), the initial server mode will be used.
    /// </summary>
    /// <remarks>
    ///   This property specifies whether ASCII mode or binary mode transmissions will be employed.  If set to Binary, then the T commands will be treated in binary mode.
    /// </remarks>
    [Category("FTP")]
    [Description("The transfer mode (ASCII or Binary).  If the value is 0 (default), the initial server mode will be used.")]
    [DefaultValue(FtpTransferModes.tmDefault)]
    [Browsable(true)]
    public FtpTransferModes TransferMode {
      // The integer from the core is cast straight to the enum, so a value outside
      // FtpTransferModes passes through unchecked.
      get { return (FtpTransferModes) obj.ag(); }
      set {
        try {
          obj.e((int) value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    /// <summary>
    ///   The user id to login as.
    /// </summary>
    /// <remarks>
    ///   After connecting, the server will by default ask for a user id to authenticate for.  This property holds the user id to supply.
    /// </remarks>
    [Category("FTP")]
    [Description("The user id to login as.")]
    [DefaultValue("")]
    [Browsable(true)]
    public string User {
      get { return obj.q(); }
      set {
        try {
          obj.m(value);
        } catch (core.ipw80dh e) {
          throw new BribeNexFtpException(e);
        }
      }
    }
		
    #endregion

    #region Methods

    /// <summary>
    ///   Aborts the current transfer over the data port.
    /// </summary>
    /// <remarks>
    ///   Calling this method aborts the current data transfer occurring on the data channel.
    /// </remarks>
    public void Abort() {
      // The runtime licence is checked once per instance, on the first method call, and then the
      // flag skips later checks. If the check throws, the flag stays false and the next call
      // checks again. Every public method repeats this same guard, so a new method must copy it to
      // be covered.
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.an();
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Appends the local file to the server file.
    /// </summary>
    /// <remarks>
    ///   Calling this method appends the local file specified by <c>LocalFile</c> to the server file specified by <c>RemoteFile</c>.
    /// </remarks>
    public void Append() {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.aj();
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Set or retrieve a configuration setting.
    /// </summary>
    /// <remarks>
    ///   Calling this method allows the user to override internal defaults, and control various other settings within the class.
    /// 
    /// <para> You can use this method to set or retrieve internal properties. This functionality is provided as a way to balance efficiency with ease of use. If the value of a property is rarely used in the course of a typical application, it can be managed through Config instead of requiring the use of an additional 8 bytes of memory for that uncommonly-used property. 
    /// </para>
    /// <para>To set the value of a currently unsupported configuration propery, pass in the property's name and value in a name-value pair as follows:
    /// 
    /// </para>
    /// <para>
    /// CtlName.Config("ConfigurationOptionName=ConfigurationOptionValue") 
    /// </para>
    /// <para>Where CtlName is the actual name of the control, ConfigurationOptionName is the name of the configuration property, and ConfigurationOptionValue is the value the configration property is being set to.
    /// 
    /// </para>
    /// <para>For example:
    /// 
    /// </para>
    /// <para>ipcast1.Config("UseDNSPort") 
    /// </para>
    /// <para>To retrieve a currently unsupported configuration option, the Value portion of the name-value pair should be omitted. E.g:
    /// 
    /// </para>
    /// <para>To enable the UseDNSPort configuration option:
    /// 
    /// </para>
    /// <para>ipcast1.Config("UseDNSPort")
    /// 
    /// </para>
    /// <para>returns True or False
    /// </para>
    /// </remarks>
    public string Config(string configurationString) {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        // Pass "name=value" to set an option, or just the name to read it. The result is the
        // core's reply string.
        return obj.a2(configurationString);
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Deletes a file on the server.
    /// </summary>
    /// <remarks>
    ///   Calling this method deletes the file <c>FileName</c> on the server, if the server will allow it.
    /// </remarks>
    public void DeleteFile(string fileName) {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.k(fileName);
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    /// Processes events from the internal message queue.
    /// </summary>
    /// <remarks>
    ///	
    /// <para><b>DoEvents</b> handles events from all the components implemented by the  classes, but 
    ///	has no effect when invoked from a Java or .NET runtime.
    ///	</para>
    ///	
    /// <para><b>DoEvents</b> (or ProcessEvents) can safely be called from anywhere within your code.
    ///	It is also called implicitly when WithEvents components are instantiated, or when  (Dim As New ...) statements are used.  
    ///    </para>
    ///	
    /// <para><b>Note:</b> VBScript and PerlScript do not support implicit events.	
    ///	</para>
    /// </remarks>
    public void DoEvents() {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.c9();
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Downloads the file specified by RemoteFile from the server.
    /// </summary>
    /// <remarks>
    ///   Calling this method downloads the file specified by <c>RemoteFile</c> from the server.  To save to a location on disk set the <c>LocalFile</c> property before calling this method. 
    /// </remarks>
    public void Download() {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.ad();
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Performs a hard interruption of the server process.
    /// </summary>
    /// <remarks>
    ///   Calling this method causes the server to terminate the current operation and close the control channel.
    /// </remarks>
    public void Interrupt() {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.a0();
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   This method is used to fire OnDirList events for the contents of the current directory.
    /// </summary>
    /// <remarks>
    ///   This method is used to fire OnDirList events for the contents of the current directory.
    /// </remarks>
    public void ListDirectory() {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.r();
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   This method is used to fire OnDirList events for the contents of the current directory.
    /// </summary>
    /// <remarks>
    ///   This method is used to fire OnDirList events for the contents of the current directory.
    /// </remarks>
    public void ListDirectoryLong() {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.aa();
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Logs off the FTP server.
    /// </summary>
    /// <remarks>
    ///   This sends a command to disconnect from the FTP server per RFC959.
    /// </remarks>
    public void Logoff() {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.h();
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Logs on the FTP server.
    /// </summary>
    /// <remarks>
    ///   This causes an automatic log on to the FTP server with the <c>User</c> id an <c>Password</c> given.
    /// </remarks>
    public void Logon() {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.ab();
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Creates a directory on the server.
    /// </summary>
    /// <remarks>
    ///   This method sends the command to create a directory <c>NewDir</c> from the current remote directory.  
    /// </remarks>
    public void MakeDirectory(string newDir) {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.n(newDir);
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Removes a directory on the server.
    /// </summary>
    /// <remarks>
    ///   This method removes a directory on the server.  This command may fail if the given directory is not empty and the server does not support recursion.    
    /// </remarks>
    public void RemoveDirectory(string dirName) {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.g(dirName);
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Renames a file on the server.
    /// </summary>
    /// <remarks>
    ///   This method renames the file <c>RemoteFile</c> to <c>NewName</c>.
    /// </remarks>
    public void RenameFile(string newName) {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.h(newName);
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Set an incoming file stream.
    /// </summary>
    /// <remarks>
    ///   Calling this method allows the user to specify the file to save to as a stream.  Calling this method bypasses the <c>LocalFile</c> property normally used to specify the file to download.
    /// </remarks>
    public void SetDownloadStream(System.IO.Stream downloadStream) {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        // The .NET stream is wrapped for the core. Setting this stream takes precedence over
        // LocalFile for the next download.
        obj.b(core.j2cs.ipw80w.a(downloadStream));
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Set an outgoing file stream.
    /// </summary>
    /// <remarks>
    ///   Calling this method allows the user to specify the file to send as a stream.  Calling this method bypasses the <c>LocalFile</c> property normally used to specify the file to upload.
    /// </remarks>
    public void SetUploadStream(System.IO.Stream uploadStream) {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        // Setting this stream takes precedence over LocalFile for the next upload or append.
        obj.a(core.j2cs.ipw80w.a(uploadStream));
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Stores a file on the server.
    /// </summary>
    /// <remarks>
    ///   Calling this method uploads the file specified by <c>LocalFile</c> to the server in the current directory.  The file is stored under a unique name which is returned in the <c>RemoteFile</c> property indicating 200 reply from the remote host.
    /// </remarks>
    public void StoreUnique() {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.ar();
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    /// <summary>
    ///   Uploads the file specified by LocalFile to the server.
    /// </summary>
    /// <remarks>
    ///   Calling this method uploads the file specified by <c>LocalFile</c> to the server.
    /// </remarks>
    public void Upload() {
      if (!rtk_pass) {core.ipw80d9.a(17, typeof(Ftp), rtk); rtk_pass = true;}
      try {
        obj.v();
      } catch (core.ipw80dh e) {
        throw new BribeNexFtpException(e);
      }
    }
		
    #endregion


  }


}
