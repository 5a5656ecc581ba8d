/*
 * Exposes a SOAP client engine (SoapCore, held in cSoap) as an ASP.NET control. Properties and
 * methods pass straight through to cSoap and rethrow its CoreException as BribeNexSoapException.
 * The core calls back through the ISoapEvents methods, which copy their arguments into event-args
 * objects and raise the public events. The constructor creates the core, seeds its settings and
 * validates a license through LicenseManager, and the Methods region gates calls with a runtime
 * key check that is cached per instance in rtk_pass. Dispose releases the stored license and the
 * core.
 */
namespace nsoftware.BribeNex {
  using System;
  using System.Drawing.Design;
  using System.ComponentModel;
  using System.ComponentModel.Design;
  using System.Web;
  using System.Web.UI;
  using System.Threading;
  using System.Runtime.CompilerServices;

  using nsoftware.BribeNex;

  /// <summary>
  /// LicenseManager.Validate, called in the constructor, reads this attribute to find the provider
  /// type; DefaultEvent names the event a designer wires up when the control is double-clicked.
  /// </summary>
  [System.ComponentModel.LicenseProviderAttribute(typeof(SoapExtraValues))]
  [System.ComponentModel.DefaultEvent("OnTransfer")]
  public class Soap : System.Web.UI.Control, nsoftware.core.ISoapEvents {
    
    /// <summary>
    /// Created once in the constructor and read by every property, event method and public method
    /// here; Dispose hands it back through MyDispose.
    /// </summary>
    internal nsoftware.core.SoapCore cSoap;
    
    /// <summary>
    /// Set only by the design-time or no-request branch of the constructor; the in-request branch
    /// drops the License it validates, so this stays null there and MyDispose skips it.
    /// </summary>
    private System.ComponentModel.License licenseOb;
    /// <summary>
    /// Cached runtime key, filled lazily by the RuntimeLicense getter or stored by its setter;
    /// CheckRuntimeLicense passes this field, not the getter, so it may still be null then.
    /// </summary>
    private String rtk;
    /// <summary>
    /// Turns true only after CheckRuntimeKey returns without throwing; while it is false every
    /// gated call repeats the check.
    /// </summary>
    private bool rtk_pass = false;


#region Members

    
    // Event Delegates
    public delegate void OnConnectedHandler(object sender, SoapConnectedEventArgs e);
    public delegate void OnConnectionStatusHandler(object sender, SoapConnectionStatusEventArgs e);
    public delegate void OnDisconnectedHandler(object sender, SoapDisconnectedEventArgs e);
    public delegate void OnEndTransferHandler(object sender, SoapEndTransferEventArgs e);
    /// <summary>
    /// Besides core-reported errors, OnError also receives the failures of other event handlers,
    /// with code -1.
    /// </summary>
    public delegate void OnErrorHandler(object sender, SoapErrorEventArgs e);
    public delegate void OnHeaderHandler(object sender, SoapHeaderEventArgs e);
    /// <summary>
    /// The handler may change Accept; FireRedirect copies it back into the array the core passed
    /// in.
    /// </summary>
    public delegate void OnRedirectHandler(object sender, SoapRedirectEventArgs e);
    public delegate void OnSetCookieHandler(object sender, SoapSetCookieEventArgs e);
    public delegate void OnStartTransferHandler(object sender, SoapStartTransferEventArgs e);
    public delegate void OnStatusHandler(object sender, SoapStatusEventArgs e);
    public delegate void OnTransferHandler(object sender, SoapTransferEventArgs e);
    
    /// <summary>
    /// Static key shared by all instances for LicenseManager.LockContext and UnlockContext; the
    /// unlock must pass this same object, or LicenseManager refuses it.
    /// </summary>
    static Object licenseManagerLock = new Object();

    /// <summary>
    /// Composite format with three slots: {0} gets the control itself (its ToString), {1} its ID
    /// and {2} a text line; Render fills it only when there is no HttpContext.
    /// </summary>
    private static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n              <tr><td>{2}</td></tr>\r\n            </table>";

    /// <summary>
    /// HttpContext.Current is null outside an ASP.NET request, for example in a designer or a plain
    /// process.
    /// </summary>
    static Object GetHttpContextBase() { return System.Web.HttpContext.Current; }
    /// <summary>
    /// Any exception thrown while reading the context is treated as having no context, so callers
    /// see null instead of a throw.
    /// </summary>
    static Object GetHttpContext() { 
      try { return GetHttpContextBase(); } catch { return null; } 
    }
#endregion
  
#region Constructors
    
    /// <summary>
    ///   The Soap class constructor.
    /// </summary>
    public Soap() : this(null) {}
  
    /// <summary>
    ///   The Soap class constructor.
    /// </summary>
    public Soap(System.ComponentModel.IContainer container) {
        
      // The default constructor passes null here, so only designer-created instances are added to
      // a container, which then disposes them along with itself.
      if (container != null)
        container.Add(this);

      // Seeds the core's settings; several, such as Timeout 60, SOAPEncoding and
      // TransferredDataLimit 65536, equal the DefaultValue attributes on the matching properties,
      // which designers compare against when deciding what to serialize, so keep both in step. A
      // CoreException stops the remaining setters and is swallowed, leaving those settings at the
      // core's own initial values.
      try {
        // The control is passed for both arguments; because it implements ISoapEvents, the core's
        // callbacks land in the Fire methods of this class.
        cSoap = new nsoftware.core.SoapCore(this, this);
        cSoap.SetAccept("");
        cSoap.SetActionURI("");
        cSoap.SetAuthScheme(0);
        cSoap.SetFollowRedirects(0);
        cSoap.SetLocalFile("");
        cSoap.SetMethod("");
        cSoap.SetMethodURI("");
        cSoap.SetPassword("");
        cSoap.SetSOAPEncoding("http://schemas.xmlsoap.org/soap/encoding/");
        cSoap.SetTimeout(60);
        cSoap.SetTransferredDataLimit(65536L);
        cSoap.SetURL("");
        cSoap.SetUser("");
        cSoap.SetXPath("");
      }
      catch (nsoftware.core.CoreException) {
      }
      
      // By De Morgan this branch runs only when a request context exists and LicenseManager is in
      // Runtime mode; design time, or no request at all, falls to the else branch.
      if (!((GetHttpContext() == null) || (System.ComponentModel.LicenseManager.CurrentContext.UsageMode != System.ComponentModel.LicenseUsageMode.Runtime))) {
        // CurrentContext is process-wide, so the swap below is serialized across every instance
        // and thread constructing at once.
        lock (typeof(System.ComponentModel.LicenseManager)) {
          // Saved so the finally block can put back whatever context was active before this
          // constructor changed it.
          System.ComponentModel.LicenseContext savedLicenseContext = System.ComponentModel.LicenseManager.CurrentContext;
          try {
            // A RuntimeLicenseContext is installed only for the length of this Validate call.
            System.ComponentModel.LicenseManager.CurrentContext = new nsoftware.core.RuntimeLicenseContext();
            // Locking stops other code from replacing CurrentContext while Validate runs against
            // the context just installed.
            System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
            // The returned License is not kept and any exception is caught, so on this path
            // construction goes on whatever Validate decides; licenseOb stays null.
            System.ComponentModel.LicenseManager.Validate(typeof(Soap), this);
          }
          catch (System.Exception ){
          }
          finally {
            // Unlock comes before the restore because LicenseManager rejects setting
            // CurrentContext while it is locked; swapping these two lines would make the restore
            // throw inside finally.
            System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
            System.ComponentModel.LicenseManager.CurrentContext = savedLicenseContext;
          }
        }
      }
      else {
        // Outside the in-request runtime case, a failed Validate throws out of the constructor; on
        // success the License is kept so MyDispose can release it.
        licenseOb = System.ComponentModel.LicenseManager.Validate(typeof(BribeNex.Soap), this);
      }
    }
    
#endregion

#region Runtime License
    
    /// <summary>
    /// Nulling licenseOb after disposing it means a repeated call skips it; the core is disposed
    /// last.
    /// </summary>
    private void MyDispose() {
      if (licenseOb != null) {
        licenseOb.Dispose();
        licenseOb = null;
      }
      cSoap.Dispose();
    }
    
    [Description("Runtime license key (derived automatically from the development license).")]
    [Browsable(false)]
    [DefaultValue("")]
    [Category("SOAP")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public String RuntimeLicense {
      // Returns a non-empty cached key directly; otherwise it asks LicenseHelper once more, so an
      // empty result is retried on the next read.
      get {
        if (rtk != null && rtk.Length > 0) 
          return rtk;
        else {
          try {
            int sl = 0;
            // 55 is also passed to CheckRuntimeKey; keep the two calls using the same value. sl is
            // filled by reference and not read afterwards.
            rtk = nsoftware.core.LicenseHelper.GetRuntimeKey(55, typeof(Soap), ref sl);
          } catch (System.Exception) {}
          // A failed or null lookup yields "", so this getter does not return null.
          return rtk == null ? "" : rtk;
        }
      }
      // Null or "" leaves the cached key as it was. For "-" the first test stores "-" (length 1),
      // then the second test sets rtk to null, so assigning "-" clears the key and the next get
      // looks it up again.
      set { 
        if (value != null && value.Length > 0) {
          rtk = value;
        }
        if (value == "-")
          rtk = null;
      }
    }

    /// <summary>
    /// Runs the key check at most once after a success; if CheckRuntimeKey throws, rtk_pass stays
    /// false and the exception reaches the caller of the public method.
    /// </summary>
    private void CheckRuntimeLicense() {
      if (!rtk_pass) {
        nsoftware.core.LicenseHelper.CheckRuntimeKey(55, typeof(Soap), rtk);
        rtk_pass = true;
      }
    }
#endregion
    
    /// <summary>
    /// finally makes base.Dispose run even when MyDispose throws.
    /// </summary>
    public override void Dispose() {
       try { MyDispose(); } finally { base.Dispose(); }
    }
    
    /// <summary>
    /// Writes markup only when HttpContext.Current is null, which is the designer case; inside a
    /// real request the control renders nothing.
    /// </summary>
    protected override void Render(HtmlTextWriter output) {
      if (System.Web.HttpContext.Current == null) {
        // this fills {0} through its ToString and ID fills {1}; the literal text is the third
        // argument.
        output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from Vendor Corp - <a href='http://www.vendor.example/'>www.vendor.example</a>."));
      }
    }
  
#region Properties
  
    [Description("Information about the component. Click to visit the product web page.")]
    [ParenthesizePropertyName(true)]
    [DefaultValue("IP*Works! V8 - www.vendor.example")]
	[Editor(typeof(BribeNex.AboutSoapTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public String About { 
      // The getter returns fixed text and the setter discards its value, so a designer can assign
      // the property with no effect.
      get { return "IP*Works! V8 - www.vendor.example"; } 
      set {}
    }
    /// <summary>
    /// Each event is null until a handler is attached; the matching Fire method tests that first
    /// and builds no event args when nobody listens.
    /// </summary>
    [Description("Fired immediately after a connection completes (or fails).")]
    public event OnConnectedHandler OnConnected;
    [Description("Fired to indicate changes in connection state.")]
    public event OnConnectionStatusHandler OnConnectionStatus;
    [Description("Fired when a connection is closed.")]
    public event OnDisconnectedHandler OnDisconnected;
    [Description("Fired when a document finishes transferring.")]
    public event OnEndTransferHandler OnEndTransfer;
    /// <summary>
    /// Raised for errors the core reports and, from the other Fire methods, for exceptions thrown
    /// by handlers.
    /// </summary>
    [Description("Information about errors during data delivery.")]
    public event OnErrorHandler OnError;
    [Description("Fired every time a header line comes in.")]
    public event OnHeaderHandler OnHeader;
    [Description("Fired when a redirection is received from the server.")]
    public event OnRedirectHandler OnRedirect;
    [Description("Fired for every cookie set by the server.")]
    public event OnSetCookieHandler OnSetCookie;
    [Description("Fired when a document starts transferring (after the headers).")]
    public event OnStartTransferHandler OnStartTransfer;
    [Description("Fired when the HTTP status line is received from the server.")]
    public event OnStatusHandler OnStatus;
    [Description("Fired while the response transfers.")]
    public event OnTransferHandler OnTransfer;

    /// <summary>
    /// Hidden from the designer and not serialized; both accessors go straight to the core's sync
    /// object.
    /// </summary>
    [Browsable(false)] 
    [Description("Gets or sets an object that can be used to synchronize access to this component.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Object SyncRoot {
		get { return cSoap.GetSyncRoot(); }
		set { cSoap.SetSyncRoot(value); }
    }
    
    /// <summary>
    /// Each Fire method shares this shape: copy the arguments into event args, call the handler,
    /// and on a handler exception wrap it as a CoreException with code -1, hand it to
    /// cSoap.Shutdown, then report it through OnError. For example, a handler throwing with message
    /// "x" yields OnError with ErrorCode -1 and Description "External application error: x".
    /// </summary>
    void nsoftware.core.ISoapEvents.FireConnected(int statusCode, string description) { 
      if (OnConnected != null) {
        SoapConnectedEventArgs e = new SoapConnectedEventArgs();
        e._StatusCode = statusCode;
        e._Description = description;
        
        try {
          OnConnected(this, e);
        }
        catch (System.Exception ex) {
			// The original exception is kept as the inner one, so its stack trace survives in what
			// Shutdown receives.
			nsoftware.core.CoreException exi = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
          // Shutdown runs before OnError is raised, so the OnError handler sees the core already
          // given the failure.
          cSoap.Shutdown(exi);
          if (OnError != null) {
            SoapErrorEventArgs ee = new SoapErrorEventArgs();
            ee._ErrorCode = -1;
            ee._Description = exi.Message;
            // This OnError call sits outside any try, so an exception thrown by the OnError
            // handler here goes back to the core's caller.
            OnError(this, ee);
          }
        }
      }
    }

    /// <summary>
    /// connectionEvent, statusCode and description are passed through unchanged; nothing here
    /// interprets them.
    /// </summary>
    void nsoftware.core.ISoapEvents.FireConnectionStatus(string connectionEvent, int statusCode, string description) { 
      if (OnConnectionStatus != null) {
        SoapConnectionStatusEventArgs e = new SoapConnectionStatusEventArgs();
        e._ConnectionEvent = connectionEvent;
        e._StatusCode = statusCode;
        e._Description = description;
        
        try {
          OnConnectionStatus(this, e);
        }
        catch (System.Exception ex) {
			nsoftware.core.CoreException exi = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
          cSoap.Shutdown(exi);
          if (OnError != null) {
            SoapErrorEventArgs ee = new SoapErrorEventArgs();
            ee._ErrorCode = -1;
            ee._Description = exi.Message;
            OnError(this, ee);
          }
        }
      }
    }
    /// <summary>
    /// Same pattern as FireConnected, with the closing status code and description.
    /// </summary>
    void nsoftware.core.ISoapEvents.FireDisconnected(int statusCode, string description) { 
      if (OnDisconnected != null) {
        SoapDisconnectedEventArgs e = new SoapDisconnectedEventArgs();
        e._StatusCode = statusCode;
        e._Description = description;
        try {
          OnDisconnected(this, e);
        }
        catch (System.Exception ex) {
			nsoftware.core.CoreException exi = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
          cSoap.Shutdown(exi);
          if (OnError != null) {
            SoapErrorEventArgs ee = new SoapErrorEventArgs();
            ee._ErrorCode = -1;
            ee._Description = exi.Message;
            OnError(this, ee);
          }
        }
      }
    }
    /// <summary>
    /// direction is passed through as the core gives it; its values are defined by the core.
    /// </summary>
    void nsoftware.core.ISoapEvents.FireEndTransfer(int direction) { 
      if (OnEndTransfer != null) {
        SoapEndTransferEventArgs e = new SoapEndTransferEventArgs();
        e._Direction = direction;
        try {
          OnEndTransfer(this, e);
        }
        catch (System.Exception ex) {
			nsoftware.core.CoreException exi = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
          cSoap.Shutdown(exi);
          if (OnError != null) {
            SoapErrorEventArgs ee = new SoapErrorEventArgs();
            ee._ErrorCode = -1;
            ee._Description = exi.Message;
            OnError(this, ee);
          }
        }
      }
    }
    /// <summary>
    /// On a handler exception only Shutdown runs; OnError is not raised again, so a throwing
    /// OnError handler cannot re-enter itself.
    /// </summary>
    void nsoftware.core.ISoapEvents.FireError(int errorCode, string description) { 
      if (OnError != null) {
        SoapErrorEventArgs e = new SoapErrorEventArgs();
        e._ErrorCode = errorCode;
        e._Description = description;
        try {
          OnError(this, e);
        }
        catch (System.Exception ex) {
			nsoftware.core.CoreException exi = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
          cSoap.Shutdown(exi);
        }
      }
    }
    /// <summary>
    /// Called with one field and value at a time; a handler sees each header separately, not the
    /// whole block.
    /// </summary>
    void nsoftware.core.ISoapEvents.FireHeader(string field, string value) { 
      if (OnHeader != null) {
        SoapHeaderEventArgs e = new SoapHeaderEventArgs();
        e._Field = field;
        e._Value = value;
        
        try {
          OnHeader(this, e);
        }
        catch (System.Exception ex) {
			nsoftware.core.CoreException exi = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
          cSoap.Shutdown(exi);
          if (OnError != null) {
            SoapErrorEventArgs ee = new SoapErrorEventArgs();
            ee._ErrorCode = -1;
            ee._Description = exi.Message;
            OnError(this, ee);
          }
        }
      }
    }
    /// <summary>
    /// accept is a one-element array used as an in-out slot: element 0 seeds e.Accept and the
    /// handler's choice is written back. For example, the core passes {true}, the handler sets
    /// Accept to false, and the core reads false. With no handler attached the element is left
    /// untouched.
    /// </summary>
    void nsoftware.core.ISoapEvents.FireRedirect(string location, bool[] accept) { 
      if (OnRedirect != null) {
        SoapRedirectEventArgs e = new SoapRedirectEventArgs();
        e._Location = location;
        e._Accept = accept[0];
        try {
          OnRedirect(this, e);
        }
        catch (System.Exception ex) {
			nsoftware.core.CoreException exi = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
          cSoap.Shutdown(exi);
          if (OnError != null) {
            SoapErrorEventArgs ee = new SoapErrorEventArgs();
            ee._ErrorCode = -1;
            ee._Description = exi.Message;
            OnError(this, ee);
          }
        }
        // Runs after the catch as well, so if the handler threw, whatever Accept it had set before
        // throwing is still passed back.
        accept[0] = e._Accept;
      }
    }
    /// <summary>
    /// All six cookie attributes, including the expires string and the secure flag, reach the
    /// handler as given; the core's Cookies collection is not touched here.
    /// </summary>
    void nsoftware.core.ISoapEvents.FireSetCookie(string name, string value, string expires, string domain, string path, bool secure) { 
      if (OnSetCookie != null) {
        SoapSetCookieEventArgs e = new SoapSetCookieEventArgs();
        e._Name = name;
        e._Value = value;
        e._Expires = expires;
        e._Domain = domain;
        e._Path = path;
        e._Secure = secure;
        try {
          OnSetCookie(this, e);
        }
        catch (System.Exception ex) {
			nsoftware.core.CoreException exi = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
          cSoap.Shutdown(exi);
          if (OnError != null) {
            SoapErrorEventArgs ee = new SoapErrorEventArgs();
            ee._ErrorCode = -1;
            ee._Description = exi.Message;
            OnError(this, ee);
          }
        }
      }
    }
    /// <summary>
    /// Same pattern as FireEndTransfer, with the direction value passed through.
    /// </summary>
    void nsoftware.core.ISoapEvents.FireStartTransfer(int direction) { 
      if (OnStartTransfer != null) {
        SoapStartTransferEventArgs e = new SoapStartTransferEventArgs();
        e._Direction = direction;
        try {
          OnStartTransfer(this, e);
        }
        catch (System.Exception ex) {
			nsoftware.core.CoreException exi = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
          cSoap.Shutdown(exi);
          if (OnError != null) {
            SoapErrorEventArgs ee = new SoapErrorEventArgs();
            ee._ErrorCode = -1;
            ee._Description = exi.Message;
            OnError(this, ee);
          }
        }
      }
    }
    /// <summary>
    /// HTTPVersion, statusCode and description come from the core as separate values and are copied
    /// without parsing.
    /// </summary>
    void nsoftware.core.ISoapEvents.FireStatus(string HTTPVersion, int statusCode, string description) { 
      if (OnStatus != null) {
        SoapStatusEventArgs e = new SoapStatusEventArgs();
        e._HTTPVersion = HTTPVersion;
        e._StatusCode = statusCode;
        e._Description = description;
        try {
          OnStatus(this, e);
        }
        catch (System.Exception ex) {
			nsoftware.core.CoreException exi = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
          cSoap.Shutdown(exi);
          if (OnError != null) {
            SoapErrorEventArgs ee = new SoapErrorEventArgs();
            ee._ErrorCode = -1;
            ee._Description = exi.Message;
            OnError(this, ee);
          }
        }
      }
    }
    /// <summary>
    /// bytesTransferred and percentDone are computed by the core; this method only copies them into
    /// the event args.
    /// </summary>
    void nsoftware.core.ISoapEvents.FireTransfer(int direction, long bytesTransferred, int percentDone) { 
      if (OnTransfer != null) {
        SoapTransferEventArgs e = new SoapTransferEventArgs();
        e._Direction = direction;
        e._BytesTransferred = bytesTransferred;
        e._PercentDone = percentDone;
        try {
          OnTransfer(this, e);
        }
        catch (System.Exception ex) {
			nsoftware.core.CoreException exi = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
          cSoap.Shutdown(exi);
          if (OnError != null) {
            SoapErrorEventArgs ee = new SoapErrorEventArgs();
            ee._ErrorCode = -1;
            ee._Description = exi.Message;
            OnError(this, ee);
          }
        }
      }
    }


    /// <summary>
    /// Each read builds a new HTTPCookieList over the core's list, so two reads give two wrapper
    /// objects.
    /// </summary>
    [Category("SOAP")]
    [Browsable(false)]
    [Description("Collection of cookies.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public HTTPCookieList Cookies { get { return new HTTPCookieList(cSoap.GetCookies(), false); } }

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("SOAP")]
    [Description("A set of properties related to firewall access.")]
	public Firewall Firewall { 
		// Returns null when the core holds no firewall object, otherwise a fresh Firewall wrapper
		// on each read.
		get { 
		nsoftware.core.FirewallCore ob = cSoap.GetFirewall();
		return (ob == null ? null : new Firewall(ob));
	  } 
	  set { 
		try {
		  // Passes the wrapped core object, or null, to the core; a core rejection surfaces as
		  // BribeNexSoapException.
		  cSoap.SetFirewall(value == null ? null : value.Unwrap());
		} catch (nsoftware.core.CoreException e) {
		  throw new BribeNexSoapException(e);
		} 
	  } 
	}

    /// <summary>
    /// Designer serialization finds ShouldSerialize methods by name through reflection, so it can
    /// stay private; the property is written only when the getter returns non-null.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeFirewall() {
      return (Firewall != null);
    }

    [Category("SOAP")]
    [Description("A collection of namespaces in the current stack.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(false)]
    public XMLNamespaceList Namespaces { get { return new XMLNamespaceList(cSoap.GetNamespaces(), false); } }

    [Description("A collection of parameters for the SOAP Method .")]
    [Category("SOAP")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public SOAPParamList Params { get { return new SOAPParamList(cSoap.GetParams(), false); } }

    [Browsable(false)]
    [Description("Collection of headers returned from the last retrieval.")]
    [Category("SOAP")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public HeaderList ParsedHeaders { get { return new HeaderList(cSoap.GetParsedHeaders(), true); } }

    [Category("SOAP")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("A set of properties related to proxy access.")]
	public Proxy Proxy { 
		get { 
		nsoftware.core.ProxyCore ob = cSoap.GetProxy();
		return (ob == null ? null : new Proxy(ob));
	  } 
	  set { 
		try {
		  // Null clears the proxy settings in the core; a CoreException from the core is rethrown
		  // as BribeNexSoapException, as in every setter here.
		  cSoap.SetProxy(value == null ? null : value.Unwrap());
		} catch (nsoftware.core.CoreException e) {
		  throw new BribeNexSoapException(e);
		} 
	  } 
	}

    /// <summary>
    /// Same rule as ShouldSerializeFirewall: Proxy is serialized only when the core returns a proxy
    /// object.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeProxy() {
      return (Proxy != null);
    }

    /// <summary>
    /// Like ParsedHeaders this wrapper is built with true as its second argument, while Cookies,
    /// Namespaces and Params pass false; keep each flag as it is when editing.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Browsable(false)]
    [Category("SOAP")]
    [Description("A collection of attributes of the current element.")]
    public XMLAttributeList XAttributes { get { return new XMLAttributeList(cSoap.GetXAttributes(), true); } }

    /// <summary>
    /// Property setters forward to the core and convert CoreException, but unlike the public
    /// methods they do not run CheckRuntimeLicense.
    /// </summary>
    [Description("A list of acceptable MIME types for the request.")]
    [Category("SOAP")]
    [DefaultValue("")]
    [Browsable(true)]
    public String Accept { 
      get { return cSoap.GetAccept(); } 
      set { 
        try {
          cSoap.SetAccept(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Description("The value of the SOAP-Action header.")]
    [Browsable(true)]
    [Category("SOAP")]
    [DefaultValue("")]
    public String ActionURI { 
      get { return cSoap.GetActionURI(); } 
      set { 
        try {
          cSoap.SetActionURI(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Description("The authorization scheme to be used when server authorization is to be performed.")]
    [DefaultValue(SoapAuthSchemes.authBasic)]
    [Category("SOAP")]
    [Browsable(true)]
    public SoapAuthSchemes AuthScheme { 
      // The core stores the scheme as an int; the casts convert both ways, and an int with no
      // named member comes back as that raw number.
      get { return (SoapAuthSchemes) cSoap.GetAuthScheme(); } 
      set { 
        try {
          cSoap.SetAuthScheme((int) value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Browsable(false)]
    [Category("SOAP")]
    [Description("Shows whether the component is connected.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    public Boolean Connected { 
      get { return cSoap.GetConnected(); } 
      // Writing this property asks the core to open or close the connection instead of just
      // storing a flag, so it can throw BribeNexSoapException.
      set { 
        try {
          cSoap.SetConnected(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    /// <summary>
    /// The constructor does not set ContentType, so its starting value is whatever the core holds,
    /// not necessarily the "text/xml" in DefaultValue.
    /// </summary>
    [Category("SOAP")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("Content type for SOAP request data.")]
    [DefaultValue("text/xml")]
    [Browsable(false)]
    public String ContentType { 
      get { return cSoap.GetContentType(); } 
      set { 
        try {
          cSoap.SetContentType(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    /// <summary>
    /// FaultActor, FaultCode and FaultString have no setters; each read returns the core's current
    /// value.
    /// </summary>
    [DefaultValue("")]
    [Category("SOAP")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("Actor of any faults returned by the SOAP server.")]
    [ReadOnly(true)]
    [Browsable(true)]
    public String FaultActor { 
      get { return cSoap.GetFaultActor(); } 
    }

    [ReadOnly(true)]
    [Category("SOAP")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [Description("Code of any faults returned by the SOAP server.")]
    [Browsable(true)]
    public String FaultCode { 
      get { return cSoap.GetFaultCode(); } 
    }

    [Category("SOAP")]
    [DefaultValue("")]
    [Browsable(true)]
    [Description("Textual description of any faults returned by the SOAP server.")]
    [ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String FaultString { 
      get { return cSoap.GetFaultString(); } 
    }

    [Category("SOAP")]
    [Browsable(true)]
    [Description("Determines what happens when the server issues a redirect.")]
    [DefaultValue(SoapFollowRedirects.frNever)]
    public SoapFollowRedirects FollowRedirects { 
      // Stored by the core as an int, converted with casts like AuthScheme.
      get { return (SoapFollowRedirects) cSoap.GetFollowRedirects(); } 
      set { 
        try {
          cSoap.SetFollowRedirects((int) value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Description("The current status of the component.")]
    [Browsable(true)]
    [Category("SOAP")]
    [ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(true)]
    public Boolean Idle { 
      // Read-only and hidden from serialization; each read asks the core.
      get { return cSoap.GetIdle(); } 
    }

    [Description("A date determining the maximum age of the desired document.")]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [Category("SOAP")]
    public String IfModifiedSince { 
      // The date is passed as a string; any format check is left to the core, whose errors come
      // back as BribeNexSoapException.
      get { return cSoap.GetIfModifiedSince(); } 
      set { 
        try {
          cSoap.SetIfModifiedSince(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [DefaultValue("")]
    [Description("The path to a local file for downloading.  If the file exists, it is overwritten. (optional)")]
    [Category("SOAP")]
    [Browsable(true)]
    public String LocalFile { 
      // Only the path is stored here; the file itself is not touched by this setter.
      get { return cSoap.GetLocalFile(); } 
      set { 
        try {
          cSoap.SetLocalFile(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [Category("SOAP")]
    [Browsable(true)]
    public String LocalHost { 
      get { return cSoap.GetLocalHost(); } 
      set { 
        try {
          cSoap.SetLocalHost(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Description("The remote Method .")]
    [Category("SOAP")]
    [Browsable(true)]
    [DefaultValue("")]
    public String Method { 
      get { return cSoap.GetMethod(); } 
      set { 
        try {
          cSoap.SetMethod(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [DefaultValue("")]
    [Description("The URI corresponding to the SOAP Method .")]
    [Category("SOAP")]
    [Browsable(true)]
    public String MethodURI { 
      get { return cSoap.GetMethodURI(); } 
      set { 
        try {
          cSoap.SetMethodURI(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [Browsable(false)]
    [Category("SOAP")]
    [Description("Other headers as determined by the user (optional).")]
    public String OtherHeaders { 
      get { return cSoap.GetOtherHeaders(); } 
      set { 
        try {
          cSoap.SetOtherHeaders(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    /// <summary>
    /// The core holds the password, and the getter returns it in the same form it was set.
    /// </summary>
    [Category("SOAP")]
    [DefaultValue("")]
    [Browsable(true)]
    [Description("A password if authentication is to be used.")]
    public String Password { 
      get { return cSoap.GetPassword(); } 
      set { 
        try {
          cSoap.SetPassword(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [Category("SOAP")]
    [Description("A browser/server specific header line (optional).")]
    public String Pragma { 
      get { return cSoap.GetPragma(); } 
      set { 
        try {
          cSoap.SetPragma(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Category("SOAP")]
    [DefaultValue("")]
    [Browsable(false)]
    [Description("Referer URL/document (optional).")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String Referer { 
      get { return cSoap.GetReferer(); } 
      set { 
        try {
          cSoap.SetReferer(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    /// <summary>
    /// No setter; the value comes from the core on each read.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Category("SOAP")]
    [Description("Value returned by the SOAP Method .")]
    [ReadOnly(true)]
    [DefaultValue("")]
    public String ReturnValue { 
      get { return cSoap.GetReturnValue(); } 
    }

    [Description("The type of SOAP Encoding used for SOAP requests.")]
    [Browsable(true)]
    [DefaultValue("http://schemas.xmlsoap.org/soap/encoding/")]
    [Category("SOAP")]
    public String SOAPEncoding { 
      get { return cSoap.GetSOAPEncoding(); } 
      set { 
        try {
          cSoap.SetSOAPEncoding(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Browsable(false)]
    [DefaultValue("")]
    [Category("SOAP")]
    [Description("Contents of the optional SOAP header sent to the server.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String SOAPHeader { 
      get { return cSoap.GetSOAPHeader(); } 
      set { 
        try {
          cSoap.SetSOAPHeader(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Category("SOAP")]
    [DefaultValue("")]
    [Description("Full contents of the SOAP packet.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public String SOAPPacket { 
      // Both getter and setter reach the core, so the packet can be read after the core fills it
      // or replaced before it is used.
      get { return cSoap.GetSOAPPacket(); } 
      set { 
        try {
          cSoap.SetSOAPPacket(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Description("The first line of the last server response.")]
    [ReadOnly(true)]
    [DefaultValue("")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Category("SOAP")]
    public String StatusLine { 
      get { return cSoap.GetStatusLine(); } 
    }

    [Description("A timeout for the component.")]
    [DefaultValue(60)]
    [Category("SOAP")]
    [Browsable(true)]
    public int Timeout { 
      get { return cSoap.GetTimeout(); } 
      set { 
        try {
          // No range check here; any value the core refuses becomes BribeNexSoapException.
          cSoap.SetTimeout(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Description("The contents of the last transfer.")]
    [ReadOnly(true)]
    [Category("SOAP")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public byte[] TransferredDataB { 
      // Returns the core's byte array; TransferredData below turns the same bytes into a string.
      get { return cSoap.GetTransferredData(); } 
    }

    [Description("The contents of the last transfer.")]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [Category("SOAP")]
    public String TransferredData { 
      // Each read fetches the bytes from the core again and converts them with
      // EncodingConverter.BytesToString, so repeated reads redo the conversion.
      get { return nsoftware.core.j2cs.EncodingConverter.BytesToString(cSoap.GetTransferredData()); } 
    }

    [Description("The maximum of data to be transferred.")]
    [Browsable(true)]
    [Category("SOAP")]
    [DefaultValue(65536L)]
    public long TransferredDataLimit { 
      // A long, matching the 65536L the constructor sets and the DefaultValue above.
      get { return cSoap.GetTransferredDataLimit(); } 
      set { 
        try {
          cSoap.SetTransferredDataLimit(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    [DefaultValue("")]
    [Category("SOAP")]
    [Description("The full set of headers as received from the server.")]
    public String TransferredHeaders { 
      get { return cSoap.GetTransferredHeaders(); } 
    }

    [Category("SOAP")]
    [Description("The URL to fetch.")]
    [DefaultValue("")]
    [Browsable(true)]
    public String URL { 
      get { return cSoap.GetURL(); } 
      set { 
        try {
          cSoap.SetURL(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Description("A user name if authentication is to be used.")]
    [Category("SOAP")]
    [Browsable(true)]
    [DefaultValue("")]
    public String User { 
      get { return cSoap.GetUser(); } 
      set { 
        try {
          cSoap.SetUser(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [DefaultValue(SoapValueFormats.vfText)]
    [Description("Format of data returned or set.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    [Category("SOAP")]
    public SoapValueFormats ValueFormat { 
      // Converted with casts between the enum and the core's int, as for AuthScheme.
      get { return (SoapValueFormats) cSoap.GetValueFormat(); } 
      set { 
        try {
          cSoap.SetValueFormat((int) value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    /// <summary>
    /// XChildren, XElement, XNamespace, XParent, XPrefix and XText are read-only and each returns
    /// the core's current value for the element XPath refers to.
    /// </summary>
    [Category("XPath")]
    [Description("The number of children of the element pointed to by XPath .")]
    [ReadOnly(true)]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(0)]
    public int XChildren { 
      get { return cSoap.GetXChildren(); } 
    }

    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    [Category("XPath")]
    [ReadOnly(true)]
    [Description("The name of the element pointed to by XPath .")]
    public String XElement { 
      get { return cSoap.GetXElement(); } 
    }

    [ReadOnly(true)]
    [Browsable(true)]
    [DefaultValue("")]
    [Category("XPath")]
    [Description("The namespace of the element pointed to by XPath .")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String XNamespace { 
      get { return cSoap.GetXNamespace(); } 
    }

    [Description("The parent of the element pointed to by XPath .")]
    [DefaultValue("")]
    [Browsable(true)]
    [Category("XPath")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public String XParent { 
      get { return cSoap.GetXParent(); } 
    }

    [Browsable(true)]
    [DefaultValue("")]
    [Description("A path into the SOAPPacket received by the server.")]
    [Category("XPath")]
    public String XPath { 
      get { return cSoap.GetXPath(); } 
      set { 
        try {
          // Setting XPath is the only writable member in the XPath category; the read-only X
          // properties depend on it.
          cSoap.SetXPath(value);
        } catch (nsoftware.core.CoreException e) {
          throw new BribeNexSoapException(e);
        } 
      }
    }

    [Description("The prefix of the element pointed to by XPath .")]
    [DefaultValue("")]
    [Category("XPath")]
    [ReadOnly(true)]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String XPrefix { 
      get { return cSoap.GetXPrefix(); } 
    }

    [Browsable(true)]
    [DefaultValue("")]
    [Category("XPath")]
    [Description("The text of the element pointed to by XPath .")]
    [ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String XText { 
      get { return cSoap.GetXText(); } 
    }

#endregion


#region Methods
    
    /// <summary>
    /// Every public method checks the runtime license first, so a failed check throws before the
    /// core is touched; CoreException from the core is rethrown as BribeNexSoapException with the
    /// original attached.
    /// </summary>
    public void AddCookie(String cookieName, String cookieValue) {
      // The check runs before the try, so a failure there reaches the caller as whatever
      // CheckRuntimeKey throws, not wrapped as BribeNexSoapException.
      CheckRuntimeLicense();
      try {
        cSoap.AddCookie(cookieName, cookieValue);
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// Same gate and wrapping as AddCookie; prefix and namespaceURI go to the core unchanged.
    /// </summary>
    public void AddNamespace(String prefix, String namespaceURI) {
      CheckRuntimeLicense();
      try {
        cSoap.AddNamespace(prefix, namespaceURI);
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// Same gate and wrapping; the name and value pair is handed to the core as given.
    /// </summary>
    public void AddParam(String paramName, String paramValue) {
      CheckRuntimeLicense();
      try {
        cSoap.AddParam(paramName, paramValue);
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// Returns the core's string for attrName; a CoreException on the way becomes
    /// BribeNexSoapException.
    /// </summary>
    public String Attr(String attrName) {
      CheckRuntimeLicense();
      try {
        return cSoap.Attr(attrName);
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// No arguments; the core builds from its current state.
    /// </summary>
    public void BuildPacket() {
      CheckRuntimeLicense();
      try {
        cSoap.BuildPacket();
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// Returns whatever string the core gives back for configurationString.
    /// </summary>
    public string Config(String configurationString) {
      CheckRuntimeLicense();
      try {
        return cSoap.Config(configurationString);
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// Forwarded as is; any events the core raises while running reach handlers through the Fire
    /// methods above.
    /// </summary>
    public void DoEvents() {
      CheckRuntimeLicense();
      try {
        cSoap.DoEvents();
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// No arguments or result here; the core evaluates its current state.
    /// </summary>
    public void EvalPacket() {
      CheckRuntimeLicense();
      try {
        cSoap.EvalPacket();
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// Gated like the others, so an instance whose key check has not passed throws before the core
    /// is asked to interrupt.
    /// </summary>
    public void Interrupt() {
      CheckRuntimeLicense();
      try {
        cSoap.Interrupt();
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// Forwards to the core's Reset; settings seeded in the constructor are not re-applied here.
    /// </summary>
    public void Reset() {
      CheckRuntimeLicense();
      try {
        cSoap.Reset();
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// Gated and wrapped like the other methods; the core works from its current state.
    /// </summary>
    public void SendPacket() {
      CheckRuntimeLicense();
      try {
        cSoap.SendPacket();
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// Gated and wrapped like the other methods; failures from the core come back as
    /// BribeNexSoapException.
    /// </summary>
    public void SendRequest() {
      CheckRuntimeLicense();
      try {
        cSoap.SendRequest();
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }

    /// <summary>
    /// Returns the value the core holds for the named parameter; failures from the core come back
    /// as BribeNexSoapException like every other method here.
    /// </summary>
    public String Value(String paramName) {
      CheckRuntimeLicense();
      try {
        // The core's result is returned from inside the try, so only the core call's CoreException
        // is converted.
        return cSoap.Value(paramName);
      }
      catch(nsoftware.core.CoreException ex) {
        throw new BribeNexSoapException(ex);
      }
    }
#endregion

  }
}
