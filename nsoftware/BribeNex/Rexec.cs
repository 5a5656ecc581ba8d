namespace nsoftware.BribeNex {
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Runtime.InteropServices;
using System.Threading;
using nsoftware.core;
using nsoftware.core.j2cs;

/// <summary>
///   The Rexec component is used to execute commands on a remote host.
/// </summary>
/// <remarks>
///   <para><b>Introduction</b></para>
///   <para>The Rexec component is used, together with the Rlogin component, as an
///   alternative client to the Telnet, R-Exec, and R-Login services.</para>
///   <para>The Rexec component is used to invoke arbitrary commands on a remote host.  Commands
///   supply their output in one of two "channels", <i>stdout</i> or <i>stderr</i>.</para>
///   <para>A Rexec component instance will accept these commands and output, whether on the stdout or
///   stderr channels, as data, as lines detected by the EOL value or its ErrEOL counterpart, or both.  
///   In data-driven scenarios, use the <i>Stdout</i> and <i>Stderr</i> properties to capture this output.  
///   In line-driven scenarios, use the <see cref="OnStdout"/> and <see cref="OnStderr"/> events
///   to capture this output.</para>
///   <para><b>Using Rexec</b></para>
///   <para>Start by configuring the component for the remote host and the user.  Connect
///   to the remote host using <see cref="Connected"/>.  
///   For each <see cref="Execute"/>, control is not returned until the component receives the
///   <see cref="OnDisconnected"/>  event after the command has been executed on the remote host.  
///   For multiple commands set the 
///   <i>AsyncMode</i> configuration value to <i>True</i>.  You can then respond to the reception of stdout
///   or stderr data through the <see cref="OnStdout"/> and <see cref="OnStderr"/> events.  Note 
///   that at the end of each command a <see cref="OnDisconnected"/> event is
///   fired.  Disconnect from the remote host next, using <see cref="Disconnect"/>.</para>
///</remarks>
[DefaultEvent("OnStdout")]
[LicenseProvider(typeof(RexecExtraValues))]
public class Rexec : System.Web.UI.Control, ipw80do  {

  /// <summary>
  /// Releases the validated license before the engine object; the license is cleared so a second
  /// dispose does not dispose it again.
  /// </summary>
  private void MyDispose() {
    if (lob != null) {
      lob.Dispose();
      lob = null;
    }
    // This dereference has no null check, so it relies on the constructor having assigned obj.
    obj.Dispose();
  }

  /// <summary>
  /// Every public property and method forwards to this engine object, which also receives this
  /// instance as the event sink for the callbacks below.
  /// </summary>
  internal ipw80fc obj = null;
  /// <summary>
  /// Runtime license key; null until set explicitly, supplied by the license provider, or fetched
  /// lazily by the RuntimeLicense getter.
  /// </summary>
  private string rtk = null;
  /// <summary>
  /// Private token passed to LicenseManager.LockContext and UnlockContext so only this class can
  /// unlock the context it swaps in.
  /// </summary>
  private static readonly object licenseManagerLock = new object();
  /// <summary>
  /// Placeholders are {0} the control itself, {1} its ID and {2} an HTML message; Render fills
  /// them.
  /// </summary>
  private static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n              <tr><td>{2}</td></tr>\r\n            </table>";

  /// <summary>
  /// Kept separate from GetHttpContext so that any failure reading HttpContext.Current is caught by
  /// the caller's try block.
  /// </summary>
  private static object GetHttpContextBase() {
    return System.Web.HttpContext.Current;
  }
  /// <summary>
  /// Returns null both when there is no current request and when reading the context throws, so
  /// callers treat both cases as "not hosted in ASP.NET".
  /// </summary>
  private static object GetHttpContext() {
    try {
      return GetHttpContextBase();
    }
    catch {
      return null;
    }
  }

/// <summary>
///   Information about the component.  Click to visit the product web page.
/// </summary>
/// <remarks>This property displays information about the toolkit.</remarks>
  [Editor(typeof(AboutRexecTypeEditor), typeof(UITypeEditor))]
  [DefaultValue("IP*Works! V8 - www.nsoftware.com")]
  [Description("Information about the component. Click to visit the product web page.")]
  [ParenthesizePropertyName(true)]
  public string About {
    // Always returns the fixed text, whatever value was assigned.
    get {
      return "IP*Works! V8 - www.nsoftware.com";
    }
    // The setter is empty on purpose so designers and serializers can assign the property without
    // error.
    set {
    }
  }

/// <summary>
///   Runtime license key (derived automatically from the development license).
/// </summary>
  [Browsable(false)]
  [DefaultValue("")]
  [Description("Runtime license key (derived automatically from the development license).")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  [Category("Rexec")]
  public string RuntimeLicense {
    // A non-empty key that was set or cached is returned as it is, with no further lookup.
    get { 
      if (this.rtk != null && this.rtk.Length > 0)
        return this.rtk;
      else {
        // On a miss the key is fetched under product id 22 and cached in rtk; any exception is
        // swallowed and an empty string is returned instead of null.
        try {
          // Passed by reference to the lookup; its value is not read afterwards.
          int rip = 0;
          rtk = ipw80d9.a(22, typeof(Rexec), ref rip);
        }
        catch (System.Exception) {
        }
        return (this.rtk == null) ? "" : this.rtk;
      }
    }
    // Null and empty assignments are ignored, so the current key stays in place.
    set {
      if (value != null && value.Length > 0)
        this.rtk = value;
      // The single character "-" is a reset marker that clears the key so the next get fetches it
      // again.
      if (value == "-") 
        this.rtk = null;
    }
  }

  /// <summary>
  /// The base Dispose runs even if releasing the license or the engine object throws.
  /// </summary>
  public override void Dispose() {
    try {
      MyDispose();
    }
    finally {
      base.Dispose();
    }
  }

  /// <summary>
  /// License returned by LicenseManager.Validate on the non-web path; MyDispose disposes it.
  /// </summary>
  private System.ComponentModel.License lob = null;
  ///<summary>Creates an instance of the Rexec control.</summary>
  public Rexec() : this(null) {
  }

  /// <summary>
  /// Set by the first Disconnect, Config, DoEvents, Execute, Interrupt or Send, so the license
  /// check in those methods runs only once for each instance.
  /// </summary>
  bool rtk_pass = false;
  /// <summary>
  /// With a null container the instance is not added to any container.
  /// </summary>
  public Rexec(IContainer container) {
    if (container != null) container.Add(this);
    
    try {
      // The engine gets this instance twice: once as the owner and once as the ipw80do event sink.
      obj = new ipw80fc(this, this);
      // Set default property values
      obj.a0("");
      // The remote password starts empty.
      obj.d("");
      // The remote user starts empty.
      obj.a("");
      // Default Timeout of 60, which matches the DefaultValue attribute on Timeout.
      obj.aq(60); 
    } catch (ipw80dh) {}

    // Only a runtime ASP.NET request takes the locked path, where the license context is swapped;
    // everywhere else Validate runs directly and its license is kept in lob.
    if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {

      // The lock target is captured in a local so Monitor.Exit releases the same object that
      // Monitor.Enter locked.
      Object tempLockTarget;
      // The lock is on typeof(LicenseManager) so concurrent requests cannot interleave their swaps
      // of the process-wide CurrentContext.
      Monitor.Enter(tempLockTarget = typeof(LicenseManager));
      try {
        // The previous context is saved so the finally block can restore it even when validation
        // fails.
        LicenseContext savedContext = LicenseManager.CurrentContext;
        try {
          LicenseManager.CurrentContext = new ipw80av();
          // CurrentContext must be assigned before LockContext is called, because a locked context
          // can no longer be replaced.
          LicenseManager.LockContext(Rexec.licenseManagerLock);
          // On this path, validation failures are swallowed and the returned license is not
          // stored, so lob stays null.
          LicenseManager.Validate(typeof(Rexec), this);
        }
        catch (System.Exception) {
        }
        finally {
          // Unlocks before restoring: CurrentContext cannot be set back while the context is still
          // locked.
          LicenseManager.UnlockContext(Rexec.licenseManagerLock);
          LicenseManager.CurrentContext = savedContext;
        }
      }
      finally {
        Monitor.Exit(tempLockTarget);
      }
    }
    else {
      // Unlike the web path, this call is not wrapped in try/catch, so a validation failure
      // propagates out of the constructor.
      lob = LicenseManager.Validate(typeof(Rexec), this);
    }
  }
 
  /// <summary>
  ///  Fired immediately after a connection completes (or fails).
  /// </summary>
  /// <remarks>
  ///  This event is fired immediately after a connection completes (or when a connection
  ///  attempt fails).  The StatusCode and Description parameters indicate the result of the
  ///  connection attempt.  A StatusCode of '0' indicates success, and any other value indicates failure.
  /// </remarks>
  [Description("Fired immediately after a connection completes (or fails).")]
  public event OnConnectedHandler OnConnected;

  public delegate void OnConnectedHandler(object sender, RexecConnectedEventArgs e);

  /// <summary>
  ///  Fired to indicate changes in connection state.
  /// </summary>
  /// <remarks>
  ///  This event is fired to indicate changes in the connection process or when the connection process gets blocked 
  ///  during an operation. 
  /// 
  ///  The ConnectionEvent parameter specifies the AuthenticationToken in most cases when an event is fired.
  /// 
  ///  In intervals where an identifiable event is not found (such as login, command execution etc..), 
  ///  the component reports a process code in the format "P_msg" where "msg" is replaced with 
  ///  a process message returned by the blocking operation.
  /// </remarks>
  [Description("Fired to indicate changes in connection state.")]
  public event OnConnectionStatusHandler OnConnectionStatus;

  public delegate void OnConnectionStatusHandler(object sender, RexecConnectionStatusEventArgs e);

  /// <summary>
  ///  Fired when a connection is closed.
  /// </summary>
  /// <remarks>
  ///  This event is fired when a connection is closed (disconnect), either as a result of the 
  ///  remote host closing its side of the connection or as a result of an error.
  /// 
  ///  The StatusCode and Description parameters indicate the reason for closure.  A StatusCode of '0' indicates normal, 
  ///  and any other value indicates closure because of an error.  
  /// </remarks>
  [Description("Fired when a connection is closed.")]
  public event OnDisconnectedHandler OnDisconnected;

  public delegate void OnDisconnectedHandler(object sender, RexecDisconnectedEventArgs e);

  /// <summary>
  ///  Information about errors during data delivery.
  /// </summary>
  /// <remarks>
  ///  The component will fire this event when it encounters errors sending data accross a connection.
  /// 
  ///  ErrorCode is set to an BribeNex error code.  
  /// </remarks>
  [Description("Information about errors during data delivery.")]
  public event OnErrorHandler OnError;

  public delegate void OnErrorHandler(object sender, RexecErrorEventArgs e);

  /// <summary>
  ///  Fired when data (complete lines) come in through stderr.
  /// </summary>
  /// <remarks>
  ///  This event is fired when lines are received through stderr.
  ///  The complete line is available through the Text parameter.  TextB is the unconverted version of Text.
  ///  EOL is set to true if the line is complete, and false otherwise.  This provides the ability
  ///  to process the whole line at once, or to process parts of the line as they arrive.
  /// 
  ///  An application using this approach will typically receive a sequence of events.  When a line is received, the component 
  ///  will fire an OnStderr event with EOL set to false.  When the terminating EOL characters arrive, the OnStderr event will 
  ///  fire with EOL set to true.  The event has now completed, and only the Text parameter is guaranteed to be valid.  Consider the
  ///  component sequentially processing data in the input stream (however it may be received), executing all blocks of code applicable to each block of data received.
  /// 
  ///  Uses for receiving the incoming data line-by-line include capturing XML responses from news requests, scanning and parsing comand
  ///  output, and looking for specific response sequences that cause state changes in connected sockets.  Use the stderr data stream only when remote host-to-client communication is through stderr.
  /// 
  ///  When the end of transmission is reached, either when the 'RemoteHost' closes the connection or RemoteHost runs out of data to sendm the component
  ///  will fire OnStderr one last time with text consisting of the unterminated portion of the incoming stderr data and EOL set to false.
  /// </remarks>
  [Description("Fired when data (complete lines) come in through stderr.")]
  public event OnStderrHandler OnStderr;

  public delegate void OnStderrHandler(object sender, RexecStderrEventArgs e);

  /// <summary>
  ///  Fired when data (complete lines) come in through stdout.
  /// </summary>
  /// <remarks>
  ///  This event is fired when lines are received through stdout.
  ///  The complete line is available through the Text parameter.  TextB is the unconverted version of Text.
  ///  EOL is set to true if the line is complete, and false otherwise.  This provides the ability
  ///  to process the whole line at once, or to process parts of the line as they arrive.
  /// 
  ///  An application using this approach will typically receive a sequence of events.  When a line is received, the component 
  ///  will fire an OnStdout event with EOL set to false.  When the terminating EOL characters arrive, the OnStdout event will 
  ///  fire with EOL set to true.  The event has now completed, and only the Text parameter is guaranteed to be valid.  Consider the
  ///  component sequentially processing data in the input stream (however it may be received), executing all blocks of code applicable to each block of data received.
  /// 
  ///  Uses for receiving the incoming data line-by-line include capturing XML responses from news requests, scanning and parsing comand
  ///  output, and looking for specific response sequences that cause state changes in connected sockets.  Use the stdout data stream only when remote host-to-client communication is through stdout.
  /// 
  ///  When the end of transmission is reached, either when the 'RemoteHost' closes the connection or RemoteHost runs out of data to sendm the component
  ///  will fire OnStdout one last time with text consisting of the unterminated portion of the incoming stdout data and EOL set to false.
  /// </remarks>
  [Description("Fired when data (complete lines) come in through stdout.")]
  public event OnStdoutHandler OnStdout;

  public delegate void OnStdoutHandler(object sender, RexecStdoutEventArgs e);

  /// <summary>
  ///  Gets or sets an object that can be used to synchronize access to this component.
  /// </summary>
  /// <remarks>
  /// This property is meant to give an integration developer an object reference they can lock on for synchronizing access to the component instance. 
  /// It is not used internally by IP*Works and can default to null.  the Object type is used to allow the developer total freedom in the type of synchronization used.
  /// </remarks>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("Gets or sets an object that can be used to synchronize access to this component.")]
  public object SyncRoot {
    // The value is stored and returned by the engine; nothing in this class locks on it.
    get { return ((ipw80fk)this.obj).dj(); }
    set { ((ipw80fk)this.obj).d(value); }
  }

  /// <summary>
  /// Called by the engine when a connect attempt completes or fails. When no handler is attached,
  /// nothing is raised.
  /// </summary>
  void ipw80do.a(int statusCode, string description) {
    if (OnConnected != null) {
      RexecConnectedEventArgs e = new RexecConnectedEventArgs();
      e._StatusCode = statusCode;
      e._Description = description;
      try {
        OnConnected(this, e);
      }
      catch (Exception ex) {
        // An exception thrown by a handler is wrapped with code -1 and handed to the engine, so it
        // does not unwind into the network code.
        ipw80dh tex = new ipw80dh(ex, -1, "External application error: " + ex.Message);
        obj.ag(tex);
        // The wrapped handler error is also reported through OnError. An exception thrown by that
        // OnError handler is not caught here.
        if (OnError != null) {
          RexecErrorEventArgs err = new RexecErrorEventArgs();
          err._ErrorCode = -1;
          err._Description = tex.Message;
          OnError(this, err);
        }
      }
    }
  }

  /// <summary>
  /// Relays connection-status changes from the engine; handler failures are handled the same way as
  /// in the connected callback.
  /// </summary>
  void ipw80do.a(string connectionEvent, int statusCode, string description) {
    if (OnConnectionStatus != null) {
      RexecConnectionStatusEventArgs e = new RexecConnectionStatusEventArgs();
      e._ConnectionEvent = connectionEvent;
      e._StatusCode = statusCode;
      e._Description = description;
      try {
        OnConnectionStatus(this, e);
      }
      catch (Exception ex) {
        ipw80dh tex = new ipw80dh(ex, -1, "External application error: " + ex.Message);
        obj.ag(tex);
        if (OnError != null) {
          RexecErrorEventArgs err = new RexecErrorEventArgs();
          err._ErrorCode = -1;
          err._Description = tex.Message;
          OnError(this, err);
        }
      }
    }
  }

  /// <summary>
  /// Relays the disconnect notification; handler failures are handled the same way as in the
  /// connected callback.
  /// </summary>
  void ipw80do.b(int statusCode, string description) {
    if (OnDisconnected != null) {
      RexecDisconnectedEventArgs e = new RexecDisconnectedEventArgs();
      e._StatusCode = statusCode;
      e._Description = description;
      try {
        OnDisconnected(this, e);
      }
      catch (Exception ex) {
        ipw80dh tex = new ipw80dh(ex, -1, "External application error: " + ex.Message);
        obj.ag(tex);
        if (OnError != null) {
          RexecErrorEventArgs err = new RexecErrorEventArgs();
          err._ErrorCode = -1;
          err._Description = tex.Message;
          OnError(this, err);
        }
      }
    }
  }

  /// <summary>
  /// The error relay itself: when an OnError handler throws, the failure goes only to the engine,
  /// never back into OnError, so it cannot recurse.
  /// </summary>
  void ipw80do.c(int errorCode, string description) {
    if (OnError != null) {
      RexecErrorEventArgs e = new RexecErrorEventArgs();
      e._ErrorCode = errorCode;
      e._Description = description;
      try {
        OnError(this, e);
      }
      catch (Exception ex) {
        ipw80dh tex = new ipw80dh(ex, -1, "External application error: " + ex.Message);
        obj.ag(tex);
      }
    }
  }

  /// <summary>
  /// Stderr chunk relay: only the raw bytes and the EOL flag are set, and no text conversion
  /// happens here.
  /// </summary>
  void ipw80do.a(byte[] text, bool EOL) {
    if (OnStderr != null) {
      RexecStderrEventArgs e = new RexecStderrEventArgs();
      e._TextB = text;
      e._EOL = EOL;
      try {
        OnStderr(this, e);
      }
      catch (Exception ex) {
        ipw80dh tex = new ipw80dh(ex, -1, "External application error: " + ex.Message);
        obj.ag(tex);
        if (OnError != null) {
          RexecErrorEventArgs err = new RexecErrorEventArgs();
          err._ErrorCode = -1;
          err._Description = tex.Message;
          OnError(this, err);
        }
      }
    }
  }

  /// <summary>
  /// Stdout chunk relay, handled the same way as the stderr relay.
  /// </summary>
  void ipw80do.b(byte[] text, bool EOL) {
    if (OnStdout != null) {
      RexecStdoutEventArgs e = new RexecStdoutEventArgs();
      e._TextB = text;
      e._EOL = EOL;
      try {
        OnStdout(this, e);
      }
      catch (Exception ex) {
        ipw80dh tex = new ipw80dh(ex, -1, "External application error: " + ex.Message);
        obj.ag(tex);
        if (OnError != null) {
          RexecErrorEventArgs err = new RexecErrorEventArgs();
          err._ErrorCode = -1;
          err._Description = tex.Message;
          OnError(this, err);
        }
      }
    }
  }

  /// <summary>
  /// Outputs the placeholder table only when there is no HTTP context, which appears to be the
  /// design-time case; during a real request the control renders nothing.
  /// </summary>
  protected override void Render(HtmlTextWriter output) {
    if (HttpContext.Current == null) {
      output.Write(string.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from Fabrikam Labs - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
    }
  }


  /// <summary>
  ///   A set of properties related to firewall access.
  /// </summary>
  /// <remarks>
  ///   This is a set of properties used to access a firewall.  Use this to configure
  ///   <b>FirewallType</b>, <b>FirewallHost</b>, <b>FirewallPort</b>,
  ///   <b>FirewallUser</b> and <b>FirewallPassword</b> in one stop.
  ///   Setting the FirewallType property to a non-zero value will cause all
  ///   TCP connections made by the component to be made through a firewall
  ///   of the specified type.
  /// </remarks>
  [Category("Rexec")]
  [Description("A set of properties related to firewall access.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  [Browsable(true)]
  public Firewall Firewall {
    get {
      ipw80ae ret = obj.cz();
      // Each get wraps the engine's current settings in a new Firewall, or returns null when the
      // engine has none.
      return (ret != null) ? new Firewall(ret) : null;
    }
    set {
      try {
        ((ipw80cr)obj).a(value != null ? value.Unwrap() : null);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }
  /// <summary>
  /// The designer serializes Firewall only when a value is present.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  private bool ShouldSerializeFirewall() { return Firewall != null; }

/// <summary>
///   The number of bytes actually sent after an assignment to Stdin.
/// </summary>
/// <remarks>
///   This value, examined after an assignment to Stdin, indicates the number of
///   bytes actually sent to the remote host.  The associated value of this event
///   must be examined to verify that all bytes are sent before any subsequent data transfer is attempted.
/// </remarks>
  [Browsable(false)]
  [DefaultValue(0)]
  [Description("The number of bytes actually sent after an assignment to Stdin.")]
  [ReadOnly(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public int BytesSent {
    get {
      // Valid only right after assigning Stdin; compare it with the length that was sent to detect
      // a partial send.
      return obj.cw();
    }
  }


/// <summary>
///   The command to be sent to the remote host.
/// </summary>
/// <remarks>
///   This value contains the command that will be executed on the 
///   remote host.  This must be set prior to the call of the <see cref="Execute"/> method.
/// 
///    A typical calling sequence is:
/// 
///    <code>
///    rexec1.Connected = true;
///    rexec1.Command = "ls -l";
///    rexec1.Execute(rexec1.Command);
///    </code>
/// 
///    Use the OnStdout event or Stdout property to read the output of the executing command.
/// </remarks>
  [Browsable(true)]
  [DefaultValue("")]
  [Description("The command to be sent to the remote host.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public string Command {
    get { return obj.q(); }
    set {
      try {
        obj.h(value);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }


/// <summary>
///   Shows whether the component is connected.
/// </summary>
/// <remarks>
///   This setting can be used to initiate, inspect, or close the connection.
/// 
///   Connected is set to True to initiate a connection.  This can be done in design mode, prior to setting the RemoteHost and RemotePort properties at runtime.
///   If the connection cannot be established, an error is returned.  If successful, Connected remains set to True, indicating that the connection is active.
/// 
///   To close the connection call <see cref="Disconnect()"/>.  
/// </remarks>
  [Category("Rexec")]
  [DefaultValue(false)]
  [Description("Shows whether the component is connected.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  public bool Connected {
    get {
      return obj.cu();
    }
    set {
      try {
        ((ipw80cr)obj).d(value);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }

/// <summary>
///   Disonnects from the remote host.
/// </summary>
/// <remarks>
///   Disonnect breaks the connection with the remote host.
/// <para></para>  
/// <para><i>Note: Executing <see cref="Disconnect"/> may discard buffered data prior to transmition, causing an
/// <see cref="OnError"/> event if the client software or component component sends a Close command with SO_LINGER set to off.
/// (As of Winsock 2, SO_LINGER default is on and negative SO_LINGER values are unsupported.)  Avoid this problem by performing
/// handshaking or counting the number of packets and insert sufficient delays between Send and Close commands.</i>
/// </para>
/// </remarks>
  public void Disconnect() {
    // The license check runs on the first call of any gated method, before the engine is touched.
    if (rtk_pass == false) {
      ipw80d9.a(22, typeof(Rexec), rtk);
      rtk_pass = true;
    }
    try {
      // Engine errors surface to the caller as BribeNexRexecException, which wraps the original
      // error.
      obj.aq();
    }
    catch (ipw80dh  e)  {
      throw new BribeNexRexecException(e);
    }
  }

/// <summary>
///   If True, the connection has closed, and there is no buffered data available.
/// </summary>
/// <remarks>
///   The value of EOF indicates the end-of-file state of the connection.  If True, all data has been
///   consumed and the peer has closed the connection.
/// </remarks>
  [Browsable(true)]
  [DefaultValue(true)]
  [Description("If True, the connection has closed, and there is no buffered data available.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [ReadOnly(true)]
  [Category("Rexec")]
  public bool EOF {
    get {
      return obj.v();
    }
  }


/// <summary>
///   Used to break the stdout data stream into chunks separated by its value.
/// </summary>
/// <remarks>
///   The <see cref="OnStdout"/> event fires whenever a set of bytes matching the value of of
///   EOL are received in the stdout data stream.  It will not be received
///   in the TextB block, but its length (for straight binary data, not counting the
///   terminating EOL, ErrEOL, or EOLB) will be reported in the Line parameter.
/// </remarks>
  [Browsable(false)]
  [Description("Used to break the stdout data stream into chunks separated by its value.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public byte[] EOLB {
    get {
      return obj.ct();
    }
    set {
      try {
        // The array is cloned so later changes to the caller's array do not alter the delimiter in
        // use.
        obj.k((value != null) ? (byte[])value.Clone() : null);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }

/// <summary>
///   Used to break the stdout data stream into chunks separated by its value.
/// </summary>
/// <remarks>
///   The <see cref="OnStdout"/> event fires whenever a set of bytes matching the value of of
///   EOL are received in the stdout data stream.  It will not be received
///   in the Text block, but its length will be reported in the Line parameter.
/// 
///   The value of EOL is by default the singleton ASCII value 10 (newline character LF).
/// </remarks>
  [Browsable(false)]
  [DefaultValue("ASCII code 10 (newline)")]
  [Description("Used to break the stdout data stream into chunks separated by its value.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public string EOL {
    get {
      // Text view of the same bytes that EOLB gets and sets, so setting either one replaces the
      // other.
      return ipw80f.a(obj.ct());
    }
    set {
      try {
        obj.k(ipw80f.a(value));
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }

  /// <summary>
  /// Sets the delimiter from a slice of value; for example offset 2 and length 2 over {1,2,13,10}
  /// selects {13,10}.
  /// </summary>
  public void SetEOL(byte[] value, int offset, int length) {
    try {
      obj.k(ipw80fa.j(value, offset, length));
    }
    catch (ipw80dh e) {
      throw new BribeNexRexecException(e);
    }
  }


/// <summary>
///   Used to break the stderr data stream into chunks separated by its value.
/// </summary>
/// <remarks>
///   The <see cref="OnStderr"/> event fires whenever a set of bytes matching the value of of
///   ErrEOL are received in the stderr data stream.  It will not be received
///   in the TextB block, but its length (for straight binary data) will be reported in the
///   Line parameter.
/// </remarks>
  [Browsable(false)]
  [Description("Used to break the stderr data stream into chunks separated by its value.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public byte[] ErrEOLB {
    get {
      return obj.t();
    }
    set {
      try {
        // The array is cloned here as well, to isolate the stderr delimiter from the caller's
        // array.
        obj.b((value != null) ? (byte[])value.Clone() : null);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }

/// <summary>
///   Used to break the stderr data stream into chunks separated by its value.
/// </summary>
/// <remarks>
///   The <see cref="OnStderr"/> event fires whenever a set of bytes matching the value of of
///   ErrEOL are received in the stderr data stream.  It will not be received
///   in the Text block, but its length will be reported in the Line parameter.
/// 
///   The value of ErrEOL is by default the singleton ASCII value 10
///   (newline character LF).
/// </remarks>
  [Browsable(false)]
  [DefaultValue("ASCII code 10 (newline)")]
  [Description("Used to break the stderr data stream into chunks separated by its value.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public string ErrEOL {
    get {
      // Text view of the same bytes that ErrEOLB gets and sets.
      return ipw80f.a(obj.t());
    }
    set {
      try {
        obj.b(ipw80f.a(value));
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }

  /// <summary>
  /// Same slicing as SetEOL, applied to the stderr delimiter.
  /// </summary>
  public void SetErrEOL(byte[] value, int offset, int length) {
    try {
      obj.b(ipw80fa.j(value, offset, length));
    }
    catch (ipw80dh e) {
      throw new BribeNexRexecException(e);
    }
  }


/// <summary>
///   The error message returned when any of the steps prior to command execution fail.
/// </summary>
/// <remarks>
///   If the <see cref="OnError"/> event is fired during the connection/authentication steps prior to 
///   command execution, this property will be set to contain the error message
///   from the remote host.
/// </remarks>
  [Browsable(true)]
  [DefaultValue("")]
  [Description("The error message returned when any of the steps prior to command execution fail.")]
  [ReadOnly(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public string ErrorMessage {
    get { return obj.s(); }
  }


/// <summary>
///   The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
/// </summary>
/// <remarks>
///   If set, this should contain either the name or the IP address assigned to the local
///   network interface through which connections are made.  This is useful only for hosts
///   with multiple interfaces.  The operating system chooses a suitable interface when it
///   creates the initial connection socket if the value of LocalHost configuration remains "empty."
/// </remarks>
  [Browsable(true)]
  [DefaultValue("")]
  [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public string LocalHost {
    get { return obj.z(); }
    set {
      try {
        obj.ap(value);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }


/// <summary>
///   The TCP port in the local host where the component binds.
/// </summary>
/// <remarks>
///   If set, this is the TCP port in the local host where the component binds.  It
///   must be set before a connection is attempted.  The operating system default is
///   used if the value of LocalPort is zero, which is the default.
/// </remarks>
  [Browsable(false)]
  [DefaultValue(0)]
  [Description("The TCP port in the local host where the component binds.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public int LocalPort {
    get { return obj.y(); }
    set {
      try {
        obj.s(value);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }


/// <summary>
///   The address of the remote host.  Domain names are resolved to IP addresses.
/// </summary>
/// <remarks>
///   This is the address of the remote host that will be connected to when the 
///   Connected property is set to True.  This value can be set as a domain name or an IP address.  
///   If a domain name is specified, it is resolved to the equivalent IP value.
/// 
///   Note that the RemoteHost must be set before the connection is attempted.
/// </remarks>
  [Browsable(true)]
  [DefaultValue("")]
  [Description("The address of the remote host.  Domain names are resolved to IP addresses.")]
  [Category("Rexec")]
  public string RemoteHost {
    get { return obj.cy(); }
    set {
      try {
        obj.a0(value);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }

/// <summary>
///   The password of the user on the remote host.
/// </summary>
/// <remarks>
///   The password is the past phrase used to authenticate the user in the remotehost.
/// </remarks>
  [Browsable(true)]
  [DefaultValue("")]
  [Description("The password of the user on the remote host.")]
  [Category("Rexec")]
  public string RemotePassword {
    get { return obj.a(); }
    set {
      try {
        obj.d(value);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }


/// <summary>
///   The remote exec service port (default is 512).
/// </summary>
/// <remarks>
///   The remote exec service port. Default value is 512.
/// </remarks>
  [Browsable(false)]
  [DefaultValue(512)]
  [Description("The remote exec service port (default is 512).")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public int RemotePort {
    get { return obj.c2(); }
    set {
      try {
        obj.v(value);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }

/// <summary>
///   The id of the user on the remote host.
/// </summary>
/// <remarks>
///   The RemoteUser is the user id for authentication on the remote host.
/// </remarks>
  [Browsable(true)]
  [DefaultValue("")]
  [Description("The id of the user on the remote host.")]
  [Category("Rexec")]
  public string RemoteUser {
    get { return obj.b(); }
    set {
      try {
        obj.a(value);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }

/// <summary>
///   Returns the standard error output (stderr) from the remote application.
/// </summary>
/// <remarks>
///   This property is populated with the standard error output (stderr) for the command that has been executed.
/// 
///   It typically contains error messages but it may also contain other output.  Information is written to this 
///   property approximately at the time of the OnStderr event.
/// 
///   If EOL is set to "", this property is populated at the end of the command execution.
/// </remarks>
  [Browsable(false)]
  [Description("Returns the standard error output (stderr) from the remote application.")]
  [ReadOnly(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public byte[] StderrB {
    get {
      return obj.o();
    }
  }

/// <summary>
///   Returns the standard error output (stderr) from the remote application.
/// </summary>
/// <remarks>
///   This property is populated with the standard error output (stderr) for the command that has been executed.
/// 
///   It typically contains error messages but it may also contain other output.  Information is written to this 
///   property approximately at the time of the OnStderr event.
/// 
///   If EOL is set to "", this property is populated at the end of the command execution.
/// </remarks>
  [Browsable(true)]
  [DefaultValue("")]
  [Description("Returns the standard error output (stderr) from the remote application.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public string Stderr {
    get {
      return ipw80f.a(obj.o());
    }
  }


/// <summary>
///   A string of data to be sent to the remote host while connected.
/// </summary>
/// <remarks>
///   This property allows the component to send data to the remote host's
///   stdin stream to provide input for the executing command.
/// </remarks>
  [Browsable(false)]
  [Description("A string of data to be sent to the remote host while connected.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public byte[] StdinB {
    get {
      // Write-only in effect: the getter always returns a new empty array, never the data that was
      // sent.
      return new byte[0];
    }
    set {
      try {
        // Assigning sends the data at once; check BytesSent afterwards for a partial send.
        obj.a((value != null) ? (byte[])value.Clone() : null);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }

/// <summary>
///   A string of data to be sent to the remote host while connected.
/// </summary>
/// <remarks>
///   This property allows the component to send data to the remote host's
///   stdin stream to provide input for the executing command.
/// </remarks>
  [Browsable(false)]
  [DefaultValue("")]
  [Description("A string of data to be sent to the remote host while connected.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public string Stdin {
    get {
      // Always empty; Stdin only sends, it cannot be read back.
      return "";
    }
    set {
      try {
        obj.a(ipw80f.a(value));
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }

  /// <summary>
  /// Sends only value[offset .. offset+length) to the remote stdin.
  /// </summary>
  public void SetStdin(byte[] value, int offset, int length) {
    try {
      obj.a(ipw80fa.j(value, offset, length));
    }
    catch (ipw80dh e) {
      throw new BribeNexRexecException(e);
    }
  }

/// <summary>
///   Provides the standard output (stdout) from the remote application.
/// </summary>
/// <remarks>
///    This property is populated with the standard output (stdout) for the command that has been executed.
/// 
///   It typically contains the output of the command but it may also contain some error messages.  Information is written to this 
///   property approximately at the time of the OnStdout event.
/// 
///   If EOL is set to "", this property is populated at the end of the command execution.
/// </remarks>
  [Browsable(false)]
  [Description("Provides the standard output (stdout) from the remote application.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [ReadOnly(true)]
  [Category("Rexec")]
  public byte[] StdoutB {
    get {
      return obj.w();
    }
  }

/// <summary>
///   Provides the standard output (stdout) from the remote application.
/// </summary>
/// <remarks>
///   This property is populated with the standard output (stdout) for the command that has been executed.
/// 
///   It typically contains the output of the command but it may also contain some error messages. Information is written to this
///   property approximately at the time of the OnStdout event.
/// 
///   If EOL is set to "", this property is populated at the end of the command execution.
/// </remarks>
  [Browsable(true)]
  [DefaultValue("")]
  [Description("Provides the standard output (stdout) from the remote application.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Rexec")]
  public string Stdout {
    get {
      return ipw80f.a(obj.w());
    }
  }


/// <summary>
///   A timeout for the component.
/// </summary>
/// <remarks>
///   The Timeout property governs the component's behavior when blocking.  
///   If the component requires more time than the Timeout value to complete an operation, a 
///   timeout error is returned.  
/// <para></para>
///   Possible values are:
///   <list type="table">
///     <listheader>
///       <term>Value</term>
///       <description>Action</description>
///     </listheader>
///     <item>
///       <term>0</term>
///       <description>The component operates in blocking mode.  Function calls will block indefinately until they succeed or fail.</description>
///     </item>
///     <item>
///       <term>&gt;0 (default 60)</term>
///       <description>The component operates in blocking mode with the specified Timeout.  
///       If the function is blocking for longer than the supplied value, the component returns an error (indicating a timeout).</description>
///     </item>
///     <item>
///       <term>-1</term>
///       <description>The component operates in non-blocking mode.  </description>
///     </item>
///   </list>
///  <para></para>
///  <para><b>Note:</b>The component will disconnect if internal consistency is jeapordized due to Timeout elapsing during a blocking component operation.</para>
/// </remarks>
  [Browsable(true)]
  [DefaultValue(60)]
  [Description("A timeout for the component.")]
  [Category("Rexec")]
  public int Timeout {
    get { return obj.da(); }
    set {
      try {
        obj.aq(value);
      }
      catch (ipw80dh e) {
        throw new BribeNexRexecException(e);
      }
    }
  }


/// <summary>
///   This method allows the user to view or modify the current configuration (advanced) settings of the component.  
/// </summary>
/// <remarks>
///   This method provides a direct query/set mechanism into the component.  This is useful for adjusting
///   protocol-level configuration settings and for debugging.
///
///   ConfigurationString is a string of semicolon-separated name-value pairs.  Calling Config("configurationstring")
///   is equivalent to setting PropertyName=Value for each name-value pair.
/// 
///   Config is useful if a property is not directly supported by the control.
/// </remarks>
  public string Config(string configurationString) {
    if (rtk_pass == false) {
      ipw80d9.a(22, typeof(Rexec), rtk);
      rtk_pass = true;
    }
    try {
      // Both reads and writes of settings go through this single string call; the result is the
      // engine's reply.
      return obj.a2(configurationString);
    }
    catch (ipw80dh e) {
      throw new BribeNexRexecException(e);
    }
  }


  /// <summary>
  ///   Process events from the underlying socket component.
  /// </summary>
  /// <remarks>
  ///   This method processes events from the underlying network code.
  ///   All component events (such as Rlogin's OnConnected) are
  ///   queued within this component until a call to DoEvents is made. Use this
  ///   function to force queued events to be released.
  /// 
  ///   DoEvents() will not cause component events to fire unless
  ///   a call is made to it.
  /// </remarks>
  public void DoEvents() {
    if (rtk_pass == false) {
      ipw80d9.a(22, typeof(Rexec), rtk);
      rtk_pass = true;
    }
    try {
      // Queued events fire from inside this call, on the caller's thread.
      obj.c9();
    }
    catch (ipw80dh  e)  {
      throw new BribeNexRexecException(e);
    }
  }


/// <summary>
///   Execute a command on the remote host.
/// </summary>
/// <remarks>
///   This method causes the given command to be executed on the remote host.
///
///   By default, this method runs synchronously and will block until the
///   connection to the host is closed (<see cref="OnDisconnected"/> is received).
///   This operation can be made asynchronous by using <see cref="Config"/> and setting the configuration setting "AsyncMode" to True.
///   This should be done after making the connection to the host.
///
///   Output AsyncMode true can be useful when interacting with commands that query and wait for user input.
///   These types of applications may require asynchronous operation for an indefinite period.
///   Processing the received data typically requires invoking <see cref="DoEvents()"/> until the command output ends.
///
///   A typical execution entails:
///
///	 <code>
///		rexec.Connected = true;
///		rexec.Execute("ls -l");
///	 </code>
///
///   Use the Send method using non-blocking mode to send data to the remote host's stdin after the command has been sent using Execute. 
///   Use the OnStdout event or Stdout property to read the output of the executing command.
/// </remarks>
  public void Execute(string command) {
    if (rtk_pass == false) {
      ipw80d9.a(22, typeof(Rexec), rtk);
      rtk_pass = true;
    }
    try {
      // Blocks until the remote side disconnects unless AsyncMode has been set through Config.
      obj.i(command);
    }
    catch (ipw80dh e) {
      throw new BribeNexRexecException(e);
    }
  }


  /// <summary>
  ///   Interrupt operations on this object
  /// </summary>
  public void Interrupt() {
    if (rtk_pass == false) {
      ipw80d9.a(22, typeof(Rexec), rtk);
      rtk_pass = true;
    }
    try {
      // Interrupts the operation that is currently running on this instance.
      obj.a0();
    }
    catch (ipw80dh  e)  {
      throw new BribeNexRexecException(e);
    }
  }

/// <summary>
///   Sends data to the remote application.
/// </summary>
  public void Send(byte[] text) {
    if (rtk_pass == false) {
      ipw80d9.a(22, typeof(Rexec), rtk);
      rtk_pass = true;
    }
    try {
      // The buffer goes to the engine as is, without being cloned as the Stdin setters do.
      obj.c(text);
    }
    catch (ipw80dh e) {
      throw new BribeNexRexecException(e);
    }
  }

}

/// <summary>
/// License provider named by the LicenseProvider attribute on Rexec; LicenseManager.Validate calls
/// it.
/// </summary>
internal class RexecExtraValues : LicenseProvider {
  public override License GetLicense(LicenseContext context, Type type, Object instance, bool allowExceptions) {
    int rip = 0;
    ipw80c licInfo = null;

    // With no context, returns null, which LicenseManager treats as no license.
    if (null == context) return null;

    if (context.UsageMode == LicenseUsageMode.Runtime) {
      // At runtime a key saved by the context takes priority and is copied into the instance's
      // RuntimeLicense.
      String key = context.GetSavedLicenseKey(type, null);
      if (key != null) {
        // The key gets a terminating NUL before conversion.
        licInfo = new ipw80c(ipw80fa.d(key + "\0"));
        // The cast assumes the instance is a Rexec; any other instance type throws here.
        Rexec c = (Rexec)instance;
        c.RuntimeLicense = key;
      }
      if (licInfo != null) return licInfo;
    }
    // If no saved key was found, or at design time, the key is looked up and saved into the
    // context so a later runtime context can find it.
    if (licInfo == null) {
      String key = null;
      try {
        key = ipw80d9.a(22, type, ref rip);
      }
      catch (Exception) {
      }
      if (key != null) context.SetSavedLicenseKey(type, key);
    }
    // On this path a license object is still returned, built with a null argument rather than the
    // looked-up key.
    return new ipw80c(null);
  }
}

[System.Runtime.InteropServices.ComVisible(false)]
public class AboutRexecTypeEditor : ipw80e0 {
  public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
    // The id 22 is the same product id the license lookups in Rexec use.
    return a(22, context, provider, value);
  }
}

} // nsoftware.BribeNex namespace
