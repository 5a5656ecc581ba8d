using System;
using System.ComponentModel;
using System.Runtime.InteropServices;       
using nsoftware.core;
using nsoftware.core.mibeno;
using System.Drawing.Design;

namespace nsoftware.BribeNex {
  /// <summary>
/// The Xmpp component provides a fast easy way to add instant messaging and presence features to your application.
/// </summary>
/// <remarks>
/// The Xmpp component can be used to exchange messages and presence notifications with other users on the XMPP (Extensible Messaging and Presence Protocol) network. It implements the <A href="http://www.ietf.org/rfc/rfc3920.txt">RFC 3920 protocol</A> over the standard XMPP port 5222.
/// <br/><br/>
/// Below is a quick reference to some of the more important component properties, methods, and events.
/// <br/><br/>
/// <list type="bullet">
///  <item>
/// 
/// Use the <a href="Xmpp.html#method_Connect">Connect</A> method to connect and <a href="Xmpp.html#method_Disconnect">Disconnect</A> to disconnect from the XMPP server.
///  </item>
///  <item>
/// 
/// Sending and receiving messages is typically done via the <a href="Xmpp.html#method_SendMessage">SendMessage</A> method and <a href="Xmpp.html#event_OnMessageIn">OnMessageIn</A> event, respectively.
///  </item>
///  <item>
/// 
/// A user's buddy list is managed with the <a href="Xmpp.html#method_Add">Add</A>, <a href="Xmpp.html#method_Cancel">Cancel</A>, and <a href="Xmpp.html#method_Remove">Remove</A> methods.
///  </item>
///  <item>
/// 
/// XMPP messages and network traffic can be examined by processing the <a href="Xmpp.html#event_OnPITrail">OnPITrail</A> event.
///  </item>
/// </list>
/// </remarks>
  [DefaultEvent("OnSync")]
  [LicenseProvider(typeof(XmppExtraValues))]
  public class Xmpp : System.Web.UI.Control, mibeno.MibeNoControl
  {
    [DefaultValue("")]
    [Description("Runtime license key (derived automatically from the development license).")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("XMPP")]
    public string RuntimeLicense {
      // Returns the cached key when one is set. Otherwise it asks the license routine for a key
      // once and caches the result. A failure there is ignored and yields an empty string, never
      // null.
      get {
        if (rtk != null && rtk.Length > 0) return rtk;
        try {
          int re = 0;
          rtk = mibeno.drm.MibeNokey(70, typeof(Xmpp), ref re);
        } catch (Exception) { }
        return rtk == null ? "" : rtk;
      }
      // Empty or null values leave the cached key unchanged. The single value "-" clears it, so
      // the next get derives it again.
      set {
        // "-" is also non-empty, so this line stores it first and the next line then replaces it
        // with null.
        if (value != null && value.Length > 0) this.rtk = value;
        if (value == "-") this.rtk = null;
      }
    }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("Gets or sets an object that can be used to synchronize access to this component.")]
    public object SyncRoot {
      get { return obj.SyncRoot; }
      set { obj.SyncRoot = value; }
    }
    internal mibeno.Xmpp obj;
    private string rtk;
    System.ComponentModel.License lob;

    /// <summary>
    /// Kept as a separate method so that any failure to reach System.Web.HttpContext surfaces
    /// inside GetHttpContext's try block.
    /// </summary>
    private static object GetHttpContextBase() {
      return System.Web.HttpContext.Current;
    }

    /// <summary>
    /// Returns null instead of throwing when HttpContext cannot be read, for example when
    /// System.Web is not usable in the current host. Callers then treat the situation as having no
    /// web request.
    /// </summary>
    private static object GetHttpContext() {
      try {
        return GetHttpContextBase();
      } catch {
        return null;
      }
    }

    /// <summary>
    /// Creates a new Xmpp instance.
    /// </summary>
    public Xmpp() : this(null)
    {
    }

		private bool rtk_pass = false;
    /// <summary>
    /// The constructor sets every wrapped property to the same values that the DefaultValue
    /// attributes below declare, so the designer does not serialise them as changed. A library
    /// exception during this setup is swallowed, and obj may then be left partly configured.
    /// </summary>
    public Xmpp(System.ComponentModel.IContainer container)
    {
      // Registering with the container makes the container dispose this control along with itself.
      if (container != null) container.Add(this);
      try {
        obj = new mibeno.Xmpp(this, this);

        // These assignments must stay in step with the DefaultValue attributes on the matching
        // properties. For example, IMPort is 5222 both here and on the property.
        obj.AuthDomain = "";
        obj.AuthMethods = "*";
        obj.IMPort = 5222;
        obj.IMServer = "";
        obj.MessageOtherData = "";
        obj.Password = "";
        obj.Resource = "IP*Works! XMPP Agent";
        obj.ServerDomain = "";
        obj.Timeout = 60;
        obj.User = "";
        obj.UserDomain = "";

      } catch (mibeno.MibeNoException) {
      }

      // Inside a live web request at run time, validation runs under a temporary web license
      // context. The lock and LockContext keep other threads from changing the process-wide
      // CurrentContext while it is swapped. Any failure is swallowed, and lob stays null on this
      // path.
      if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime) {
        // CurrentContext is static and shared by every instance, so the swap has to be serialised
        // across threads.
        lock (typeof(System.ComponentModel.LicenseManager)) {
          var ctx = System.ComponentModel.LicenseManager.CurrentContext;
          try {
            System.ComponentModel.LicenseManager.CurrentContext = new mibeno.WebLicenseContext();
            System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
            System.ComponentModel.LicenseManager.Validate(typeof(Xmpp), this);
          } catch (System.Exception) {
          } finally {
            // The unlock and restore happen in finally so the shared context is always put back,
            // even when Validate throws.
            System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
            System.ComponentModel.LicenseManager.CurrentContext = ctx;
          }
        }
      } else {
        // Outside a web request, such as at design time or in a non-web host, Validate may throw.
        // Its License is then kept in lob so that Dispose can release it.
        lob = System.ComponentModel.LicenseManager.Validate(typeof(Xmpp), this);
      }
    }

    /// <summary>
    /// Releases the license obtained at construction, if any, and then the wrapped library object.
    /// lob is cleared so that a second call does not dispose it again.
    /// </summary>
    private void MyDispose() {
      if (lob != null) {
        lob.Dispose();
        lob = null;
      }
      obj.Dispose();
    }

    public override void Dispose()
    {
      // base.Dispose runs in finally so the control is still torn down by ASP.NET even if
      // releasing the wrapped object throws.
      try {
        MyDispose();
      } finally {
      base.Dispose();
      }
    }

    static private readonly object licenseManagerLock = new object();
    /// <summary>
    /// The placeholders are {0} for the control's type string, {1} for its ID and {2} for the
    /// product notice, as filled in by Render.
    /// </summary>
    static private string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";



    /// <summary>
    /// Markup is written only when there is no current HttpContext, which is the design-surface
    /// preview. During a real request the control renders nothing to the page.
    /// </summary>
    protected override void Render(System.Web.UI.HtmlTextWriter output) {
      if (System.Web.HttpContext.Current == null) {
        output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
      }
    }

    #region Properties
    /// <summary>
    ///  Information about the component. Click to visit the product web page.
    /// </summary>
    [Description("Information about the component. Click to visit the product web page.")]
    [ParenthesizePropertyName(true)]
    [Editor(typeof(nsoftware.BribeNex.AboutXmppTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DefaultValue("IP*Works! V8 - www.nsoftware.com")]
    public string About {
      // Read-only in effect: the setter discards any value, so the designer can show the entry
      // without storing it.
      get { return "IP*Works! V8 - www.nsoftware.com"; }
      set { }
    }
    #endregion

    // calldelegate functions
    void mibeno.MibeNoControl.cf_OnBuddyUpdate(int buddyIdx)
    {
      if (OnBuddyUpdate == null) return;
      XmppBuddyUpdateEventArgs e1 = new XmppBuddyUpdateEventArgs();
      e1._BuddyIdx = buddyIdx;
      try
      {
        OnBuddyUpdate(this, e1);
      } catch(Exception ee)
      {
        // An exception thrown by the application's handler never propagates back into the
        // messaging layer. It is wrapped with code -1, stored as LastError and reported through
        // OnError, so event dispatch keeps going.
        mibeno.MibeNoException ex = new mibeno.MibeNoException(ee, -1, "External application error: " + ee.Message);
        obj.LastError = ex;
        if (OnError != null)
        {
          XmppErrorEventArgs e2 = new XmppErrorEventArgs();
          e2._ErrorCode = -1;
          e2._Description = ex.Message;
          OnError(this, e2);
        }
      }
    }
    void mibeno.MibeNoControl.cf_OnConnected(int statusCode, string description)
    {
      if (OnConnected == null) return;
      XmppConnectedEventArgs e1 = new XmppConnectedEventArgs();
      e1._StatusCode = statusCode;
      e1._Description = description;
      try
      {
        OnConnected(this, e1);
      } catch(Exception ee)
      {
        mibeno.MibeNoException ex = new mibeno.MibeNoException(ee, -1, "External application error: " + ee.Message);
        obj.LastError = ex;
        if (OnError != null)
        {
          XmppErrorEventArgs e2 = new XmppErrorEventArgs();
          e2._ErrorCode = -1;
          e2._Description = ex.Message;
          OnError(this, e2);
        }
      }
    }
    void mibeno.MibeNoControl.cf_OnConnectionStatus(string connectionEvent, int statusCode, string description)
    {
      if (OnConnectionStatus == null) return;
      XmppConnectionStatusEventArgs e1 = new XmppConnectionStatusEventArgs();
      e1._ConnectionEvent = connectionEvent;
      e1._StatusCode = statusCode;
      e1._Description = description;
      try
      {
        OnConnectionStatus(this, e1);
      } catch(Exception ee)
      {
        mibeno.MibeNoException ex = new mibeno.MibeNoException(ee, -1, "External application error: " + ee.Message);
        obj.LastError = ex;
        if (OnError != null)
        {
          XmppErrorEventArgs e2 = new XmppErrorEventArgs();
          e2._ErrorCode = -1;
          e2._Description = ex.Message;
          OnError(this, e2);
        }
      }
    }
    void mibeno.MibeNoControl.cf_OnDisconnected(int statusCode, string description)
    {
      if (OnDisconnected == null) return;
      XmppDisconnectedEventArgs e1 = new XmppDisconnectedEventArgs();
      e1._StatusCode = statusCode;
      e1._Description = description;
      try
      {
        OnDisconnected(this, e1);
      } catch(Exception ee)
      {
        mibeno.MibeNoException ex = new mibeno.MibeNoException(ee, -1, "External application error: " + ee.Message);
        obj.LastError = ex;
        if (OnError != null)
        {
          XmppErrorEventArgs e2 = new XmppErrorEventArgs();
          e2._ErrorCode = -1;
          e2._Description = ex.Message;
          OnError(this, e2);
        }
      }
    }
    /// <summary>
    /// Relays an error to OnError. Unlike the other relays, a failure inside the handler is only
    /// stored as LastError.
    /// </summary>
    void mibeno.MibeNoControl.cf_OnError(int errorCode, string description)
    {
      if (OnError == null) return;
      XmppErrorEventArgs e1 = new XmppErrorEventArgs();
      e1._ErrorCode = errorCode;
      e1._Description = description;
      try
      {
        OnError(this, e1);
      } catch(Exception ee)
      {
        mibeno.MibeNoException ex = new mibeno.MibeNoException(ee, -1, "External application error: " + ee.Message);
        // A handler exception raised inside OnError is recorded only in LastError and is not
        // raised again through OnError, which would call the same failing handler a second time.
        obj.LastError = ex;
      }

    }
    void mibeno.MibeNoControl.cf_OnIQ(string iq, string id, string type)
    {
      if (OnIQ == null) return;
      XmppIQEventArgs e1 = new XmppIQEventArgs();
      e1._Iq = iq;
      e1._Id = id;
      e1._Type = type;
      try
      {
        OnIQ(this, e1);
      } catch(Exception ee)
      {
        mibeno.MibeNoException ex = new mibeno.MibeNoException(ee, -1, "External application error: " + ee.Message);
        obj.LastError = ex;
        if (OnError != null)
        {
          XmppErrorEventArgs e2 = new XmppErrorEventArgs();
          e2._ErrorCode = -1;
          e2._Description = ex.Message;
          OnError(this, e2);
        }
      }
    }
    void mibeno.MibeNoControl.cf_OnMessageIn(string messageId, string from, string domain, string resource, int messageType, string subject, string messageThread, string messageText, string messageHTML, string other)
    {
      if (OnMessageIn == null) return;
      XmppMessageInEventArgs e1 = new XmppMessageInEventArgs();
      e1._MessageId = messageId;
      e1._From = from;
      e1._Domain = domain;
      e1._Resource = resource;
      e1._MessageType = messageType;
      e1._Subject = subject;
      e1._MessageThread = messageThread;
      e1._MessageText = messageText;
      e1._MessageHTML = messageHTML;
      e1._Other = other;
      try
      {
        OnMessageIn(this, e1);
      } catch(Exception ee)
      {
        mibeno.MibeNoException ex = new mibeno.MibeNoException(ee, -1, "External application error: " + ee.Message);
        obj.LastError = ex;
        if (OnError != null)
        {
          XmppErrorEventArgs e2 = new XmppErrorEventArgs();
          e2._ErrorCode = -1;
          e2._Description = ex.Message;
          OnError(this, e2);
        }
      }
    }
    void mibeno.MibeNoControl.cf_OnPITrail(int direction, string pi)
    {
      if (OnPITrail == null) return;
      XmppPITrailEventArgs e1 = new XmppPITrailEventArgs();
      e1._Direction = direction;
      e1._Pi = pi;
      try
      {
        OnPITrail(this, e1);
      } catch(Exception ee)
      {
        mibeno.MibeNoException ex = new mibeno.MibeNoException(ee, -1, "External application error: " + ee.Message);
        obj.LastError = ex;
        if (OnError != null)
        {
          XmppErrorEventArgs e2 = new XmppErrorEventArgs();
          e2._ErrorCode = -1;
          e2._Description = ex.Message;
          OnError(this, e2);
        }
      }
    }
    void mibeno.MibeNoControl.cf_OnPresence(string user, string domain, string resource, int availability, string status)
    {
      if (OnPresence == null) return;
      XmppPresenceEventArgs e1 = new XmppPresenceEventArgs();
      e1._User = user;
      e1._Domain = domain;
      e1._Resource = resource;
      e1._Availability = availability;
      e1._Status = status;
      try
      {
        OnPresence(this, e1);
      } catch(Exception ee)
      {
        mibeno.MibeNoException ex = new mibeno.MibeNoException(ee, -1, "External application error: " + ee.Message);
        obj.LastError = ex;
        if (OnError != null)
        {
          XmppErrorEventArgs e2 = new XmppErrorEventArgs();
          e2._ErrorCode = -1;
          e2._Description = ex.Message;
          OnError(this, e2);
        }
      }
    }
    /// <summary>
    /// Relays an incoming subscription request to OnSubscriptionRequest and returns the handler's
    /// Accept decision through accept[0]. With no handler attached, the method returns at once and
    /// accept[0] is left as the caller set it.
    /// </summary>
    void mibeno.MibeNoControl.cf_OnSubscriptionRequest(string from, string domain, bool[] accept)
    {
      if (OnSubscriptionRequest == null) return;
      XmppSubscriptionRequestEventArgs e1 = new XmppSubscriptionRequestEventArgs();
      e1._From = from;
      e1._Domain = domain;
      // Only the first element of the array is read, and it is written back at the end. The array
      // is the channel that carries the handler's decision out to the caller.
      e1._Accept = accept[0];
      try
      {
        OnSubscriptionRequest(this, e1);
      } catch(Exception ee)
      {
        mibeno.MibeNoException ex = new mibeno.MibeNoException(ee, -1, "External application error: " + ee.Message);
        obj.LastError = ex;
        if (OnError != null)
        {
          XmppErrorEventArgs e2 = new XmppErrorEventArgs();
          e2._ErrorCode = -1;
          e2._Description = ex.Message;
          OnError(this, e2);
        }
      }
      // The handler's answer is copied back into the one-element array after the try block, so the
      // caller sees it even when the handler threw; a handler that fails before setting Accept
      // leaves the value that came in.
      accept[0] = e1._Accept;
    }
    void mibeno.MibeNoControl.cf_OnSync()
    {
      if (OnSync == null) return;
      XmppSyncEventArgs e1 = new XmppSyncEventArgs();
      try
      {
        OnSync(this, e1);
      } catch(Exception ee)
      {
        mibeno.MibeNoException ex = new mibeno.MibeNoException(ee, -1, "External application error: " + ee.Message);
        obj.LastError = ex;
        if (OnError != null)
        {
          XmppErrorEventArgs e2 = new XmppErrorEventArgs();
          e2._ErrorCode = -1;
          e2._Description = ex.Message;
          OnError(this, e2);
        } 
      }
    }

    #region Events

    public delegate void OnBuddyUpdateHandler(object sender, XmppBuddyUpdateEventArgs e);
    /// <summary>
    ///  This event is fired whenever a roster entry is updated.
    /// </summary>
    [Description("This event is fired whenever a roster entry is updated.")]
    public event OnBuddyUpdateHandler OnBuddyUpdate;


    public delegate void OnConnectedHandler(object sender, XmppConnectedEventArgs e);
    /// <summary>
    ///  This event is fired when a connection to the IM Server is completed.
    /// </summary>
    [Description("This event is fired when a connection to the IM Server is completed.")]
    public event OnConnectedHandler OnConnected;


    public delegate void OnConnectionStatusHandler(object sender, XmppConnectionStatusEventArgs e);
    /// <summary>
    ///  Fired to indicate changes in connection state.
    /// </summary>
    [Description("Fired to indicate changes in connection state.")]
    public event OnConnectionStatusHandler OnConnectionStatus;


    public delegate void OnDisconnectedHandler(object sender, XmppDisconnectedEventArgs e);
    /// <summary>
    ///  This event is fired when the chat service connection is lost.
    /// </summary>
    [Description("This event is fired when the chat service connection is lost.")]
    public event OnDisconnectedHandler OnDisconnected;


    public delegate void OnErrorHandler(object sender, XmppErrorEventArgs e);
    /// <summary>
    ///  This event is fired when the server sends a protocol error message.
    /// </summary>
    [Description("This event is fired when the server sends a protocol error message.")]
    public event OnErrorHandler OnError;


    public delegate void OnIQHandler(object sender, XmppIQEventArgs e);
    /// <summary>
    ///  This event is fired for IQ messages not normally supported by the component.
    /// </summary>
    [Description("This event is fired for IQ messages not normally supported by the component.")]
    public event OnIQHandler OnIQ;


    public delegate void OnMessageInHandler(object sender, XmppMessageInEventArgs e);
    /// <summary>
    ///  This event is fired upon receipt of a message.
    /// </summary>
    [Description("This event is fired upon receipt of a message.")]
    public event OnMessageInHandler OnMessageIn;


    public delegate void OnPITrailHandler(object sender, XmppPITrailEventArgs e);
    /// <summary>
    ///  This event is fired for all protocol messages.
    /// </summary>
    [Description("This event is fired for all protocol messages.")]
    public event OnPITrailHandler OnPITrail;


    public delegate void OnPresenceHandler(object sender, XmppPresenceEventArgs e);
    /// <summary>
    ///  This event is fired when the presence of a subscribed entity changes.
    /// </summary>
    [Description("This event is fired when the presence of a subscribed entity changes.")]
    public event OnPresenceHandler OnPresence;


    public delegate void OnSubscriptionRequestHandler(object sender, XmppSubscriptionRequestEventArgs e);
    /// <summary>
    ///  This event fires when a subscription request is received.
    /// </summary>
    [Description("This event fires when a subscription request is received.")]
    public event OnSubscriptionRequestHandler OnSubscriptionRequest;


    public delegate void OnSyncHandler(object sender, XmppSyncEventArgs e);
    /// <summary>
    ///  This event fires upon a complete information synchronization with the server.
    /// </summary>
    [Description("This event fires upon a complete information synchronization with the server.")]
    public event OnSyncHandler OnSync;


    #endregion
    #region Methods
    /// <summary>
    /// Adds a roster item.
    /// </summary>
    /// <remarks>
    /// This method can be called to add a contact to the roster.
    /// </remarks>
    public void Add(string jabberId, string name, string groups)
    {
			// Every public method runs this license check once per instance, before its first call
			// into the library. After that, rtk_pass skips it.
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      // Library exceptions are rethrown as BribeNexXmppException, so callers only need to catch
      // that one type. Any other exception passes through unchanged.
      try {
        obj.Add(jabberId, name, groups);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Cancel subscription from another entity.
    /// </summary>
    /// <remarks>
    /// This method can be called to stop receiving presence information from the specified JID.
    /// </remarks>
    public void Cancel(string jabberId)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.Cancel(jabberId);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Changes the account's password.
    /// </summary>
    /// <remarks>
    /// This method changes the user's password.
    /// </remarks>
    public void ChangePassword(string password)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.ChangePassword(password);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Change user's availability and status while connected.
    /// </summary>
    /// <remarks>
    /// This method changes the availability and status of the component while it is connected to the server.
    /// </remarks>
    public void ChangePresence(int presenceCode, string status)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.ChangePresence(presenceCode, status);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// This method sets or retrieves a configuration setting.
    /// </summary>
    /// <remarks>
    /// Config is used to set and retrieve the value of a configuration setting.
    /// Configuration settings are similar to properties, but are not documented in the Properties section due to their specialized nature.
    /// </remarks>
    public string Config(string configurationString)
    {
      if (!rtk_pass) {
        mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
        rtk_pass = true;
      }
      try {
        return obj.Config(configurationString);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Create a session with an XMPP server, with authentication and resource binding.
    /// </summary>
    /// <remarks>
    /// This method connects, authenticates, and opens a session with the specified XMPP server.
    /// </remarks>
    public void Connect(string user, string password)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.Connect(user, password);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Ends the session and closes TCP connection.
    /// </summary>
    /// <remarks>
    /// This method will close the session opened by the <a href="Xmpp.html#method_Connect">Connect</a> method.
    /// </remarks>
    public void Disconnect()
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.Disconnect();
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// This method processes events.
    /// </summary>
    /// <remarks>
    /// When called, this method will process all available internal events, and then return to the caller.
    /// </remarks>
    public void DoEvents()
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.dodoEvents();
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Interrupt the current method.
    /// </summary>
    public void Interrupt()
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.Interrupt();
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Get a domain-indentified resource's availability.
    /// </summary>
    /// <remarks>
    /// This method probes another Jabber entity to retrieve its presence information. When complete, the OnPresence event will fire, reporting the
    /// presence information for the queried entity.
    /// </remarks>
    public void ProbePresence(string jabberId)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.ProbePresence(jabberId);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Query an XMPP server for information about an account.
    /// </summary>
    /// <remarks>
    /// This method queries the required information for a new account or for updating information for an existing account.
    /// The fields returned by the server are available through the <a href="xmpp.html#prop_UserInfo">UserInfo</a> property.
    /// </remarks>
    public void QueryRegister(string XMPPServer)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.QueryRegister(XMPPServer);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Create an account with an XMPP server.
    /// </summary>
    /// <remarks>
    /// This method tries to create a new user account on the specified jabber server.
    /// </remarks>
    public void Register(string XMPPServer)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.Register(XMPPServer);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Removes a roster item.
    /// </summary>
    /// <remarks>
    /// This method can be used to remove a buddy from the roster.
    /// </remarks>
    public void Remove(string jabberId, string name, string group)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.Remove(jabberId, name, group);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Get current roster.
    /// </summary>
    /// <remarks>
    /// This method retrieves the roster for the session.
    /// </remarks>
    public void RetrieveRoster()
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.RetrieveRoster();
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Send a COMMAND-type (Ad-Hoc) message.
    /// </summary>
    /// <remarks>
    /// Method to send a command to a connected XMPP service.
    /// </remarks>
    public void SendCommand(string command)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.SendCommand(command);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Send a text message.
    /// </summary>
    /// <remarks>
    /// Method to send a message to either a groupchat or a user.
    /// </remarks>
    public string SendMessage(string jabberId)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        return obj.SendMessage(jabberId);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Sets a field's value in the User Info collection.
    /// </summary>
    /// <remarks>
    /// This method sets a value for a registration field. Each field configured using this method is available via the <a href="xmpp.html#prop_UserInfo">UserInfo</a> collection.
    /// </remarks>
    public void SetUserInfoField(string field, string value)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.SetUserInfoField(field, value);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Request visibility to the presence of another entity.
    /// </summary>
    /// <remarks>
    /// This method sends a subscription request to the specified JID.
    /// </remarks>
    public void SubscribeTo(string jabberId)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.SubscribeTo(jabberId);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Cancels an account with an XMPP server.
    /// </summary>
    /// <remarks>
    /// This method tries to unregister or cancel the user's account on the connected XMPP server.
    /// </remarks>
    public void Unregister()
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.Unregister();
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    /// <summary>
    /// Unsubscribe from another entity's presence.
    /// </summary>
    /// <remarks>
    /// This method clears visibility to the presence of another entity.
    /// </remarks>
    public void UnsubscribeTo(string jabberId)
    {
			if (!rtk_pass) {
				mibeno.drm.MibeNokey(70, typeof(Xmpp), rtk);
				rtk_pass = true;
			}
      try {
        obj.UnsubscribeTo(jabberId);
      } catch (mibeno.MibeNoException e) {
        throw new BribeNexXmppException(e);
      }
    }

    #endregion
    #region Collections
    /// <summary>
    ///  Collection of buddies in the buddy list.
    /// </summary>
    [Browsable(true)][DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category("XMPP")]
    [Description("Collection of buddies in the buddy list.")]
    public XMPPBuddyList Buddies {
      // A new wrapper is created on every read, so cache the result instead of reading Buddies
      // repeatedly in a loop. The true flag is passed to the list as given.
      get { return new XMPPBuddyList(obj.Buddies, true); }
    }

    //firewall
    /// <summary>
    ///  A set of properties related to firewall access.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("XMPP")]
    [Description("A set of properties related to firewall access.")]
    public Firewall Firewall {
      get {
        // Returns null when the library has no firewall settings. Otherwise it wraps the current
        // library object in a new Firewall on each read.
        mibeno.Firewall mgObj = obj.Firewall;
        return mgObj == null ? null : new Firewall(mgObj);
      }
      set {
        try {
          // Assigning null clears the library's firewall settings. Otherwise the unwrapped library
          // object is stored.
          obj.Firewall = value == null ? null : value.Unwrap();
        } catch (mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    /// The designer calls this by naming convention to decide whether Firewall is written out. It
    /// is written whenever the getter returns an object.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeFirewall() {
      return (Firewall != null);
    }

    /// <summary>
    ///  Collection of named registration fields.
    /// </summary>
    [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("XMPP")]
    [Description("Collection of named registration fields.")]
    public XMPPUserInfoMap UserInfo {
      // A new map wrapper is built on each read over the library's UserInfo data.
      get { return new XMPPUserInfoMap(obj.UserInfo); }
    }
    #endregion
    #region Properties
    /// <summary>
    ///  The domain under which the user will be authenticated.
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [DefaultValue("")]
    [Description("The domain under which the user will be authenticated.")]
    public string AuthDomain {
      get {
        return obj.AuthDomain;
      }
      set {
        try {
          obj.AuthDomain = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  Controls how the component authenticates itself with the XMPP server.
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [DefaultValue("*")]
    [Description("Controls how the component authenticates itself with the XMPP server.")]
    public string AuthMethods {
      get {
        return obj.AuthMethods;
      }
      set {
        try {
          obj.AuthMethods = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  This indicates the component's login status.
    /// </summary>
    [Browsable(false)]
    [Category("XMPP")]
    [DefaultValue(false)]
    [Description("This indicates the component's login status.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Connected {
      // Backed by the library's own login state. The setter is forwarded too, so assigning a value
      // asks the library to change the connection state.
      get {
        return obj.Connected;
      }
      set {
        try {
          obj.Connected = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  The server port for XMPP (default 5222).
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [DefaultValue(5222)]
    [Description("The server port for XMPP (default 5222).")]
    public int IMPort {
      get {
        return obj.IMPort;
      }
      set {
        try {
          obj.IMPort = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  This is the instant messaging server.
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [Description("This is the instant messaging server.")]
    [DefaultValue("")]
    public string IMServer {
      get {
        return obj.IMServer;
      }
      set {
        try {
          obj.IMServer = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [DefaultValue("")]
    [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string LocalHost {
      get {
        return obj.LocalHost;
      }
      set {
        try {
          obj.LocalHost = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  This is the HTML version of the current message.
    /// </summary>
    [Browsable(false)]
    [Category("XMPP")]
    [DefaultValue("")]
    [Description("This is the HTML version of the current message.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string MessageHTML {
      get {
        return obj.MessageHTML;
      }
      set {
        try {
          obj.MessageHTML = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  This properties contains extra data elements for the current message.
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [DefaultValue("")]
    [Description("This properties contains extra data elements for the current message.")]
    public string MessageOtherData {
      get {
        return obj.MessageOtherData;
      }
      set {
        try {
          obj.MessageOtherData = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  This is the subject of the current message.
    /// </summary>
    [Browsable(false)]
    [Category("XMPP")]
    [DefaultValue("")]
    [Description("This is the subject of the current message.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string MessageSubject {
      get {
        return obj.MessageSubject;
      }
      set {
        try {
          obj.MessageSubject = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  This is the plain text of the current message.
    /// </summary>
    [Browsable(false)]
    [Category("XMPP")]
    [DefaultValue("")]
    [Description("This is the plain text of the current message.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string MessageText {
      get {
        return obj.MessageText;
      }
      set {
        try {
          obj.MessageText = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  This is the thread name of the current message.
    /// </summary>
    [Browsable(false)]
    [Category("XMPP")]
    [DefaultValue("")]
    [Description("This is the thread name of the current message.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string MessageThread {
      get {
        return obj.MessageThread;
      }
      set {
        try {
          obj.MessageThread = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  This is the type of the current message.
    /// </summary>
    [Browsable(false)]
    [Category("XMPP")]
    [DefaultValue(XmppMessageTypes.mtNormal)]
    [Description("This is the type of the current message.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public XmppMessageTypes MessageType {
      get {
        // The enum cast does not check the value. An int from the library with no matching
        // XmppMessageTypes member is returned as an unnamed enum value.
        return(XmppMessageTypes) obj.MessageType;
      }
      set {
        try {
          obj.MessageType = (int) value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  This is the user's password.
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [DefaultValue("")]
    [Description("This is the user's password.")]
    public string Password {
      // Stored in the wrapped object and readable back through this getter. The designer
      // serialises it because the property is browsable.
      get {
        return obj.Password;
      }
      set {
        try {
          obj.Password = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  This is the availability of the this entity.
    /// </summary>
    [Browsable(false)]
    [Category("XMPP")]
    [DefaultValue(XmppPresences.pcChat)]
    [Description("This is the availability of the this entity.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public XmppPresences Presence {
      get {
        // As with MessageType, the library's int is cast straight to XmppPresences without a range
        // check.
        return(XmppPresences) obj.Presence;
      }
      set {
        try {
          obj.Presence = (int) value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  This is the resource for the current session.
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [DefaultValue("IP*Works! XMPP Agent")]
    [Description("This is the resource for the current session.")]
    public string Resource {
      // The default agent name is set in the constructor and must match the DefaultValue attribute
      // here, or the designer will serialise it as a change.
      get {
        return obj.Resource;
      }
      set {
        try {
          obj.Resource = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  The XMPP server's domain.
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [DefaultValue("")]
    [Description("The XMPP server's domain.")]
    public string ServerDomain {
      get {
        return obj.ServerDomain;
      }
      set {
        try {
          obj.ServerDomain = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  Description of the availability of this entity.
    /// </summary>
    [Browsable(false)]
    [Category("XMPP")]
    [DefaultValue("Available for Chat.")]
    [Description("Description of the availability of this entity.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Status {
      get {
        return obj.Status;
      }
      set {
        try {
          obj.Status = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  A timeout for the component.
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [DefaultValue(60)]
    [Description("A timeout for the component.")]
    public int Timeout {
      // Stored as given by the library. The constructor sets 60, which matches DefaultValue.
      get {
        return obj.Timeout;
      }
      set {
        try {
          obj.Timeout = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  The user portion of this entity's Jabber ID.
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [DefaultValue("")]
    [Description("The user portion of this entity's Jabber ID.")]
    public string User {
      get {
        return obj.User;
      }
      set {
        try {
          obj.User = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    /// <summary>
    ///  Gets or sets the domain value used for Jabber IDs
    /// </summary>
    [Browsable(true)]
    [Category("XMPP")]
    [DefaultValue("")]
    [Description("Gets or sets the domain value used for Jabber IDs")]
    public string UserDomain {
      get {
        return obj.UserDomain;
      }
      set {
        try {
          obj.UserDomain = value;
          
        } catch(mibeno.MibeNoException e) {
          throw new BribeNexXmppException(e);
        }
      }
    }
    #endregion

  }
}
