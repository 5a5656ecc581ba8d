/*
 * Exposes an ICMP ping and wake-on-LAN engine as an ASP.NET control. The control forwards every
 * property and method to the internal engine in `obj` and rethrows engine `ipw80dh` errors as
 * `BribeNexPingException`. The engine reports results back through the `ipw80bc` callbacks, which
 * become the `OnError` and `OnResponse` events. License providers for `Ping` and `Nntp` either
 * build a license from a saved runtime key or store a newly obtained key in the license context,
 * and the `Ping` constructor runs that validation through `LicenseManager`. Each public method
 * makes a one-time call with the runtime key before it forwards to the engine.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using nsoftware.core;

namespace nsoftware.BribeNex {
  /// <summary>
  /// Returns null for a null context. At runtime with a saved key, it builds a license from the key
  /// plus a trailing NUL and also copies the key into the component's `RuntimeLicense`. Otherwise
  /// it asks `ipw80d9.a` for a key, saves any non-null result in the context, and returns a license
  /// built from null.
  /// </summary>
  internal class NntpExtraValues : LicenseProvider {
    public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
      int code = 0;
      ipw80c license = null;
      bool flag;
      string key;
      Nntp component;
      flag = (null==context);
      if (flag) return null;
      flag = context.UsageMode == LicenseUsageMode.Runtime;
      if (flag) {
        key = context.GetSavedLicenseKey(type, null);
        flag = (null!=key);
        if (flag) {
          license = new ipw80c(ipw80fa.d(key + '\0'));
          // The instance must be an `Nntp`: any other type makes this cast throw
          // `InvalidCastException`, and a null instance fails on the next line.
          component = (Nntp)instance;
          component.RuntimeLicense = key;
        }
        flag = (null!=license);
        if (flag) return license;
      }
      // `license` is always null at this point, because the runtime branch already returned when
      // it held a value, so this block always runs.
      flag = (null==license);
      if (flag) {
        try {
          // Any exception from the key lookup is treated as "no key", so nothing is saved and the
          // method still returns a license.
          key = ipw80d9.a(25, type, ref code);
        } catch (Exception) {
          key = null;
        }
        flag = (null!=key);
        if (flag) context.SetSavedLicenseKey(type, key);
      }
      return new ipw80c(null);
    }
  }

  /// <summary>
  /// Passes 25, the same value `NntpExtraValues` uses, so this editor and that provider refer to
  /// the same component entry.
  /// </summary>
  [ComVisible(false)]
  public class AboutNntpTypeEditor : ipw80e0 {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
      return base.a(25, context, provider, value);
    }
  }

  /// <summary>
  /// The internal constructor wraps an engine `ipw80dh` error. The serialization constructor and
  /// `GetObjectData` add no fields of their own and just defer to the base class.
  /// </summary>
  [Serializable]
  public class BribeNexPingException : BribeNexException {
    public BribeNexPingException() : base() { }
    public BribeNexPingException(string msg) : base(msg) { }
    public BribeNexPingException(string msg, Exception e) : base(msg, e) { }
    protected BribeNexPingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
      public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      base.GetObjectData(info, context);
    }

    internal BribeNexPingException(ipw80dh e) : base(e) {}
  }

  /// <summary>
  /// The backing fields are internal so that `Ping` can fill them before it raises the event;
  /// handlers only see read-only getters.
  /// </summary>
  public class PingErrorEventArgs : EventArgs {
    public int ErrorCode { get {
      return _ErrorCode; } }
    internal int _ErrorCode = 0;
    public string Description { get {
      return _Description; } }
    internal string _Description = null;
  }

  /// <summary>
  /// Filled from the four values the engine passes to the response callback, one instance per
  /// received reply.
  /// </summary>
  public class PingResponseEventArgs : EventArgs {
    public int RequestId { get {
      return _RequestId; } }
    internal int _RequestId = 0;
    public string ResponseSource { get {
      return _ResponseSource; } }
    internal string _ResponseSource = null;
    public string ResponseStatus { get {
      return _ResponseStatus; } }
    internal string _ResponseStatus = null;
    public int ResponseTime { get {
      return _ResponseTime; } }
    internal int _ResponseTime = 0;
  }

/// <summary>
/// `LicenseManager.Validate` in the constructor uses this attribute to find `PingExtraValues`.
/// </summary>
[LicenseProviderAttribute(typeof(PingExtraValues))]
[System.ComponentModel.DefaultEvent("OnResponse")]
public class Ping : System.Web.UI.Control, ipw80bc {
  /// <summary>
  /// Created in the constructor. An `ipw80dh` thrown while it is created or configured is
  /// swallowed, which can leave it null or only partly configured.
  /// </summary>
  internal ipw80ed obj;

  /// <summary>
  /// Cached runtime key. A null or empty value makes the `RuntimeLicense` getter look the key up
  /// again.
  /// </summary>
  private string rtk;
  private static readonly object licenseManagerLock = new object();
  /// <summary>
  /// Holds the license from the non-web path of the constructor so that `MyDispose` can release it.
  /// It stays null on the web path.
  /// </summary>
  private License lob = null;
  /// <summary>
  /// Format slots are {0} the control itself, {1} its `ID`, and {2} a message line that is inserted
  /// as raw HTML.
  /// </summary>
  private static string aspxRenderTemplate =
  "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n              <tr><td>{2}</td></tr>\r\n            </table>";

public Ping() : this(null) {}
public Ping(System.ComponentModel.IContainer container) {
  if (container != null) container.Add(this);

  try {
    // The next three calls are the same ones the `PacketSize`, `RemoteHost` and `Timeout` setters
    // make, so a new control starts at 64, "" and 60, matching their `DefaultValue` attributes.
    obj = new ipw80ed(this, this);
    obj.b(64);
    obj.f("");
    obj.aq(60);
  } catch(ipw80dh e) { }
  // Inside a live HTTP request at runtime, validation runs against a temporary `ipw80av` context
  // and its result and exceptions are discarded. Everywhere else, `Validate`'s license is kept in
  // `lob`, and a failure propagates out of the constructor.
  if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime) {
    // LicenseManager is not threadsafe so lock access to LicenseManager.CurrentContext.
    // See http://support.microsoft.com/?scid=kb%3Ben-us%3B814482&x=19&y=16
    lock (typeof(LicenseManager)) {
      // Save the current context, and restore it once Validate is complete.
      System.ComponentModel.LicenseContext savedCtx = System.ComponentModel.LicenseManager.CurrentContext;
      try {
        System.ComponentModel.LicenseManager.CurrentContext = new ipw80av();
        // Locking with the static object stops other code from replacing `CurrentContext`
        // mid-validation. The `finally` unlocks before restoring `savedCtx`, because
        // `LicenseManager` refuses to change a locked context.
        System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
        System.ComponentModel.LicenseManager.Validate(typeof(Ping), this);
      } catch (Exception) {
      } finally {
        System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
        System.ComponentModel.LicenseManager.CurrentContext = savedCtx;
      }
    }
  }
  else {
    lob = System.ComponentModel.LicenseManager.Validate(typeof(Ping), this);
  }
}

/// <summary>
/// Set by the first successful guard call in any public method, so that call runs at most once per
/// instance. If it throws, the flag stays false and the next method call repeats it.
/// </summary>
private bool rtk_pass = false;
/// <summary>
/// `lob` is nulled after disposal so that a second call skips it. `obj.Dispose` runs on every call.
/// </summary>
private void MyDispose() {
  if (lob != null) {
    lob.Dispose();
    lob = null;
  }
  obj.Dispose();
}

[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content), Description("Runtime license key (derived automatically from the development license)."), System.ComponentModel.DefaultValue("")]
[System.ComponentModel.Category("Ping")]
public string RuntimeLicense {
  get {
    // Returns the cached key when it is non-empty. Otherwise it tries `ipw80d9.a`, ignoring any
    // exception, and stores whatever comes back, so a null or empty result is looked up again on
    // the next read.
    if (rtk != null && rtk.Length > 0) return rtk;
    try {
      int code = 0;
      rtk = ipw80d9.a(44, typeof(Ping), ref code);
    } catch (Exception e) {
    }
    // Callers never see null: a missing key reads as "".
    return rtk == null ? "" : rtk;
  }
  set {
    // Null or empty values are ignored and keep the previous key. For "-", this line first stores
    // "-" and the next line then clears it to null, which forces a fresh lookup on the next get.
    if (value != null && value.Length > 0) this.rtk = value;
    if (value == "-") this.rtk = null;
  }
}

/// <summary>
/// The `finally` makes `base.Dispose` run even when releasing the license or the engine throws.
/// </summary>
public override void Dispose() {
  try {
    MyDispose();
  } finally {
    base.Dispose();
  }
}
#region ASP.NET Rendering
/// <summary>
/// Writes the boxed banner only when there is no current `HttpContext`. During a real request the
/// control renders nothing.
/// </summary>
protected override void Render(System.Web.UI.HtmlTextWriter output) {
  if (System.Web.HttpContext.Current == null) {
    output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
  }
}
#endregion

private static object GetHttpContextBase() {
  return System.Web.HttpContext.Current;
}

/// <summary>
/// Any exception from reading `HttpContext.Current` becomes null, which sends the constructor down
/// its non-web licensing path.
/// </summary>
private static object GetHttpContext() {
  try {
    return GetHttpContextBase();
  } catch {
    return null;
  }
}
#region Properties
[ParenthesizePropertyName(true), Editor(typeof(AboutPingTypeEditor), typeof(UITypeEditor)), Description("Information about the component. Click to visit the product web page.")]
[DefaultValue("IP*Works! V8 - www.nsoftware.com")]
public string About {
  get {
    return "IP*Works! V8 - www.nsoftware.com";
  }
  set {}
}

#endregion
#region Events
public delegate void OnErrorHandler(object sender, PingErrorEventArgs e);
[Description("Information about errors during data delivery.")]
public event OnErrorHandler OnError;
public delegate void OnResponseHandler(object sender, PingResponseEventArgs e);
[Description("Fired when a response packet is received.")]
public event OnResponseHandler OnResponse;
#endregion
#region Object Model
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Description("Gets or sets an object that can be used to synchronize access to this component.")]
public object SyncRoot {
  // Both directions go straight to the engine. The control keeps no copy of the object.
  get { return obj.dj(); }
  set { obj.d(value); }
}
#endregion
#region Event Handlers
/// <summary>
/// Engine error callback. The event args are built only when someone subscribes. An exception from
/// the handler is wrapped with code -1 and handed back to the engine through `obj.ag` instead of
/// being rethrown here.
/// </summary>
void ipw80bc.a(int errorCode, string description) {
  if (OnError != null) {
    PingErrorEventArgs e = new PingErrorEventArgs();
    e._ErrorCode = errorCode;
    e._Description = description;
    try {
      OnError(this, e);
    } catch (Exception ex) {
      ipw80dh ee = new ipw80dh(ex, -1, "External application error: " + ex.Message);
      obj.ag(ee);
    }
  }
}

/// <summary>
/// Engine response callback. If the `OnResponse` handler throws, the wrapped error goes to `obj.ag`
/// and is also raised as `OnError` with code -1 and the wrapped message. An exception from that
/// `OnError` handler is not caught here.
/// </summary>
void ipw80bc.a(int requestId, string responseSource, string responseStatus, int responseTime) {
  if (OnResponse != null) {
    PingResponseEventArgs e = new PingResponseEventArgs();
    e._RequestId = requestId;
    e._ResponseSource = responseSource;
    e._ResponseStatus = responseStatus;
    e._ResponseTime = responseTime;
    try {
      OnResponse(this, e);
    } catch (Exception ex) {
      ipw80dh ee = new ipw80dh(ex, -1, "External application error: " + ex.Message);
      obj.ag(ee);
      if (OnError != null) {
        PingErrorEventArgs errparam = new PingErrorEventArgs();
        errparam._ErrorCode = -1;
        errparam._Description = ee.Message;
        OnError(this, errparam);
      }
    }
  }
}

#endregion
#region Public Properties
[Description("Enables or disables receiving of data."), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Ping"), DefaultValue(false), Browsable(false)]
public bool Active {
  // `Active` is set through an `ipw80eb` cast, so the engine object must also be of that type.
  get { return obj.j(); }
  // As in every setter and method here, internal errors are rethrown as BribeNexPingException so
  // callers see one public exception type.
  set {
    try {
      ((ipw80eb)obj).e(value);
    } catch(ipw80dh e) {
      throw new BribeNexPingException(e);
    }
  }
}

[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(true), Description("The current status of the component."), DefaultValue(true), Category("Ping")]
[ReadOnly(true)]
public bool Idle {
  // Read-only: it reports engine state, and no setter is offered.
  get { return obj.b(); }
}

[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Ping"), Browsable(true), Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted."), DefaultValue("")]
public string LocalHost {
  get { return obj.t(); }
  set {
    try {
      obj.h(value);
    } catch(ipw80dh e) {
      throw new BribeNexPingException(e);
    }
  }
}

[Description("The size of the packet to send as the ping request."), Browsable(true), Category("Ping"), DefaultValue(64)]
public int PacketSize {
  get { return obj.d(); }
  set {
    try {
      obj.b(value);
    } catch(ipw80dh e) {
      throw new BribeNexPingException(e);
    }
  }
}

[Category("Ping"), Browsable(true), Description("The address of the RemoteHost.  Domain names are resolved to IP addresses."), DefaultValue("")]
public string RemoteHost {
  get { return obj.u(); }
  set {
    try {
      obj.f(value);
    } catch(ipw80dh e) {
      throw new BribeNexPingException(e);
    }
  }
}

/// <summary>
/// `RequestId`, `ResponseSource` and `ResponseTime` read the engine's latest values. `OnResponse`
/// carries the same data per reply, which is more reliable when replies arrive close together.
/// </summary>
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("A unique identifier for outgoing packets."), Category("Ping"), DefaultValue(0), ReadOnly(true), Browsable(false)]
public int RequestId {
  get { return obj.e(); }
}

[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Ping"), Browsable(true), DefaultValue(""), ReadOnly(true), Description("The source of the last PING response.")]
public string ResponseSource {
  get { return obj.c(); }
}

[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Time elapsed between sending the original packet and the remote host reply."), Category("Ping"), DefaultValue(0), ReadOnly(true), Browsable(true)]
public int ResponseTime {
  get { return obj.g(); }
}

[Description("A timeout for the component."), Browsable(true), Category("Ping"), DefaultValue(60)]
public int Timeout {
  // The constructor sets this to 60, matching the `DefaultValue` attribute.
  get { return obj.da(); }
  set {
    try {
      obj.aq(value);
    } catch(ipw80dh e) {
      throw new BribeNexPingException(e);
    }
  }
}

[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("The time to live (TTL) value for the ICMP packets sent by the component."), DefaultValue(0), Browsable(false), Category("Ping")]
public int TimeToLive {
  // Hidden from the designer, with `DefaultValue` 0. The constructor never sets it, so its initial
  // value comes from the engine.
  get { return obj.b8(); }
  set {
    try {
      obj.b9(value);
    } catch(ipw80dh e) {
      throw new BribeNexPingException(e);
    }
  }
}

[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("The type of the ICMP message sent as a ping request."), Category("Ping"), DefaultValue(8), Browsable(false)]
public int TypeOfService {
  // `DefaultValue` is 8, but the constructor does not set this either; the engine supplies the
  // starting value.
  get { return obj.f(); }
  set {
    try {
      obj.c(value);
    } catch(ipw80dh e) {
      throw new BribeNexPingException(e);
    }
  }
}

#endregion
#region Public methods
/// <summary>
/// The guard call runs before the `try`, so an exception from it reaches the caller unwrapped
/// rather than as `BribeNexPingException`.
/// </summary>
public string Config(string configurationString) {
  if (!rtk_pass) {
    ipw80d9.a(44, typeof(Ping), rtk);
    rtk_pass = true;
  }
  try {
    return obj.a2(configurationString);
  } catch(ipw80dh e) {
    throw new BribeNexPingException(e);
  }
}

/// <summary>
/// Same guard-then-forward pattern as `Config`; only exceptions from `obj.c9` are wrapped.
/// </summary>
public void DoEvents() {
  if (!rtk_pass) {
    ipw80d9.a(44, typeof(Ping), rtk);
    rtk_pass = true;
  }
  try {
    obj.c9();
  } catch(ipw80dh e) {
    throw new BribeNexPingException(e);
  }
}

/// <summary>
/// Same guard-then-forward pattern; only exceptions from `obj.a0` are wrapped.
/// </summary>
public void Interrupt() {
  if (!rtk_pass) {
    ipw80d9.a(44, typeof(Ping), rtk);
    rtk_pass = true;
  }
  try {
    obj.a0();
  } catch(ipw80dh e) {
    throw new BribeNexPingException(e);
  }
}

/// <summary>
/// Only the call is made here. Any reply reaches the caller through the `ipw80bc` response callback
/// and the `OnResponse` event.
/// </summary>
public void PingHost(string host) {
  if (!rtk_pass) {
    ipw80d9.a(44, typeof(Ping), rtk);
    rtk_pass = true;
  }
  try {
    obj.a(host);
  } catch(ipw80dh e) {
    throw new BribeNexPingException(e);
  }
}

/// <summary>
/// Both strings go to the engine unchanged. Any validation of the MAC format happens there and
/// surfaces as `BribeNexPingException`.
/// </summary>
public void WakeOnLAN(string remoteHost, string MACAddress) {
  if (!rtk_pass) {
    ipw80d9.a(44, typeof(Ping), rtk);
    rtk_pass = true;
  }
  try {
    obj.a(remoteHost, MACAddress);
  } catch(ipw80dh e) {
    throw new BribeNexPingException(e);
  }
}


#endregion
}

  /// <summary>
  /// Same flow as `NntpExtraValues`, using 44 (the value `Ping`'s key lookups and guards use) and
  /// casting the instance to `Ping`.
  /// </summary>
  internal class PingExtraValues : LicenseProvider {
    public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
      int code = 0;
      ipw80c license = null;
      bool flag;
      string key;
      Ping component;
      flag = (null==context);
      if (flag) return null;
      flag = context.UsageMode == LicenseUsageMode.Runtime;
      if (flag) {
        key = context.GetSavedLicenseKey(type, null);
        flag = (null!=key);
        if (flag) {
          license = new ipw80c(ipw80fa.d(key + '\0'));
          component = (Ping)instance;
          component.RuntimeLicense = key;
        }
        flag = (null!=license);
        if (flag) return license;
      }
      flag = (null==license);
      if (flag) {
        try {
          key = ipw80d9.a(44, type, ref code);
        } catch (Exception) {
          key = null;
        }
        flag = (null!=key);
        if (flag) context.SetSavedLicenseKey(type, key);
      }
      return new ipw80c(null);
    }
  }

  /// <summary>
  /// Referenced by the `Editor` attribute on `About`, and passes the same 44 that the `Ping`
  /// licensing calls use.
  /// </summary>
  [ComVisible(false)]
  public class AboutPingTypeEditor : ipw80e0 {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
      return base.a(44, context, provider, value);
    }
  }

  /// <summary>
  /// Same shape as `BribeNexPingException`: the internal constructor wraps an engine `ipw80dh`, and
  /// serialization defers entirely to the base class.
  /// </summary>
  [Serializable]
  public class BribeNexPopException : BribeNexException {
    public BribeNexPopException() : base() { }
    public BribeNexPopException(string msg) : base(msg) { }
    public BribeNexPopException(string msg, Exception e) : base(msg, e) { }
    protected BribeNexPopException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
      public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      base.GetObjectData(info, context);
    }

    internal BribeNexPopException(ipw80dh e) : base(e) {}
  }

  /// <summary>
  /// Internal fields are filled by code in this assembly before the event is raised; handlers get
  /// read-only access.
  /// </summary>
  public class PopConnectionStatusEventArgs : EventArgs {
    public string ConnectionEvent { get {
      return _ConnectionEvent; } }
    internal string _ConnectionEvent = null;
    public int StatusCode { get {
      return _StatusCode; } }
    internal int _StatusCode = 0;
    public string Description { get {
      return _Description; } }
    internal string _Description = null;
  }

  public class PopEndTransferEventArgs : EventArgs {
    public int Direction { get {
      return _Direction; } }
    internal int _Direction = 0;
  }

  public class PopErrorEventArgs : EventArgs {
    public int ErrorCode { get {
      return _ErrorCode; } }
    internal int _ErrorCode = 0;
    public string Description { get {
      return _Description; } }
    internal string _Description = null;
  }

  public class PopHeaderEventArgs : EventArgs {
    public string Field { get {
      return _Field; } }
    internal string _Field = null;
    public string Value { get {
      return _Value; } }
    internal string _Value = null;
  }

  public class PopMessageListEventArgs : EventArgs {
    public int MessageNumber { get {
      return _MessageNumber; } }
    internal int _MessageNumber = 0;
    public string MessageUID { get {
      return _MessageUID; } }
    internal string _MessageUID = null;
    public int MessageSize { get {
      return _MessageSize; } }
    internal int _MessageSize = 0;
  }

  public class PopPITrailEventArgs : EventArgs {
    public int Direction { get {
      return _Direction; } }
    internal int _Direction = 0;
    public string Message { get {
      return _Message; } }
    internal string _Message = null;
  }

  public class PopStartTransferEventArgs : EventArgs {
    public int Direction { get {
      return _Direction; } }
    internal int _Direction = 0;
  }

  public class PopTransferEventArgs : EventArgs {
    public int Direction { get {
      return _Direction; } }
    internal int _Direction = 0;
    /// <summary>
    /// A long is used here, so the byte count can pass `int.MaxValue` without overflowing.
    /// </summary>
    public long BytesTransferred { get {
      return _BytesTransferred; } }
    internal long _BytesTransferred = 0;
    public int PercentDone { get {
      return _PercentDone; } }
    internal int _PercentDone = 0;
    /// <summary>
    /// Raw bytes as received. `Text` converts them with `ipw80f.a` on every read and does not cache
    /// the string.
    /// </summary>
    public byte[] TextB {
      get {
        return _TextB; } }
    internal byte[] _TextB = null;
    public string Text { get {
      return nsoftware.core.j2cs.ipw80f.a(TextB); } }
    public bool EOL { get {
      return _EOL; } }
    internal bool _EOL = false;
  }
}
