/*
 * Exposes a WebDAV client as an ASP.NET control: most properties and methods forward to one
 * internal WebdavCore instance, and that core's callbacks come back as .NET events. The
 * constructor creates the core, applies default settings and validates a license through
 * LicenseManager. Each public method first runs a runtime key check once per instance, then calls
 * the core and turns any CoreException into a MibeNodavException. The core calls the explicit
 * IWebdavEvents members, which copy their arguments into event-args objects and raise the matching
 * event. If a handler throws, its exception goes back to the core and to OnError. Dispose releases
 * the license and then the core.
 */
namespace nsoftware.BribeNex {
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Threading;
#pragma warning disable 1591

/// <summary>
/// LicenseManager.Validate reads the LicenseProvider attribute on the type to find the provider
/// that checks this control. DefaultEvent names OnTransfer as the event a designer offers first for
/// this control.
/// </summary>
[LicenseProvider(typeof(WebdavExtraValues))]
[DefaultEvent("OnTransfer")]
public class Webdav : System.Web.UI.Control, nsoftware.core.IWebdavEvents {
  /// <summary>
  /// The one core object behind this control, created in the constructor. Nearly every property
  /// getter, setter and method reads or calls it, so it must exist before any of them run.
  /// </summary>
  internal nsoftware.core.WebdavCore obj;

  /// <summary>
  /// Set only by the non-web branch of the constructor; in the web-runtime branch the Validate
  /// result is discarded and this stays null. MyDispose disposes it when it is non-null.
  /// </summary>
  private System.ComponentModel.License lic;

  /// <summary>
  /// Cached runtime key: null until RuntimeLicense is read or set. The first licensed method call
  /// passes its current value, possibly null, to checkRTKey.
  /// </summary>
  private string rtk;
  /// <summary>
  /// Per-instance flag that lets the key check in each public method run only until one check
  /// returns normally.
  /// </summary>
  private bool rtkflag = false;

  /// <summary>
  /// Chains to the container constructor with null, so the control is not added to any container.
  /// </summary>
  public Webdav() : this(null){
  }

  public Webdav(System.ComponentModel.IContainer container) {
    // Registering with a container lets the container dispose this control along with its other
    // components.
    if (container != null)
      container.Add(this);
    try {
      // The control is passed twice, once for each of the core constructor's two parameters, which
      // makes it the target of the core's IWebdavEvents callbacks.
      obj = new nsoftware.core.WebdavCore(this, this);
      // Defaults are applied in this order. A CoreException from any setter skips the rest and is
      // swallowed by the empty catch, so construction continues. Several of these values also
      // appear in DefaultValue attributes below, such as "write" for LockType, 60 for Timeout and
      // 65536L for TransferredDataLimit. Designers compare against those attributes to decide what
      // to persist, so a changed default here needs the matching attribute changed too.
      obj.set_Accept("");
      obj.set_AuthScheme(0);
      obj.set_Depth(0);
      obj.set_FollowRedirects(0);
      obj.set_LocalFile("");
      obj.set_LockOwner("");
      obj.set_LockScope("");
      obj.set_LockTimeout(0);
      obj.set_LockTokens("");
      obj.set_LockType("write");
      obj.set_Password("");
      obj.set_Timeout(60);
      obj.set_TransferredDataLimit(65536L);
      obj.set_User("");
    }
    catch (nsoftware.core.CoreException) {
    }
    
    // This branch is taken only while serving a web request at runtime. Design time, or no request
    // context at all (GetHttpContext returning null), falls through to the plain Validate in the
    // else branch.
    if (GetHttpContext() != null && (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime)){
      // LicenseManager.CurrentContext is process-wide, so this lock keeps the save, swap, validate
      // and restore steps of concurrent constructions from interleaving.
      lock (typeof(LicenseManager)){
      // Kept so the finally block can put back whatever context was active before this constructor
      // ran.
      LicenseContext oldLicenseContext = LicenseManager.CurrentContext;
      try {
        // The runtime context is installed first and then locked with licenseManagerLock, so other
        // code cannot replace it while Validate runs.
        LicenseManager.CurrentContext = new nsoftware.core.RuntimeLicenseContext();
        LicenseManager.LockContext(licenseManagerLock);
        // The returned license is not kept, and the empty catch discards any failure, including a
        // LicenseException, so an invalid license does not stop construction in this branch.
        LicenseManager.Validate(typeof(Webdav), this);
      } catch (System.Exception) {
      } finally {
        // Unlocking has to come before the restore on the next line, because LicenseManager
        // refuses to change CurrentContext while a lock is held.
        LicenseManager.UnlockContext(licenseManagerLock);
        LicenseManager.CurrentContext = oldLicenseContext;
      }
      }
    }
    else{
      // Outside a web request a failed validation is not caught, so LicenseManager's exception
      // leaves the constructor. A successful result is stored for MyDispose.
      lic = LicenseManager.Validate(typeof(Webdav), this);
    }
  }

  [Category("WebDAV")]
  [DefaultValue("")]
  [Description("Runtime license key (derived automatically from the development license).")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  [Browsable(false)]
  public string RuntimeLicense {
    // A non-empty cached key is returned as is. Only a null or empty cache triggers a lookup, and
    // a failing lookup is swallowed. For example, with rtk null and getRTKey throwing, the getter
    // returns "" and leaves rtk null, so the next read tries the lookup again.
    get {
      if (!(rtk == null || rtk.Length <= 0)) return rtk;
      try {
        int numChars = 0;
        rtk = nsoftware.core.LicenseKeys.getRTKey(61, typeof(Webdav), ref numChars);
      }
      catch (System.Exception) {
      }
      return rtk == null ? "" : rtk;
    }
    // Null or empty values are ignored and keep the current key. Any other value is cached. For
    // "-", the first line briefly stores "-" and the second line then clears it to null, so the
    // next get runs the lookup again.
    set { 
      if (value != null && value.Length > 0) rtk = value;
      if (value == "-") rtk = null;
    }
  }

  /// <summary>
  /// Core and license cleanup runs first. base.Dispose sits in the finally block, so the Control's
  /// own disposal still happens if MyDispose throws.
  /// </summary>
  public override void Dispose() {
    try {
      MyDispose();
    } finally {
      base.Dispose();
    }
  }

  /// <summary>
  /// Output is written only when there is no current HTTP request, that is, when a designer renders
  /// the control. During a real request the control emits no markup.
  /// </summary>
  protected override void Render(HtmlTextWriter output) {
    if (HttpContext.Current == null) {
      // Fills aspxRenderTemplate: {0} receives this control's ToString result, {1} its ID and {2}
      // an about text with a link.
      output.Write(string.Format(aspxRenderTemplate, this, base.ID, "IP*Works! V8 from Example Components - <a href='http://www.components.example/'>www.components.example</a>."));
    }
  }      

  /// <summary>
  /// The DefaultValue equals the getter's constant, so designers never see a changed value to
  /// persist. The Editor attribute opens AboutWebdavTypeEditor from the property grid.
  /// </summary>
  [DefaultValue("IP*Works! V8 - www.components.example")]
  [Description("Information about the component. Click to visit the product web page.")]
  [ParenthesizePropertyName(true)]
  [Editor(typeof(AboutWebdavTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public string About {
    get {
      return "IP*Works! V8 - www.components.example";
    }
    // Assignments are accepted and discarded, so the getter always returns the same constant.
    set { }
  }

  /// <summary>
  /// Kept as a separate call so that reading HttpContext.Current happens inside the try block of
  /// GetHttpContext.
  /// </summary>
  private static object GetHttpContextBase() {
    return HttpContext.Current;
  }

  /// <summary>
  /// Any exception from the lookup is turned into null, which the constructor treats the same as
  /// having no request context.
  /// </summary>
  private static object GetHttpContext() {
    try {
      return GetHttpContextBase();
    } catch {
      return null;
    }
  }

  /// <summary>
  ///   Fired immediately after a connection completes (or fails).
  /// </summary>
  [Description("Fired immediately after a connection completes (or fails).")]
  public event OnConnectedHandler OnConnected;
  
  /// <summary>
  ///   Fired to indicate changes in connection state.
  /// </summary>
  [Description("Fired to indicate changes in connection state.")]
  public event OnConnectionStatusHandler OnConnectionStatus;
  
  /// <summary>
  ///   Fires for each entry returned in a directory listing.
  /// </summary>
  [Description("Fires for each entry returned in a directory listing.")]
  public event OnDirListHandler OnDirList;
  
  /// <summary>
  ///   Fired when a connection is closed.
  /// </summary>
  [Description("Fired when a connection is closed.")]
  public event OnDisconnectedHandler OnDisconnected;
  
  /// <summary>
  ///   Fired when a document finishes transferring.
  /// </summary>
  [Description("Fired when a document finishes transferring.")]
  public event OnEndTransferHandler OnEndTransfer;
  
  /// <summary>
  ///   Information about errors during data delivery.
  /// </summary>
  [Description("Information about errors during data delivery.")]
  public event OnErrorHandler OnError;
  
  /// <summary>
  ///   Fired every time a header line comes in.
  /// </summary>
  [Description("Fired every time a header line comes in.")]
  public event OnHeaderHandler OnHeader;
  
  /// <summary>
  ///   Fired when a redirection is received from the server.
  /// </summary>
  [Description("Fired when a redirection is received from the server.")]
  public event OnRedirectHandler OnRedirect;
  
  /// <summary>
  ///   Fires for each entry returned through a property search.
  /// </summary>
  [Description("Fires for each entry returned through a property search.")]
  public event OnResourcePropertiesHandler OnResourceProperties;
  
  /// <summary>
  ///   Fired for every cookie set by the server.
  /// </summary>
  [Description("Fired for every cookie set by the server.")]
  public event OnSetCookieHandler OnSetCookie;
  
  /// <summary>
  ///   Fired when a document starts transferring (after the headers).
  /// </summary>
  [Description("Fired when a document starts transferring (after the headers).")]
  public event OnStartTransferHandler OnStartTransfer;
  
  /// <summary>
  ///   Fired when the HTTP status line is received from the server.
  /// </summary>
  [Description("Fired when the HTTP status line is received from the server.")]
  public event OnStatusHandler OnStatus;
  
  /// <summary>
  ///   Fired while a document transfers (delivers document).
  /// </summary>
  [Description("Fired while a document transfers (delivers document).")]
  public event OnTransferHandler OnTransfer;
  
  /// <summary>
  ///   Gets or sets an object that can be used to synchronize access to this component.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("Gets or sets an object that can be used to synchronize access to this component.")]
  public object SyncRoot {
    // Both directions delegate to the core, so code that locks on SyncRoot shares the core's
    // synchronization object rather than this wrapper.
    get { return obj.SyncRoot(); }
    set { obj.SetSyncRoot(value); }
  }

  /// <summary>
  /// Every DoOn callback follows this pattern. No args object is built unless a handler is
  /// attached. The handler runs inside try/catch. A handler exception is wrapped with code -1,
  /// handed to the core through FireException, and then reported through OnError if that event has
  /// subscribers.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnConnected(int statusCode, string description) {
    if (OnConnected != null) {
      WebdavConnectedEventArgs e = new WebdavConnectedEventArgs();
      e._StatusCode = statusCode;
      e._Description = description;
      try {
        OnConnected(this, e);
      } catch (System.Exception ex) {
        // For example, a handler throwing with message "boom" becomes a CoreException with code -1
        // and message "External application error: boom", keeping the original as its inner
        // exception.
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        // This OnError call is outside the try block, so an exception thrown by an OnError handler
        // at this point leaves the method.
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
    }
  }

  /// <summary>
  /// Same dispatch pattern as DoOnConnected; the three connection-status values are copied into the
  /// args unchanged.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnConnectionStatus(string connectionEvent, int statusCode, string description) {
    if (OnConnectionStatus != null) {
      WebdavConnectionStatusEventArgs e = new WebdavConnectionStatusEventArgs();
      e._ConnectionEvent = connectionEvent;
      e._StatusCode = statusCode;
      e._Description = description;
      try {
        OnConnectionStatus(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
    }
  }

  /// <summary>
  /// Raised once for each listing entry the core reports. All six values, including length and
  /// modification time, arrive and stay as strings with no parsing here.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnDirList(string resourceURI, string displayName, string contentLanguage, string contentLength, string contentType, string lastModified) {
    if (OnDirList != null) {
      WebdavDirListEventArgs e = new WebdavDirListEventArgs();
      e._ResourceURI = resourceURI;
      e._DisplayName = displayName;
      e._ContentLanguage = contentLanguage;
      e._ContentLength = contentLength;
      e._ContentType = contentType;
      e._LastModified = lastModified;
      try {
        OnDirList(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
    }
  }

  /// <summary>
  /// Same dispatch pattern as DoOnConnected, carrying the status code and description of the
  /// disconnect.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnDisconnected(int statusCode, string description) {
    if (OnDisconnected != null) {
      WebdavDisconnectedEventArgs e = new WebdavDisconnectedEventArgs();
      e._StatusCode = statusCode;
      e._Description = description;
      try {
        OnDisconnected(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
    }
  }

  /// <summary>
  /// Only the direction integer is passed; the same value type is used by DoOnStartTransfer and
  /// DoOnTransfer.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnEndTransfer(int direction) {
    if (OnEndTransfer != null) {
      WebdavEndTransferEventArgs e = new WebdavEndTransferEventArgs();
      e._Direction = direction;
      try {
        OnEndTransfer(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
    }
  }

  /// <summary>
  /// Unlike the other callbacks, a handler exception here goes only to FireException and is not
  /// reported through OnError again, so a failing OnError handler cannot re-enter itself.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnError(int errorCode, string description) {
    if (OnError != null) {
      WebdavErrorEventArgs e = new WebdavErrorEventArgs();
      e._ErrorCode = errorCode;
      e._Description = description;
      try {
        OnError(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
      }
    }
  }

  /// <summary>
  /// Same dispatch pattern as DoOnConnected, once per header field and value pair.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnHeader(string field, string value) {
    if (OnHeader != null) {
      WebdavHeaderEventArgs e = new WebdavHeaderEventArgs();
      e._Field = field;
      e._Value = value;
      try {
        OnHeader(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
    }
  }

  /// <summary>
  /// The one-element accept array is how the answer goes back to the core. Its incoming value seeds
  /// the args, and the handler may change it. The index 0 access needs an array of at least one
  /// element.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnRedirect(string location, bool[] accept) {
    if (OnRedirect != null) {
      WebdavRedirectEventArgs e = new WebdavRedirectEventArgs();
      e._Location = location;
      e._Accept = accept[0];
      try {
        OnRedirect(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
      // The copy-back runs after the try/catch, so it happens even if the handler threw. With no
      // handler attached, accept[0] is left as the core passed it.
      accept[0] = e._Accept;
    }
  }

  /// <summary>
  /// Same dispatch pattern as DoOnConnected; the properties arrive as one string for the resource
  /// URI.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnResourceProperties(string resourceURI, string resourceProperties) {
    if (OnResourceProperties != null) {
      WebdavResourcePropertiesEventArgs e = new WebdavResourcePropertiesEventArgs();
      e._ResourceURI = resourceURI;
      e._ResourceProperties = resourceProperties;
      try {
        OnResourceProperties(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
    }
  }

  /// <summary>
  /// Cookie fields are copied as given. The expiry stays a string and secure stays a bool, with no
  /// conversion here.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnSetCookie(string name, string value, string expires, string domain, string path, bool secure) {
    if (OnSetCookie != null) {
      WebdavSetCookieEventArgs e = new WebdavSetCookieEventArgs();
      e._Name = name;
      e._Value = value;
      e._Expires = expires;
      e._Domain = domain;
      e._Path = path;
      e._Secure = secure;
      try {
        OnSetCookie(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
    }
  }

  /// <summary>
  /// Same dispatch pattern as DoOnConnected; the direction value matches the one later given to
  /// DoOnEndTransfer.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnStartTransfer(int direction) {
    if (OnStartTransfer != null) {
      WebdavStartTransferEventArgs e = new WebdavStartTransferEventArgs();
      e._Direction = direction;
      try {
        OnStartTransfer(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
    }
  }

  /// <summary>
  /// Same dispatch pattern as DoOnConnected, carrying the HTTP version, status code and description
  /// of the status line.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnStatus(string HTTPVersion, int statusCode, string description) {
    if (OnStatus != null) {
      WebdavStatusEventArgs e = new WebdavStatusEventArgs();
      e._HTTPVersion = HTTPVersion;
      e._StatusCode = statusCode;
      e._Description = description;
      try {
        OnStatus(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
    }
  }

  /// <summary>
  /// The byte count is a long, so counts past int range are kept. The text array is stored in the
  /// args object as the same reference the core passed.
  /// </summary>
  void nsoftware.core.IWebdavEvents.DoOnTransfer(int direction, long bytesTransferred, int percentDone, byte[] text) {
    if (OnTransfer != null) {
      WebdavTransferEventArgs e = new WebdavTransferEventArgs();
      e._Direction = direction;
      e._BytesTransferred = bytesTransferred;
      e._PercentDone = percentDone;
      e._TextB = text;
      try {
        OnTransfer(this, e);
      } catch (System.Exception ex) {
        nsoftware.core.CoreException exCode = new nsoftware.core.CoreException(ex, -1, "External application error: " + ex.Message);
        obj.FireException(exCode);
        if (OnError != null) {
          WebdavErrorEventArgs er = new WebdavErrorEventArgs();
          er._ErrorCode = -1;
          er._Description = exCode.Message;
          OnError(this, er);
        }
      }
    }
  }

  /// <summary>
  ///   Collection of cookies.
  /// </summary>
  [Browsable(false)]
  [Category("WebDAV")]
  [Description("Collection of cookies.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  public HTTPCookieList Cookies {
    // Each read constructs a new HTTPCookieList around the core's cookie collection, so two reads
    // give two distinct wrapper objects.
    get { return new HTTPCookieList(obj.get_Cookies(), false);}
  }

  /// <summary>
  /// Designer serializers look for a ShouldSerialize method named after the property, so Firewall
  /// is persisted only when the getter returns non-null.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  private bool ShouldSerializeFirewall() { return Firewall != null; }

  /// <summary>
  ///   A set of properties related to firewall access.
  /// </summary>
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("A set of properties related to firewall access.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  public Firewall Firewall {
    get {
      // Each read creates a new Firewall wrapper around the core's object, or returns null when
      // the core has none.
      nsoftware.core.FirewallCore co = obj.get_Firewall();
      return (co == null ? null : new Firewall(co));
    }
    set {
      try {
        // The wrapper is unwrapped to its core object before it is stored. Null passes through as
        // null, and a core rejection comes back as MibeNodavException.
        obj.set_Firewall(value == null ? null : value.Unwrap());
      }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   Collection of namespaces in the current stack.
  /// </summary>
  [Browsable(false)]
  [Category("WebDAV")]
  [Description("Collection of namespaces in the current stack.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  public XMLNamespaceList Namespaces {
    // Like Cookies, this builds a new wrapper over the core's list on every read, here with false
    // as the second argument.
    get { return new XMLNamespaceList(obj.get_Namespaces(), false);}
  }

  /// <summary>
  ///   Collection of headers returned from the last retrieval.
  /// </summary>
  [Browsable(false)]
  [Category("WebDAV")]
  [Description("Collection of headers returned from the last retrieval.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  public HeaderList ParsedHeaders {
    // Builds a new HeaderList on every read, with true as the second argument, as Resources also
    // does.
    get { return new HeaderList(obj.get_ParsedHeaders(), true);}
  }

  /// <summary>
  ///   A collection of WebDAV properties.
  /// </summary>
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("A collection of WebDAV properties.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  public DAVPropertyList Properties {
    // A new DAVPropertyList is built on each read; it wraps the core's property collection.
    get { return new DAVPropertyList(obj.get_Properties(), false);}
  }

  /// <summary>
  /// Same ShouldSerialize convention as for Firewall: Proxy is persisted only when a proxy object
  /// exists.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  private bool ShouldSerializeProxy() { return Proxy != null; }

  /// <summary>
  ///   A set of properties related to proxy access.
  /// </summary>
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("A set of properties related to proxy access.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  public Proxy Proxy {
    get {
      nsoftware.core.ProxyCore co = obj.get_Proxy();
      return (co == null ? null : new Proxy(co));
    }
    set {
      try {
        // Same unwrap-and-store pattern as the Firewall setter.
        obj.set_Proxy(value == null ? null : value.Unwrap());
      }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   Collection of resources resulting from the last directory listing.
  /// </summary>
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("Collection of resources resulting from the last directory listing.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  public DAVResourceList Resources {
    // A new DAVResourceList over the core's resources from the last listing is built on each read.
    get { return new DAVResourceList(obj.get_Resources(), true);}
  }

  /// <summary>
  ///   A list of acceptable MIME types for the request.
  /// </summary>
  [DefaultValue("")]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("A list of acceptable MIME types for the request.")]
  public string Accept {
    get { return obj.get_Accept(); }
    set {
      // Each setter in this class hands the value straight to the core and rethrows a
      // CoreException as MibeNodavException wrapping the original, so callers only need to catch
      // one exception type.
      try { obj.set_Accept(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The authorization scheme to be used when server authorization is to be performed.
  /// </summary>
  [DefaultValue(WebdavAuthSchemes.authBasic)]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("The authorization scheme to be used when server authorization is to be performed.")]
  public WebdavAuthSchemes AuthScheme {
    // The core stores the scheme as an int, and the enum is cast in both directions. An int the
    // enum does not name still casts without error.
    get { return (WebdavAuthSchemes) obj.get_AuthScheme(); }
    set {
      try { obj.set_AuthScheme((int) value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   Shows whether the component is connected.
  /// </summary>
  [DefaultValue(false)]
  [Browsable(false)]
  [Category("WebDAV")]
  [Description("Shows whether the component is connected.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public bool Connected {
    get { return obj.get_Connected(); }
    // Setting this property asks the core to connect or disconnect; core failures come back as
    // MibeNodavException, just as they do for every other setter.
    set {
      try { obj.set_Connected(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The depth associated with the current operation.
  /// </summary>
  [DefaultValue(WebdavDepths.dpUnspecified)]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("The depth associated with the current operation.")]
  public WebdavDepths Depth {
    // Same int-to-enum cast as AuthScheme. The constructor stores 0 into the core for this
    // property.
    get { return (WebdavDepths) obj.get_Depth(); }
    set {
      try { obj.set_Depth((int) value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   Determines what happens when the server issues a redirect.
  /// </summary>
  [DefaultValue(WebdavFollowRedirects.frNever)]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("Determines what happens when the server issues a redirect.")]
  public WebdavFollowRedirects FollowRedirects {
    // Another int-backed enum. The constructor writes 0 into the core before any user code sets
    // this.
    get { return (WebdavFollowRedirects) obj.get_FollowRedirects(); }
    set {
      try { obj.set_FollowRedirects((int) value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The current status of the component.
  /// </summary>
  [DefaultValue(true)]
  [Browsable(true)]
  [ReadOnly(true)]
  [Category("WebDAV")]
  [Description("The current status of the component.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public bool Idle {
    // Read-only in the grid and hidden from serialization; the value always comes live from the
    // core.
    get { return obj.get_Idle(); }
  }

  /// <summary>
  ///   The path to a local file used for DAV operations.
  /// </summary>
  [DefaultValue("")]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("The path to a local file used for DAV operations.")]
  public string LocalFile {
    get { return obj.get_LocalFile(); }
    set {
      try { obj.set_LocalFile(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
  /// </summary>
  [DefaultValue("")]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public string LocalHost {
    // Hidden serialization means a designer never persists this value, unlike the browsable lock
    // and credential settings.
    get { return obj.get_LocalHost(); }
    set {
      try { obj.set_LocalHost(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The principle that owns the current resource lock.
  /// </summary>
  [DefaultValue("")]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("The principle that owns the current resource lock.")]
  public string LockOwner {
    get { return obj.get_LockOwner(); }
    set {
      try { obj.set_LockOwner(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The scope of the current resource lock.
  /// </summary>
  [DefaultValue("")]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("The scope of the current resource lock.")]
  public string LockScope {
    get { return obj.get_LockScope(); }
    set {
      try { obj.set_LockScope(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The time to live for the current resource lock.
  /// </summary>
  [DefaultValue(0)]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("The time to live for the current resource lock.")]
  public int LockTimeout {
    // An int passed straight to the core; the constructor sets it to 0.
    get { return obj.get_LockTimeout(); }
    set {
      try { obj.set_LockTimeout(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The lock string to be used when submitting operations on a locked resource.
  /// </summary>
  [DefaultValue("")]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("The lock string to be used when submitting operations on a locked resource.")]
  public string LockTokens {
    get { return obj.get_LockTokens(); }
    set {
      try { obj.set_LockTokens(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The type of the current resource lock.
  /// </summary>
  [DefaultValue("write")]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("The type of the current resource lock.")]
  public string LockType {
    // The constructor's "write" and this property's DefaultValue("write") agree, so a designer
    // treats "write" as unchanged.
    get { return obj.get_LockType(); }
    set {
      try { obj.set_LockType(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   Other headers as determined by the user (optional).
  /// </summary>
  [DefaultValue("")]
  [Browsable(false)]
  [Category("WebDAV")]
  [Description("Other headers as determined by the user (optional).")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public string OtherHeaders {
    // Hidden from the grid and from serialization, so it can only be set in code.
    get { return obj.get_OtherHeaders(); }
    set {
      try { obj.set_OtherHeaders(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   A password if authentication is to be used.
  /// </summary>
  [DefaultValue("")]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("A password if authentication is to be used.")]
  public string Password {
    get { return obj.get_Password(); }
    set {
      try { obj.set_Password(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   Referer URL/document (optional).
  /// </summary>
  [DefaultValue("")]
  [Browsable(false)]
  [Category("WebDAV")]
  [Description("Referer URL/document (optional).")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public string Referer {
    get { return obj.get_Referer(); }
    set {
      try { obj.set_Referer(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The first line of the last server response.
  /// </summary>
  [DefaultValue("")]
  [Browsable(false)]
  [ReadOnly(true)]
  [Category("WebDAV")]
  [Description("The first line of the last server response.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public string StatusLine {
    // Read-only and taken from the core on each access.
    get { return obj.get_StatusLine(); }
  }

  /// <summary>
  ///   A timeout for the component.
  /// </summary>
  [DefaultValue(60)]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("A timeout for the component.")]
  public int Timeout {
    // The DefaultValue of 60 matches the constructor's set_Timeout(60).
    get { return obj.get_Timeout(); }
    set {
      try { obj.set_Timeout(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The contents of the last transfer.
  /// </summary>
  [Browsable(false)]
  [ReadOnly(true)]
  [Category("WebDAV")]
  [Description("The contents of the last transfer.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public byte[] TransferredDataB {
    // Returns the core's array as it is; TransferredData below reads the same data.
    get { return obj.get_TransferredDataB(); }
    
  }
  
  /// <summary>
  ///   The contents of the last transfer.
  /// </summary>
  [DefaultValue("")]
  [Browsable(false)]
  [Category("WebDAV")]
  [Description("The contents of the last transfer.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public string TransferredData {
    // The same bytes as TransferredDataB, converted to a string by StringUtilities.FromByteArray
    // on every read.
    get { return nsoftware.core.j2cs.StringUtilities.FromByteArray(obj.get_TransferredDataB()); }
    
  }

  /// <summary>
  ///   The maximum of data to be transferred.
  /// </summary>
  [DefaultValue(65536L)]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("The maximum of data to be transferred.")]
  public long TransferredDataLimit {
    // 65536L is 64 × 1024; the constructor writes the same value, and DefaultValue uses the long
    // literal to match the property type.
    get { return obj.get_TransferredDataLimit(); }
    set {
      try { obj.set_TransferredDataLimit(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }

  /// <summary>
  ///   The full set of headers as received from the server.
  /// </summary>
  [DefaultValue("")]
  [Browsable(false)]
  [ReadOnly(true)]
  [Category("WebDAV")]
  [Description("The full set of headers as received from the server.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public string TransferredHeaders {
    get { return obj.get_TransferredHeaders(); }
    
  }

  /// <summary>
  ///   A user name if authentication is to be used.
  /// </summary>
  [DefaultValue("")]
  [Browsable(true)]
  [Category("WebDAV")]
  [Description("A user name if authentication is to be used.")]
  public string User {
    get { return obj.get_User(); }
    set {
      try { obj.set_User(value); }
      catch(nsoftware.core.CoreException e) {
        throw new MibeNodavException(e);
      }
    }
  }
  
  /// <summary>
  ///   Adds a cookie for the specified URL.
  /// </summary>
  public void AddCookie(string cookieName, string cookieValue) {
  // Every public method starts with this block. checkRTKey runs with the cached rtk, which may
  // still be null if RuntimeLicense was never touched. It sits outside the try, so whatever it
  // throws is not converted to MibeNodavException. If it throws, rtkflag stays false and the next
  // call checks again; after one normal return, later calls skip the check.
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.AddCookie(cookieName, cookieValue);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Adds a namespace to the stack.
  /// </summary>
  public void AddNamespace(string prefix, string namespaceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.AddNamespace(prefix, namespaceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Sets or retrieves a configuration setting.
  /// </summary>
  public string Config(string configurationString) {
  // Unlike most methods, this one returns the core's string result.
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      return obj.Config(configurationString);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Copies a resource to a new destination for the specified resource.
  /// </summary>
  public void CopyResource(string sourceResourceURI, string destinationResourceURI) {
  // Both URIs are passed to the core unchanged after the key check.
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.CopyResource(sourceResourceURI, destinationResourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Deletes the specified resource.
  /// </summary>
  public void DeleteResource(string resourceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.DeleteResource(resourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Processes events from the internal message queue.
  /// </summary>
  public void DoEvents() {
  // Goes through the same one-time key check as the resource methods before letting the core
  // process queued events.
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.DoEvents();
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Retrieves all properties for the specified resource.
  /// </summary>
  public void FindProperties(string resourceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.FindProperties(resourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Retrieves the names of all properties for the specified resource.
  /// </summary>
  public void FindPropertyNames(string resourceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.FindPropertyNames(resourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Retrieves the specified property for the specified resource.
  /// </summary>
  public string GetProperty(string propertyName) {
  // Returns the core's value for the property name.
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      return obj.GetProperty(propertyName);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Retrieves the specified resource.
  /// </summary>
  public void GetResource(string resourceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.GetResource(resourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Interrupts the current action.
  /// </summary>
  public void Interrupt() {
  // Interrupt is also gated by the key check, so if no check has passed yet on this instance it
  // runs the check first.
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.Interrupt();
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Retrieves the directory listing specified.
  /// </summary>
  public void ListDirectory(string resourceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.ListDirectory(resourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Locks the specified resource so that other users cannot modify it.
  /// </summary>
  public void LockResource(string resourceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.LockResource(resourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Makes a new directory on the server (or verifies that it exists).
  /// </summary>
  public void MakeDirectory(string resourceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.MakeDirectory(resourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Moves the source resource to the specified destination resource.
  /// </summary>
  public void MoveResource(string sourceResourceURI, string destinationResourceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.MoveResource(sourceResourceURI, destinationResourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Applies property changes and additions to the specified resource.
  /// </summary>
  public void PatchProperties(string resourceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.PatchProperties(resourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Posts the given data to the specified resource.
  /// </summary>
  public void PostToResource(string resourceURI, byte[] postData) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      // The byte array is passed to the core as given; no copy is made here.
      obj.PostToResource(resourceURI, postData);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Puts a local file to the specified source.
  /// </summary>
  public void PutResource(string resourceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.PutResource(resourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Resets the component to its initial state.
  /// </summary>
  public void Reset() {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.Reset();
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  /// The caller's .NET Stream is adapted by StreamWrapper.CreateStreams before the core receives
  /// it.
  /// </summary>
  public void SetDownloadStream(System.IO.Stream downloadStream) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.SetDownloadStream(nsoftware.core.j2cs.StreamWrapper.CreateStreams(downloadStream));
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Sets the specified property for the specified resource.
  /// </summary>
  public void SetProperty(string propertyName, string propertyValue) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.SetProperty(propertyName, propertyValue);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  /// Mirrors SetDownloadStream: the Stream is adapted through StreamWrapper.CreateStreams before
  /// being handed to the core.
  /// </summary>
  public void SetUploadStream(System.IO.Stream uploadStream) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.SetUploadStream(nsoftware.core.j2cs.StreamWrapper.CreateStreams(uploadStream));
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  
  /// <summary>
  ///   Unlocks the specified resource.
  /// </summary>
  public void UnLockResource(string resourceURI) {
  if (!rtkflag){
    nsoftware.core.LicenseKeys.checkRTKey(61, typeof(Webdav), rtk);
    rtkflag = true;
  }
    try {
      obj.UnLockResource(resourceURI);
    } catch(nsoftware.core.CoreException e) {
      throw new MibeNodavException(e);
    }
  }
  

  /// <summary>
  /// Key object for LicenseManager.LockContext and UnlockContext; the constructor passes this same
  /// instance to both, which the unlock requires.
  /// </summary>
  private static readonly object licenseManagerLock = new object();

  /// <summary>
  /// Designer preview markup. {0}, {1} and {2} are filled by Render with the control, its ID and
  /// the about text. Doubled quotes are escapes inside the verbatim string.
  /// </summary>
  private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";
  /// <summary>
  /// Each handler type receives this control as sender plus its matching event-args class.
  /// </summary>
  public delegate void OnConnectedHandler(object sender, WebdavConnectedEventArgs e);
  public delegate void OnConnectionStatusHandler(object sender, WebdavConnectionStatusEventArgs e);
  public delegate void OnDirListHandler(object sender, WebdavDirListEventArgs e);
  public delegate void OnDisconnectedHandler(object sender, WebdavDisconnectedEventArgs e);
  public delegate void OnEndTransferHandler(object sender, WebdavEndTransferEventArgs e);
  public delegate void OnErrorHandler(object sender, WebdavErrorEventArgs e);
  public delegate void OnHeaderHandler(object sender, WebdavHeaderEventArgs e);
  public delegate void OnRedirectHandler(object sender, WebdavRedirectEventArgs e);
  public delegate void OnResourcePropertiesHandler(object sender, WebdavResourcePropertiesEventArgs e);
  public delegate void OnSetCookieHandler(object sender, WebdavSetCookieEventArgs e);
  public delegate void OnStartTransferHandler(object sender, WebdavStartTransferEventArgs e);
  public delegate void OnStatusHandler(object sender, WebdavStatusEventArgs e);
  public delegate void OnTransferHandler(object sender, WebdavTransferEventArgs e);

  /// <summary>
  /// The license is released and set to null, so a second call skips it. obj.Dispose runs on every
  /// call.
  /// </summary>
  private void MyDispose() {
    if (lic != null){
      ((IDisposable) lic).Dispose();
      lic = null;
    }
    obj.Dispose();
  }
}

}
#pragma warning restore 1591
