using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using nsoftware.core;

namespace nsoftware.BribeNex {
/// <summary>The Netdial component provides support for Remote Access Service (RAS).</summary>
[LicenseProvider(typeof(NetdialExtraValues))]
[DefaultEvent("OnStatus")]
public class Netdial : System.Web.UI.Control, ipw80cs
{
  #region Runtime License
  private static readonly object licenseManagerLock = new object();
  internal NetdialCore obj;
  private string rtk;
  private License lob;

  /// <summary>
  /// This is kept as its own method so that any failure to reach HttpContext surfaces in
  /// GetHttpContext's try block rather than in the constructor.
  /// </summary>
  private static object GetHttpContextBase()
  {
    return HttpContext.Current;
  }

  /// <summary>
  /// Returns null instead of throwing when no web context can be obtained, as happens in a designer
  /// or a non-web host.
  /// </summary>
  private static object GetHttpContext()
  {
    try {
      return GetHttpContextBase();
    } catch {
      return null;
    }
  }


  /// <summary>
  /// Creates an instance of the Netdial class. 
  /// </summary>
  public Netdial() : this(null)
  {
  }

  /// <summary>
  /// Set after the first method call passes the runtime key check. Every later call then skips the
  /// check for the life of this instance.
  /// </summary>
  private bool rtk_pass = false;

  /// <summary>
  /// Creates an instance of the Netdial class. 
  /// </summary>
  public Netdial(System.ComponentModel.IContainer container)
  {
    // The component is registered with the container before any other setup, so the container can
    // dispose it even if later setup throws.
    if (container != null) {
      container.Add(this);
    }
    try
    {
      // The core object receives this instance twice, and the events raised through the explicit
      // ipw80cs methods below come back here.
      obj = new NetdialCore(this, this);
      // Every setting starts empty, except the one set to 60, which matches the DefaultValue of
      // Timeout. An ipw80dh thrown during this setup is swallowed, leaving the component with
      // whatever was set before the failure.
      obj.q("");
      obj.n("");
      obj.i("");
      obj.d("");
      obj.m("");
      obj.h("");
      obj.j("");
      obj.g("");
      obj.l("");
      obj.k("");
      obj.e("");
      obj.o("");
      obj.aq(60);
      obj.f("");
    }
    catch (ipw80dh) { }

    // A license check runs under a swapped license context only when an HTTP context exists and
    // the usage mode is Runtime. Otherwise the plain Validate call below runs, and its returned
    // license is kept in lob.
    if (!((GetHttpContext() == null) || !(LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime))) {
      // Locking on the LicenseManager type serializes the swap across all instances in the
      // process. Without it, two page requests could restore each other's saved context.
      lock (typeof(LicenseManager)) {
	// The caller's context is captured before the swap so the finally block can put it back
	// whatever Validate does.
	LicenseContext context_ = LicenseManager.CurrentContext;
	// BEGIN-CONTEXT-SWAP
	try {
	  // The replacement context must be installed before LockContext. Once the context is locked,
	  // it cannot be changed until UnlockContext is called with the same key object.
	  LicenseManager.CurrentContext = new ipw80av();
	  // The lock key is a private static object, so only this class can unlock the context it
	  // locked.
	  LicenseManager.LockContext(licenseManagerLock);
	  // The license returned here is discarded and lob stays null. Any exception from the check is
	  // swallowed, so construction on this path never fails on licensing.
	  LicenseManager.Validate(typeof(Netdial), this);
	} catch(System.Exception) {
	} finally {
	  // Restore the previous license context.
	  LicenseManager.UnlockContext(licenseManagerLock);
	  // The context is restored only after UnlockContext. Setting CurrentContext while it is still
	  // locked would throw.
	  LicenseManager.CurrentContext = context_;
	}
	// END-CONTEXT-SWAP
      }
    }
    else {
      // At design time, or with no HTTP context, Validate may throw a LicenseException out of the
      // constructor. The license it returns is disposed in MyDispose.
      lob = LicenseManager.Validate(typeof(Netdial), this);
    }
  }

  ///<summary> Releases the resources of the current instance of the Netdial class. </summary>
  private void MyDispose()
  {
    // lob is non-null only when the constructor took the plain Validate path.
    if (lob != null) {
      lob.Dispose();
      lob = null;
    }
    // This runs after the license is released. If it throws, Dispose still calls base.Dispose
    // through its finally block.
    obj.Dispose();
  }

  /// <summary>Gets or sets the run-time license.</summary>
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  [Category("NetDial")]
  [Description("Runtime license key (derived automatically from the development license).")]
  [Browsable(false)]
  [DefaultValue("")]
  public string RuntimeLicense
  {
    get
    {
      // A cached non-empty key is returned without another lookup. An empty string counts as unset
      // and triggers the lookup again.
      if (rtk != null && rtk.Length > 0)
        return rtk;
      else {
	try {
	  int ignoreThis = 0;
	  // If the lookup throws, rtk keeps its old value and the getter returns "" instead of null.
	  rtk = ipw80d9.a(27, typeof(Netdial), ref ignoreThis);
	} catch(Exception) {
	}
        return rtk == null ? "" : rtk;
      }
    }
    set
    {
      // Null or empty assignments are ignored, so they cannot clear a key that is already set.
      // Only the single-character value "-" clears it, which makes the next get run the lookup
      // again.
      if (value != null && value.Length > 0)
        rtk = value;
      if (value == "-")
        rtk = null;
    }
  }

  ///<summary> Disposes of the Netdial instance from memory. </summary>
  public override void Dispose() {
    try
    {
      MyDispose();
    }
    finally
    {
      base.Dispose();
    }
  }

  /// <summary>Forces the control to render HTML in the designer.</summary>
  protected override void Render(HtmlTextWriter output) {
    // HttpContext.Current is null in the designer, so the placeholder table is written only there.
    // At runtime the control emits no markup.
    if (System.Web.HttpContext.Current == null) {
      output.Write(String.Format(aspxRenderTemplate, this, this.ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
    // Don't render anything at runtime.
    }
  }

  /// <summary>
  /// Placeholder {0} takes the control itself through ToString, {1} its ID, and {2} the product
  /// text.
  /// </summary>
  private static String aspxRenderTemplate =
  @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

  [Description("Information about the component. Click to visit the product web page.")]
  [DefaultValue("IP*Works! V8 - www.nsoftware.com")]
  [Editor(typeof(AboutNetdialTypeEditor), typeof(UITypeEditor))]
  [ParenthesizePropertyName(true)]
  public string About
  {
    get { return "IP*Works! V8 - www.nsoftware.com"; }
    // The setter is empty so the designer can treat About as writable while the value stays fixed.
    set {}
  }

  #endregion
  #region Events

  // delegates

  /// <summary>The event handler signature for the OnConnectedEntry event</summary>
  public delegate void OnConnectedEntryHandler(object sender, NetdialConnectedEntryEventArgs e);
  /// <summary>The event handler signature for the OnDevice event</summary>
  public delegate void OnDeviceHandler(object sender, NetdialDeviceEventArgs e);
  /// <summary>The event handler signature for the OnError event</summary>
  public delegate void OnErrorHandler(object sender, NetdialErrorEventArgs e);
  /// <summary>The event handler signature for the OnPhonebookEntry event</summary>
  public delegate void OnPhonebookEntryHandler(object sender, NetdialPhonebookEntryEventArgs e);
  /// <summary>The event handler signature for the OnStatus event</summary>
  public delegate void OnStatusHandler(object sender, NetdialStatusEventArgs e);

  // member variables

  private OnConnectedEntryHandler mOnConnectedEntry;
  private OnDeviceHandler mOnDevice;
  private OnErrorHandler mOnError;
  private OnPhonebookEntryHandler mOnPhonebookEntry;
  private OnStatusHandler mOnStatus;

  /// <summary>Fired for every connected device when the <see cref="Netdial.ListConnections">ListConnections</see> method is called.</summary>
  [Description("Fired for every connected device when the ListConnections method is called.")]
  public event OnConnectedEntryHandler OnConnectedEntry
  {
    // The Synchronized attribute locks the instance for add and remove, so concurrent subscribers
    // do not lose each other's delegates from the read-modify-write.
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add { mOnConnectedEntry += value; }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove { mOnConnectedEntry -= value; }

  }

  /// <summary>Fired for every dial device when the <see cref="Netdial.ListDevices">ListDevices</see> method is called.</summary>
  [Description("Fired for every dial device when the ListDevices method is called.")]
  public event OnDeviceHandler OnDevice
  {
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add { mOnDevice += value; }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove { mOnDevice -= value; }

  }

  /// <summary>Information about errors during data delivery.</summary>
  [Description("Information about errors during data delivery.")]
  public event OnErrorHandler OnError
  {
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add { mOnError += value; }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove { mOnError -= value; }

  }

  /// <summary>Fired for every Phonebook entry when the <see cref="Netdial.ListPhonebook">ListPhonebook</see> method is called.</summary>
  [Description("Fired for every Phonebook entry when the ListPhonebook method is called.")]
  public event OnPhonebookEntryHandler OnPhonebookEntry
  {
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add { mOnPhonebookEntry += value; }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove { mOnPhonebookEntry -= value; }

  }

  /// <summary>Fired during connection or disconnection attempts.</summary>
  [Description("Fired during connection or disconnection attempts.")]
  public event OnStatusHandler OnStatus
  {
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add { mOnStatus += value; }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove { mOnStatus -= value; }

  }

  /// <summary>
  ///  Gets or sets an object that can be used to synchronize access to this component. 
  /// </summary>
  [Browsable(false)]
  [Description("Gets or sets an object that can be used to synchronize access to this component.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public object SyncRoot
  {
    // Reads and writes pass straight to the core object. Setting SyncRoot here stores nothing on
    // this class.
    get { return obj.dj(); }
    set { ((ipw80fk)obj).d(value); }
  }

  ///<summary>Fires for every connected device when ListConnections is called.</summary>
  void ipw80cs.a(object handle, string entry, string deviceName, string deviceType, string statusDescription)
  {

    // With no subscriber, no event args object is built and the callback does nothing.
    if (mOnConnectedEntry != null) {
      NetdialConnectedEntryEventArgs e = new NetdialConnectedEntryEventArgs();
      e._Handle = handle;
      e._Entry = entry;
      e._DeviceName = deviceName;
      e._DeviceType = deviceType;
      e._StatusDescription = statusDescription;

      // An exception thrown by a subscriber never propagates into the core object's callback. It
      // is wrapped with code -1 and handed to obj.ag, and OnError is then raised with the same -1
      // and message.
      try {
        mOnConnectedEntry(this, e);
      } catch (Exception ee) {
	ipw80dh ex = new ipw80dh(ee, -1, "External application error: " + ee.Message);
        obj.ag(ex);
        if (mOnError != null) {
          NetdialErrorEventArgs e1 = new NetdialErrorEventArgs();
          e1._ErrorCode = -1;
          e1._Description = ex.Message;
          // An exception thrown by an OnError handler here is not caught and propagates to the
          // caller of this callback.
          mOnError(this, e1);
        }
      }
    }
  }


  ///<summary>Fires for every dial device when ListDevices is called.</summary>
  void ipw80cs.a(string deviceName, string deviceType)
  {

    if (mOnDevice != null) {
      NetdialDeviceEventArgs e = new NetdialDeviceEventArgs();
      e._DeviceName = deviceName;
      e._DeviceType = deviceType;

      try {
        mOnDevice(this, e);
      } catch (Exception ee) {
	ipw80dh ex = new ipw80dh(ee, -1, "External application error: " + ee.Message);
        obj.ag(ex);
        if (mOnError != null) {
          NetdialErrorEventArgs e1 = new NetdialErrorEventArgs();
          e1._ErrorCode = -1;
          e1._Description = ex.Message;
          mOnError(this, e1);
        }
      }
    }
  }


  ///<summary>Information about errors during data delivery.</summary>
  void ipw80cs.a(int errorCode, string description)
  {

    if (mOnError != null) {
      NetdialErrorEventArgs e = new NetdialErrorEventArgs();
      e._ErrorCode = errorCode;
      e._Description = description;

      // A failure inside an OnError handler is passed to obj.ag only. Raising OnError again from
      // here could recurse without end.
      try {
        mOnError(this, e);
      } catch (Exception ee) {
	ipw80dh ex = new ipw80dh(ee, -1, "External application error: " + ee.Message);
        obj.ag(ex);
      }
    }
  }


  ///<summary>Fires for every PhoneBook entry when ListPhonebook is called.</summary>
  void ipw80cs.a(string entry)
  {

    if (mOnPhonebookEntry != null) {
      NetdialPhonebookEntryEventArgs e = new NetdialPhonebookEntryEventArgs();
      e._Entry = entry;

      try {
        mOnPhonebookEntry(this, e);
      } catch (Exception ee) {
	ipw80dh ex = new ipw80dh(ee, -1, "External application error: " + ee.Message);
        obj.ag(ex);
        if (mOnError != null) {
          NetdialErrorEventArgs e1 = new NetdialErrorEventArgs();
          e1._ErrorCode = -1;
          e1._Description = ex.Message;
          mOnError(this, e1);
        }
      }
    }
  }


  ///<summary>Reports the status of a connection or disconnection attempt.</summary>
  void ipw80cs.a(int operation, int statusCode, string operationDescription, string statusDescription)
  {

    if (mOnStatus != null) {
      NetdialStatusEventArgs e = new NetdialStatusEventArgs();
      e._Operation = operation;
      e._StatusCode = statusCode;
      e._OperationDescription = operationDescription;
      e._StatusDescription = statusDescription;

      try {
        mOnStatus(this, e);
      } catch (Exception ee) {
	ipw80dh ex = new ipw80dh(ee, -1, "External application error: " + ee.Message);
        obj.ag(ex);
        if (mOnError != null) {
          NetdialErrorEventArgs e1 = new NetdialErrorEventArgs();
          e1._ErrorCode = -1;
          e1._Description = ex.Message;
          mOnError(this, e1);
        }
      }
    }
  }

  #endregion

  #region Properties

  /// <summary>The callback number to give when directly dialing the remote machine.</summary>
  /// <remarks>
  /// Use CallbackNumber to set the number to call back in response to the remote-access server's callback feature.
  /// </remarks>
  [Browsable(true)]
  [Category("NetDial")]
  [DefaultValue("")]
  [Description("The callback number to give when directly dialing the remote machine.")]
  public string CallbackNumber
  {
    // The getter and setter go through different core members. A value read back may therefore be
    // processed by the core object rather than being the exact string that was set.
    get { return obj.aj(); }
    set {
      try {
        obj.q(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The name of the domain to join when dialing the RAS connection.</summary>
  [Browsable(true)]
  [Category("NetDial")]
  [DefaultValue("")]
  [Description("The name of the domain to join when dialing the RAS connection.")]
  public string Domain
  {
    get { return obj.w(); }
    set {
      try {
        obj.n(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The device of the phonebook entry pointed to by <see cref="PhonebookEntry"/> .</summary>
  [Browsable(true)]
  [Category("NetDial")]
  [DefaultValue("")]
  [Description("The device of the phonebook entry pointed to by PhonebookEntry .")]
  public string EntryDeviceName
  {
    get { return obj.af(); }
    set {
      try {
        obj.i(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The device type of the phonebook entry pointed to by <see cref="PhonebookEntry"/> .</summary>
  [Browsable(true)]
  [Category("NetDial")]
  [DefaultValue("")]
  [Description("The device type of the phonebook entry pointed to by PhonebookEntry .")]
  public string EntryDeviceType
  {
    get { return obj.e(); }
    set {
      try {
        obj.d(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The DNS server of the phonebook entry pointed to by <see cref="PhonebookEntry"/> .</summary>
  [Browsable(true)]
  [Category("NetDial")]
  [DefaultValue("")]
  [Description("The DNS server of the phonebook entry pointed to by PhonebookEntry .")]
  public string EntryDNSServer
  {
    get { return obj.ag(); }
    set {
      try {
        obj.m(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The IP address of the phonebook entry pointed to by <see cref="PhonebookEntry"/> .</summary>
  [Browsable(true)]
  [Category("NetDial")]
  [DefaultValue("")]
  [Description("The IP address of the phonebook entry pointed to by PhonebookEntry .")]
  public string EntryIPAddress
  {
    get { return obj.f(); }
    set {
      try {
        obj.h(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The phone number for the phonebook entry pointed to by <see cref="PhonebookEntry"/> .</summary>
  [Browsable(true)]
  [Category("NetDial")]
  [DefaultValue("")]
  [Description("The phone number for the phonebook entry pointed to by PhonebookEntry .")]
  public string EntryPhoneNumber
  {
    get { return obj.t(); }
    set {
      try {
        obj.j(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The WINS server of the phonebook entry pointed to by <see cref="PhonebookEntry"/> .</summary>
  [Browsable(true)]
  [Category("NetDial")]
  [DefaultValue("")]
  [Description("The WINS server of the phonebook entry pointed to by PhonebookEntry .")]
  public string EntryWINSServer
  {
    get { return obj.ah(); }
    set {
      try {
        obj.g(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The handle of the connection. 0 if invalid or not connected.</summary>
  /// <remarks>
  /// See <see cref="Connect"/> and <see cref="Disconnect"/> for more information of using the handle.
  /// </remarks>
  [Category("NetDial")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DefaultValue(null)]
  [Description("The handle of the connection. 0 if invalid or not connected.")]
  [Browsable(false)]
  public object Handle
  {
    // A value of 0 means no valid handle, as the summary states. The setter lets a caller hand
    // back a handle received earlier, for example one reported by OnConnectedEntry.
    get { return obj.u(); }
    set {
      try {
        obj.a(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The current status of the component.</summary>
  [Category("NetDial")]
  [ReadOnly(true)]
  [DefaultValue(true)]
  [Description("The current status of the component.")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public bool Idle
  {
    get { return obj.d(); }
  }

  /// <summary>The password to use when direct dialing the remote machine.</summary>
  [Category("NetDial")]
  [Browsable(true)]
  [Description("The password to use when direct dialing the remote machine.")]
  [DefaultValue("")]
  public string Password
  {
    get { return obj.r(); }
    set {
      try {
        obj.l(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The Phonebook to read the <see cref="Netdial.PhonebookEntry">PhonebookEntry</see> from when dialing the remote machine.</summary>
  /// <remarks>
  /// This is the path to the phonebook file (.pbk) that is used when dialing.
  /// </remarks>
  [Category("NetDial")]
  [Browsable(true)]
  [Description("The Phonebook to read the PhonebookEntry from when dialing the remote machine.")]
  [DefaultValue("")]
  public string Phonebook
  {
    get { return obj.h(); }
    set {
      try {
        obj.k(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The name of <see cref="Netdial.PhonebookEntry">PhonebookEntry</see> to use when dialing the remote machine.</summary>
  [Category("NetDial")]
  [Browsable(true)]
  [DefaultValue("")]
  [Description("The name of PhonebookEntry to use when dialing the remote machine.")]
  public string PhonebookEntry
  {
    get { return obj.ac(); }
    set {
      try {
        obj.e(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The number to dial when directly dialing the remote machine without the help of a <see cref="Netdial.PhonebookEntry">PhonebookEntry</see> .</summary>
  [Category("NetDial")]
  [Browsable(true)]
  [DefaultValue("")]
  [Description("The number to dial when directly dialing the remote machine without the help of a PhonebookEntry .")]
  public string PhoneNumber
  {
    get { return obj.ab(); }
    set {
      try {
        obj.o(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>When true, Remote Access System (RAS) is available on the system.</summary>
  [Category("NetDial")]
  [ReadOnly(true)]
  [DefaultValue(true)]
  [Description("When true, Remote Access System (RAS) is available on the system.")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public bool RASAvailable
  {
    get { return obj.o(); }
  }

  /// <summary>A timeout for the component.</summary>
  /// <remarks>
  /// Use Timeout to indicate the maximum time to wait for a connection. The default value is 60 seconds.
  /// </remarks>
  [Browsable(true)]
  [Category("NetDial")]
  [Description("A timeout for the component.")]
  [DefaultValue(60)]
  public int Timeout
  {
    // The value is measured in seconds, per the remarks above, and the constructor starts it at
    // 60.
    get { return obj.da(); }
    set {
      try {
        obj.aq(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  /// <summary>The name of the login user when directly dialing the remote machine.</summary>
  [Category("NetDial")]
  [Browsable(true)]
  [Description("The name of the login user when directly dialing the remote machine.")]
  [DefaultValue("")]
  public string User
  {
    get { return obj.al(); }
    set {
      try {
        obj.f(value);
      }
      catch(ipw80dh ex) {
        throw new BribeNexNetdialException(ex);
      }
    }
  }

  #endregion

  #region Methods

  /// <summary>Sets or retrieves a configuration setting.</summary>
  public string Config(string configurationString)  {
    // The first method call on an instance validates the runtime key held in rtk, and the check
    // runs only once. The same guard opens every public method below.
    if (!rtk_pass) { ipw80d9.a(27, typeof(Netdial), rtk); rtk_pass=true; }
    try {
      // Failures from the core object are rethrown as BribeNexNetdialException, which wraps the
      // original ipw80dh. Every property setter and method converts failures the same way.
      return obj.a2(configurationString);
    }
    catch (ipw80dh ex) {
      throw new BribeNexNetdialException(ex);
    }
  }

  /// <summary>Dials the remote-access server.</summary>
  public void Connect()  {
    if (!rtk_pass) { ipw80d9.a(27, typeof(Netdial), rtk); rtk_pass=true; }
    try {
      obj.v();
    }
    catch (ipw80dh ex) {
      throw new BribeNexNetdialException(ex);
    }
  }

  /// <summary>Creates the phonebook entry.</summary>
  public void CreateEntry()  {
    if (!rtk_pass) { ipw80d9.a(27, typeof(Netdial), rtk); rtk_pass=true; }
    try {
      obj.c();
    }
    catch (ipw80dh ex) {
      throw new BribeNexNetdialException(ex);
    }
  }

  /// <summary>Deletes an existing phonebook entry.</summary>
  public void DeleteEntry()  {
    if (!rtk_pass) { ipw80d9.a(27, typeof(Netdial), rtk); rtk_pass=true; }
    try {
      obj.aa();
    }
    catch (ipw80dh ex) {
      throw new BribeNexNetdialException(ex);
    }
  }

  /// <summary>Disconnects from the dialed entry and frees the associated handle</summary>
  public void Disconnect()  {
    if (!rtk_pass) { ipw80d9.a(27, typeof(Netdial), rtk); rtk_pass=true; }
    try {
      obj.s();
    }
    catch (ipw80dh ex) {
      throw new BribeNexNetdialException(ex);
    }
  }

  /// <summary>Processes events from the internal message queue.</summary>
  public void DoEvents()  {
    if (!rtk_pass) { ipw80d9.a(27, typeof(Netdial), rtk); rtk_pass=true; }
    try {
      obj.c9();
    }
    catch (ipw80dh ex) {
      throw new BribeNexNetdialException(ex);
    }
  }

  /// <summary>Interrupt an action in progress that will not return until it completes, such as ShowDialDialog, Connect, and ListConnections.</summary>
  public void Interrupt()  {
    if (!rtk_pass) { ipw80d9.a(27, typeof(Netdial), rtk); rtk_pass=true; }
    try {
      obj.a0();
    }
    catch (ipw80dh ex) {
      throw new BribeNexNetdialException(ex);
    }
  }

  /// <summary>Retrieves the connection entries in use of the specified device type.</summary>
  /// <remarks>See <see cref="OnConnectedEntry"/> for more information about each connection received from ListConnections.</remarks>
  public void ListConnections()  {
    if (!rtk_pass) { ipw80d9.a(27, typeof(Netdial), rtk); rtk_pass=true; }
    try {
      obj.am();
    }
    catch (ipw80dh ex) {
      throw new BribeNexNetdialException(ex);
    }
  }

  /// <summary>Returns the names and types of devices currently installed on the local system that can be used for dialing.</summary>
  /// <remarks>See <see cref="OnDevice"/> for more information about each device received from ListDevices.</remarks>
  public void ListDevices()  {
    if (!rtk_pass) { ipw80d9.a(27, typeof(Netdial), rtk); rtk_pass=true; }
    try {
      obj.ad();
    }
    catch (ipw80dh ex) {
      throw new BribeNexNetdialException(ex);
    }
  }

  /// <summary>Lists all phonebook entries.</summary>
  /// <remarks>
  /// For each phonebook entry the <see cref="OnPhonebookEntry"/> event fires.
  /// </remarks>
  public void ListPhonebook()  {
    if (!rtk_pass) { ipw80d9.a(27, typeof(Netdial), rtk); rtk_pass=true; }
    try {
      obj.q();
    }
    catch (ipw80dh ex) {
      throw new BribeNexNetdialException(ex);
    }
  }

  /// <summary>Displays the Dial Dialog window to connect to the server.</summary>
  public void ShowDialDialog()  {
    if (!rtk_pass) { ipw80d9.a(27, typeof(Netdial), rtk); rtk_pass=true; }
    try {
      obj.g();
    }
    catch (ipw80dh ex) {
      throw new BribeNexNetdialException(ex);
    }
  }

  #endregion
  
}
}
