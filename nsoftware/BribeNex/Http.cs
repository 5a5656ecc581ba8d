using System;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using nsoftware.BribeNex;
using nsoftware.core;

namespace nsoftware.BribeNex {
  /// <summary>
  ///   The HTTP component is a simple and lightweight client that implements the HTTP protocol for web page retrieval (along with the various methods of sending data to a server method-GET, POST, and PUT).
  /// </summary>
  [DefaultEvent("OnTransfer")]
  [LicenseProvider(typeof(HttpExtraValues))]
  public class Http : System.Web.UI.Control, ipw80em {
    #region Runtime License

    /// <summary>
    /// This is the shared key passed to LicenseManager.LockContext and UnlockContext. It is static,
    /// so all Http instances use the same key.
    /// </summary>
    private static readonly object licenseManagerLock = new object();

    #region Design Time(non-dll) Runtime License Detection

    /// <summary>
    /// HttpContext.Current is read in its own method so that a failure to reach System.Web can be
    /// caught by the caller.
    /// </summary>
    private static object GetHttpContextBase() {
      return System.Web.HttpContext.Current;
    }

    /// <summary>
    /// This returns null when there is no current request or the context cannot be read. The
    /// constructor treats null as "not running inside a page request".
    /// </summary>
    private static object GetHttpContext() {
      try {
        return GetHttpContextBase();
      } catch {
        return null;
      }
    }

    #endregion

    internal ipw80t obj = null;
    string rtk = null;
    System.ComponentModel.License lob = null;

    /// <summary>
    /// The parameterless constructor passes a null container, so the component is not added to any
    /// container.
    /// </summary>
    public Http() : this(null) {}
    private bool rtk_pass = false;
    public Http(System.ComponentModel.IContainer container) {
      // When a container is given, the component is registered with it, which lets the container
      // dispose it.
      if (container != null)
        container.Add(this);

      // Any core error while creating the engine or applying defaults is swallowed, so
      // construction never fails here for that reason.
      try {
        obj = new ipw80t(this, this);
        
        // These initial values match the DefaultValue attributes on the properties below. For
        // example, Timeout is 60, TransferredDataLimit is 65536 and AuthScheme is 0, so designer
        // serialization skips properties left at these values.
        obj.ab("");
        obj.c(false);
        obj.n(0);
        obj.o(0);
        obj.ai("");
        obj.al("");
        obj.at("");
        obj.aq(60);
        obj.a(65536L);
        obj.y("");
        obj.ah("");
      }
      catch(nsoftware.core.ipw80dh) {}

      /*design time and run time detection*/
      if ((GetHttpContext() != null) && (System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime)) {
        // Holding the LicenseManager type lock keeps other threads from seeing the swapped
        // CurrentContext. The context is replaced, locked, validated, then unlocked and restored
        // in this order.
        lock(typeof(System.ComponentModel.LicenseManager)) {
          // The caller's license context is saved so the finally block can put it back, even when
          // validation throws.
          System.ComponentModel.LicenseContext xmca = System.ComponentModel.LicenseManager.CurrentContext;
          try {
            // Validation runs under a substitute context only while a live request exists and the
            // usage mode is Runtime.
            System.ComponentModel.LicenseManager.CurrentContext = new nsoftware.core.ipw80av();
            // LockContext takes the same key that UnlockContext releases below. Both use the
            // static licenseManagerLock, so every instance shares one key.
            System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
            // The returned license is discarded here, so lob stays null on this path and MyDispose
            // has nothing to release for it.
            System.ComponentModel.LicenseManager.Validate(typeof(Http), this);
          } catch (Exception) { 
          } finally {
            // Unlock comes before the context is restored, and both run whether validation passed
            // or threw.
            System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
            System.ComponentModel.LicenseManager.CurrentContext = xmca;
          }
        }
      } else {
        // Outside a request, or at design time, Validate throws LicenseException when no valid
        // license is found. The constructor then fails, unlike the request path above, which
        // swallows every exception.
        lob = System.ComponentModel.LicenseManager.Validate(typeof(Http), this);
      }
    }
    
    /// <summary>
    /// The license is disposed once and then nulled, so a second call does not dispose it again.
    /// obj has no null check here.
    /// </summary>
    void MyDispose() {
      if (lob != null) {
        lob.Dispose();
        lob = null;
      }

      obj.Dispose();
    }

    [Description("Runtime license key (derived automatically from the development license).")]
    [Category("HTTP")]
    [DefaultValue("")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public string RuntimeLicense {
      get {
        // A non-empty cached key is returned without deriving it again.
        if (rtk != null && rtk.Length > 0) return rtk;
        
        try {
          int ret_code = 0;
          // When derivation throws, the failure is swallowed and the getter returns "" instead of
          // null.
          rtk = nsoftware.core.ipw80d9.a(18, typeof(Http), ref ret_code);
        }catch(Exception){}

        return (rtk == null) ? "" : rtk;
      }
      set {
        // Null and empty values are ignored, so they never clear an existing key.
        if (value != null && value.Length > 0) rtk = value;
        
        // "-" is the only value that clears the cached key. The line above first stores it, and
        // this line then resets it to null.
        if (value == "-") rtk = null;
      }
    }
    #endregion		

    /// <summary>
    /// finally makes sure base.Dispose runs even when releasing the license or the engine throws.
    /// </summary>
    public override void Dispose() {
      try {
        MyDispose();
      } finally {
        base.Dispose();
      }
    }


    #region ASP.NET Server Control Rendering
    static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;"+
        "border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n"+
        "              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n"+
        "              <tr><td>{2}</td></tr>\r\n"+
        "            </table>";
    
    /// <summary>
    /// Output is written only when there is no HttpContext, as on a design surface. During a real
    /// request the control renders nothing.
    /// </summary>
    protected override void Render(System.Web.UI.HtmlTextWriter output) {
      if (System.Web.HttpContext.Current == null) { 
          // Placeholders: {0} is the control's ToString, {1} its ID, {2} the banner text.
          output.Write(string.Format(
            aspxRenderTemplate, 
            this, 
            this.ID,
            "IP*Works! V8 from /n software - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
      }
      
      
    }
    #endregion

    #region Methods

    public void AddCookie(string cookieName, string cookieValue) {
      // The runtime check runs once per instance, on the first method call. The flag is set only
      // after the call returns, so if the check throws it is tried again on the next call. rtk may
      // still be null here when RuntimeLicense was never read or set.
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        obj.f(cookieName, cookieValue);
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    public string Config(string configurationString) {
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        return obj.a2(configurationString);
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    public void Delete(string URL) {
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        obj.@as(URL);
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    public void DoEvents() {
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        obj.c9();
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    public void Get(string URL) {
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        obj.by(URL);
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    public void Head(string URL) {
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        obj.aj(URL);
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    public void Interrupt() {
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        obj.a0();
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    public void Post(string URL) {
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        obj.au(URL);
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    public void Put(string URL) {
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        obj.o(URL);
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    public void ResetHeaders() {
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        obj.bd();
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    /// <summary>
    ///   Sets the .NET Stream to download data into.
    /// </summary>
    /// <param name="downloadStream">
    /// 	The stream to download data into.
    /// </param>
    /// <remarks>
    ///   This method is used to set the Stream to download data into when
    /// calling on Get, Post and TransferData. Please note that only one of in or downloadStream can be set at a time.
    ///   Setting both
    /// in and downloadStream will result in an error.
    /// </remarks>
    ///
    public void SetDownloadStream(System.IO.Stream downloadStream) {
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        // The .NET stream is wrapped in an adapter before it is handed to the engine.
        obj.b(nsoftware.core.j2cs.ipw80w.a(downloadStream));
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    /// <summary>
    ///   Sets the .NET Stream to upload data from.
    /// </summary>
    /// <remarks>
    ///   This method is used to set the Stream to upload data from when calling on
    /// Get and TransferData. Please note that only one of out or uploadStream can be set at a time.
    ///   Setting both out and uploadStream will result in an error.
    /// </remarks>
    ///
    public void SetUploadStream(System.IO.Stream uploadStream) {
      if (!rtk_pass) {nsoftware.core.ipw80d9.a(18, typeof(Http), rtk); rtk_pass = true;}

      
      try {
        
        // The upload stream is wrapped the same way as the download stream.
        obj.a(nsoftware.core.j2cs.ipw80w.a(uploadStream));
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }

    #endregion

    #region Events

    /// <summary>
    /// Fired immediately after a connection completes (or fails).
    /// </summary>
    ///
    [Description("Fired immediately after a connection completes (or fails).")]
    public event OnConnectedHandler OnConnected;
    public delegate void OnConnectedHandler(object sender, HttpConnectedEventArgs e);

    /// <summary>
    /// Fired to indicate changes in connection state.
    /// </summary>
    ///
    [Description("Fired to indicate changes in connection state.")]
    public event OnConnectionStatusHandler OnConnectionStatus;
    public delegate void OnConnectionStatusHandler(object sender, HttpConnectionStatusEventArgs e);

    /// <summary>
    /// Fired when a connection is closed.
    /// </summary>
    ///
    [Description("Fired when a connection is closed.")]
    public event OnDisconnectedHandler OnDisconnected;
    public delegate void OnDisconnectedHandler(object sender, HttpDisconnectedEventArgs e);

    /// <summary>
    /// Fired when a document finishes transferring.
    /// </summary>
    ///
    [Description("Fired when a document finishes transferring.")]
    public event OnEndTransferHandler OnEndTransfer;
    public delegate void OnEndTransferHandler(object sender, HttpEndTransferEventArgs e);

    /// <summary>
    /// Information about errors during data delivery.
    /// </summary>
    ///
    [Description("Information about errors during data delivery.")]
    public event OnErrorHandler OnError;
    public delegate void OnErrorHandler(object sender, HttpErrorEventArgs e);

    /// <summary>
    /// Fired every time a header line comes in.
    /// </summary>
    ///
    [Description("Fired every time a header line comes in.")]
    public event OnHeaderHandler OnHeader;
    public delegate void OnHeaderHandler(object sender, HttpHeaderEventArgs e);

    /// <summary>
    /// Fired when a redirection is received from the server.
    /// </summary>
    ///
    [Description("Fired when a redirection is received from the server.")]
    public event OnRedirectHandler OnRedirect;
    public delegate void OnRedirectHandler(object sender, HttpRedirectEventArgs e);

    /// <summary>
    /// Fired for every cookie set by the server.
    /// </summary>
    ///
    [Description("Fired for every cookie set by the server.")]
    public event OnSetCookieHandler OnSetCookie;
    public delegate void OnSetCookieHandler(object sender, HttpSetCookieEventArgs e);

    /// <summary>
    /// Fired when a document starts transferring (after the headers).
    /// </summary>
    ///
    [Description("Fired when a document starts transferring (after the headers).")]
    public event OnStartTransferHandler OnStartTransfer;
    public delegate void OnStartTransferHandler(object sender, HttpStartTransferEventArgs e);

    /// <summary>
    /// Fired when the HTTP status line is received from the server.
    /// </summary>
    ///
    [Description("Fired when the HTTP status line is received from the server.")]
    public event OnStatusHandler OnStatus;
    public delegate void OnStatusHandler(object sender, HttpStatusEventArgs e);

    /// <summary>
    /// Fired while a document transfers (delivers document).
    /// </summary>
    ///
    [Description("Fired while a document transfers (delivers document).")]
    public event OnTransferHandler OnTransfer;
    public delegate void OnTransferHandler(object sender, HttpTransferEventArgs e);

    /// <summary>
    /// Gets or sets an object that can be used to synchronize access to this component.
    /// </summary>
    ///
    [Description("Gets or sets an object that can be used to synchronize access to this component.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public object SyncRoot {
      // The getter and setter pass straight through to the engine's synchronization object.
      get { return obj.dj(); }
      set { ((nsoftware.core.ipw80fk)obj).d(value); }
    }

    /// <summary>
    /// Fires immediately after a connection completes (or fails).
    /// </summary>
    ///
    void ipw80em.a(int statusCode, string description) {
      // Every event bridge below follows the same rule. When no handler is attached, nothing is
      // built. When a handler throws, the exception is wrapped with error code -1 and "External
      // application error: " in front of its message, handed to obj.ag, and then reported through
      // OnError if that event has subscribers.
      if (OnConnected != null) {
        HttpConnectedEventArgs e = new HttpConnectedEventArgs();
        e._StatusCode      = statusCode;
        e._Description     = description;
        try {
          OnConnected(this, e);
        } catch (Exception e0) {
          // Code -1 marks a failure raised by application code, as opposed to a code supplied by
          // the core.
          nsoftware.core.ipw80dh ee = new nsoftware.core.ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(ee);
          
          if (OnError != null) {
          HttpErrorEventArgs eee = new HttpErrorEventArgs();
          eee._ErrorCode = -1;
          eee._Description = ee.Message;
          OnError(this, eee);
          }
          
        }
      }
    }

    /// <summary>
    /// Fires to indicate changes in connection state.
    /// </summary>
    ///
    void ipw80em.a(string connectionEvent, int statusCode, string description) {
      if (OnConnectionStatus != null) {
        HttpConnectionStatusEventArgs e = new HttpConnectionStatusEventArgs();
        e._ConnectionEvent = connectionEvent;
        e._StatusCode      = statusCode;
        e._Description     = description;
        try {
          OnConnectionStatus(this, e);
        } catch (Exception e0) {
          nsoftware.core.ipw80dh ee = new nsoftware.core.ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(ee);
          
          if (OnError != null) {
          HttpErrorEventArgs eee = new HttpErrorEventArgs();
          eee._ErrorCode = -1;
          eee._Description = ee.Message;
          OnError(this, eee);
          }
          
        }
      }
    }

    /// <summary>
    /// Fired when a connection is closed.
    /// </summary>
    ///
    void ipw80em.b(int statusCode, string description) {
      if (OnDisconnected != null) {
        HttpDisconnectedEventArgs e = new HttpDisconnectedEventArgs();
        e._StatusCode      = statusCode;
        e._Description     = description;
        try {
          OnDisconnected(this, e);
        } catch (Exception e0) {
          nsoftware.core.ipw80dh ee = new nsoftware.core.ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(ee);
          
          if (OnError != null) {
          HttpErrorEventArgs eee = new HttpErrorEventArgs();
          eee._ErrorCode = -1;
          eee._Description = ee.Message;
          OnError(this, eee);
          }
          
        }
      }
    }

    /// <summary>
    /// Fires when a document finishes transferring.
    /// </summary>
    ///
    void ipw80em.b(int direction) {
      if (OnEndTransfer != null) {
        HttpEndTransferEventArgs e = new HttpEndTransferEventArgs();
        e._Direction       = direction;
        try {
          OnEndTransfer(this, e);
        } catch (Exception e0) {
          nsoftware.core.ipw80dh ee = new nsoftware.core.ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(ee);
          
          if (OnError != null) {
          HttpErrorEventArgs eee = new HttpErrorEventArgs();
          eee._ErrorCode = -1;
          eee._Description = ee.Message;
          OnError(this, eee);
          }
          
        }
      }
    }

    /// <summary>
    /// Information about errors during data delivery.
    /// </summary>
    ///
    void ipw80em.c(int errorCode, string description) {
      // An exception from an OnError handler is only passed to obj.ag. It is not raised through
      // OnError again, which would recurse.
      if (OnError != null) {
        HttpErrorEventArgs e = new HttpErrorEventArgs();
        e._ErrorCode       = errorCode;
        e._Description     = description;
        try {
          OnError(this, e);
        } catch (Exception e0) {
          nsoftware.core.ipw80dh ee = new nsoftware.core.ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(ee);
          
        }
      }
    }

    /// <summary>
    /// Fires every time a header line comes in.
    /// </summary>
    ///
    void ipw80em.a(string field, string value) {
      if (OnHeader != null) {
        HttpHeaderEventArgs e = new HttpHeaderEventArgs();
        e._Field           = field;
        e._Value           = value;
        try {
          OnHeader(this, e);
        } catch (Exception e0) {
          nsoftware.core.ipw80dh ee = new nsoftware.core.ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(ee);
          
          if (OnError != null) {
          HttpErrorEventArgs eee = new HttpErrorEventArgs();
          eee._ErrorCode = -1;
          eee._Description = ee.Message;
          OnError(this, eee);
          }
          
        }
      }
    }

    /// <summary>
    /// Fires when a redirection is received from the server.
    /// </summary>
    ///
    void ipw80em.a(string location, bool[] accept) {
      // accept is a one-element in/out array. The handler sees the core's proposed decision and
      // may change it.
      if (OnRedirect != null) {
        HttpRedirectEventArgs e = new HttpRedirectEventArgs();
        e._Location        = location;
        e._Accept          = accept[0];
        try {
          OnRedirect(this, e);
        } catch (Exception e0) {
          nsoftware.core.ipw80dh ee = new nsoftware.core.ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(ee);
          
          if (OnError != null) {
          HttpErrorEventArgs eee = new HttpErrorEventArgs();
          eee._ErrorCode = -1;
          eee._Description = ee.Message;
          OnError(this, eee);
          }
          
        }
        // The handler's choice is copied back after the try block, so it is still returned when
        // the handler threw.
        accept[0]           = e._Accept;
      }
    }

    /// <summary>
    /// Fired for every cookie set by the server.
    /// </summary>
    ///
    void ipw80em.a(string name, string value, string expires, string domain, string path, bool secure) {
      if (OnSetCookie != null) {
        HttpSetCookieEventArgs e = new HttpSetCookieEventArgs();
        e._Name            = name;
        e._Value           = value;
        e._Expires         = expires;
        e._Domain          = domain;
        e._Path            = path;
        e._Secure          = secure;
        try {
          OnSetCookie(this, e);
        } catch (Exception e0) {
          nsoftware.core.ipw80dh ee = new nsoftware.core.ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(ee);
          
          if (OnError != null) {
          HttpErrorEventArgs eee = new HttpErrorEventArgs();
          eee._ErrorCode = -1;
          eee._Description = ee.Message;
          OnError(this, eee);
          }
          
        }
      }
    }

    /// <summary>
    /// Fired when a document starts transferring (after the headers).
    /// </summary>
    ///
    void ipw80em.a(int direction) {
      if (OnStartTransfer != null) {
        HttpStartTransferEventArgs e = new HttpStartTransferEventArgs();
        e._Direction       = direction;
        try {
          OnStartTransfer(this, e);
        } catch (Exception e0) {
          nsoftware.core.ipw80dh ee = new nsoftware.core.ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(ee);
          
          if (OnError != null) {
          HttpErrorEventArgs eee = new HttpErrorEventArgs();
          eee._ErrorCode = -1;
          eee._Description = ee.Message;
          OnError(this, eee);
          }
          
        }
      }
    }

    /// <summary>
    /// Fires when the HTTP status line is received from the server.
    /// </summary>
    ///
    void ipw80em.b(string HTTPVersion, int statusCode, string description) {
      if (OnStatus != null) {
        HttpStatusEventArgs e = new HttpStatusEventArgs();
        e._HTTPVersion     = HTTPVersion;
        e._StatusCode      = statusCode;
        e._Description     = description;
        try {
          OnStatus(this, e);
        } catch (Exception e0) {
          nsoftware.core.ipw80dh ee = new nsoftware.core.ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(ee);
          
          if (OnError != null) {
          HttpErrorEventArgs eee = new HttpErrorEventArgs();
          eee._ErrorCode = -1;
          eee._Description = ee.Message;
          OnError(this, eee);
          }
          
        }
      }
    }

    /// <summary>
    /// Fires while a document transfers (delivers document).
    /// </summary>
    ///
    void ipw80em.a(int direction, long bytesTransferred, int percentDone, byte[] text) {
      if (OnTransfer != null) {
        HttpTransferEventArgs e = new HttpTransferEventArgs();
        e._Direction       = direction;
        e._BytesTransferred = bytesTransferred;
        e._PercentDone     = percentDone;
        // The byte array is handed to the handler as received, without being copied.
        e._TextB             = text;
        try {
          OnTransfer(this, e);
        } catch (Exception e0) {
          nsoftware.core.ipw80dh ee = new nsoftware.core.ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(ee);
          
          if (OnError != null) {
          HttpErrorEventArgs eee = new HttpErrorEventArgs();
          eee._ErrorCode = -1;
          eee._Description = ee.Message;
          OnError(this, eee);
          }
          
        }
      }
    }

    #endregion

    #region Properties
    
    /// <summary>
    /// Collection of cookies.
    /// </summary>
    ///
    [Description("Collection of cookies.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("HTTP")]
    [Browsable(false)]
    public HTTPCookieList Cookies { 
      get {
        
        // Each read builds a new list wrapper over the engine's cookie data.
        return new HTTPCookieList(obj.bq(), false);
        
      }
      
    }
    
    /// <summary>
    /// A set of properties related to firewall access.
    /// </summary>
    ///
    [Description("A set of properties related to firewall access.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Firewall Firewall {
      get {
        // Returns null when the engine holds no firewall settings. Otherwise each read wraps them
        // in a new Firewall object.
        ipw80ae fwidl = obj.cz();
        return (fwidl == null) ? null : new Firewall(fwidl); 
      }
      set {
        try {
          // Assigning null clears the engine's firewall settings. Otherwise the underlying
          // settings object is unwrapped and handed over.
          obj.a(value == null ? null : (ipw80ae) value.Unwrap());
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeFirewall() { return Firewall != null; }
    
    /// <summary>
    /// Collection of headers returned from the last retrieval.
    /// </summary>
    ///
    [Description("Collection of headers returned from the last retrieval.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category("HTTP")]
    [Browsable(false)]
    public HeaderList ParsedHeaders { 
      get {
        
        // Each read builds a new header list from the engine's parsed response headers.
        return new HeaderList(obj.a2(), true);
        
      }
      
    }
    
    /// <summary>
    /// A set of properties related to proxy access.
    /// </summary>
    ///
    [Description("A set of properties related to proxy access.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Proxy Proxy {
      get {
        // Same pattern as Firewall: null when unset, and a new wrapper on each read.
        ipw80de fwidl = obj.bh();
        return (fwidl == null) ? null : new Proxy(fwidl); 
      }
      set {
        try {
          obj.a(value == null ? null : (ipw80de) value.Unwrap());
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeProxy() { return Proxy != null; }
    
    /// <summary>
    ///   A list of acceptable MIME types for the request.
    /// </summary>
    [Description("A list of acceptable MIME types for the request.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue("")]
    public string Accept {
      get {
        return obj.bb();
      }
      
      set {
        try {
          obj.ab(value);
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    /// This property enables HTTP compression for receiving data.
    /// </summary>
    ///
    [Description("This property enables HTTP compression for receiving data.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue(false)]
    public bool AllowHTTPCompression {
      get {
        
        return obj.ba();
        
      }
      
      set {
        try {
          
          obj.c(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   A file to append to PostData if the POST or PUT methods are used.
    /// </summary>
    /// <remarks>
    ///   Set this value to the location of a file to upload in the POST or PUT methods. If PostData is set, the file's data will be appended to that of PostData and uploaded.
    /// </remarks>
    [Description("A file to append to PostData if the POST or PUT methods are used.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string AttachedFile {
      get {
        return obj.ci();
      }
      
      set {
        try {
          obj.ax(value);
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   The authorization scheme to be used when server authorization is to be performed.
    /// </summary>
    [Description("The authorization scheme to be used when server authorization is to be performed.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue(HttpAuthSchemes.authBasic)]
    public HttpAuthSchemes AuthScheme {
      get {
        // The engine stores the scheme as an int, and the value is cast back without a range
        // check.
        return (HttpAuthSchemes)obj.ax();
      }
      
      set {
        try {
          // The enum is stored as its underlying int. The constructor sets 0 as the default, which
          // the attribute names authBasic.
          obj.n((int) value);
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    /// Shows whether the component is connected.
    /// </summary>
    ///
    [Description("Shows whether the component is connected.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Connected {
      get {
        
        return obj.cu();
        
      }
      
      set {
        try {
          
          obj.d(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   Content type for posted data.
    /// </summary>
    /// <remarks>
    ///   This is the content type for  data being posted with the URL if the POST method is used. It defaults to form URL encoded.
    /// </remarks>
    [Description("Content type for posted data.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ContentType {
      get {
        
        return obj.ag();
        
      }
      
      set {
        try {
          
          obj.p(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   Determines what happens when the server issues a redirect.
    /// </summary>
    [Description("Determines what happens when the server issues a redirect.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue(HttpFollowRedirects.frNever)]
    public HttpFollowRedirects FollowRedirects {
      get {
        
        return (HttpFollowRedirects)obj.bp();
        
      }
      
      set {
        try {
          
          // Stored as the underlying int. The constructor's 0 corresponds to the frNever default
          // named in the attribute.
          obj.o((int) value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   The email address of the HTTP agent (optional).
    /// </summary>
    /// <remarks>
    ///   In accordance to  RFC-1945 , the HTTP agent MAY send the user's email address with the request. This is set in the URL class.
    /// </remarks>
    [Description("The email address of the HTTP agent (optional).")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string From {
      get {
        
        return obj.a8();
        
      }
      
      set {
        try {
          
          obj.x(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   The HTTP method used for the request.
    /// </summary>
    [Description("The HTTP method used for the request.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string HTTPMethod {
      get {
        return obj.bi();
      }
      
      set {
        try {
          obj.ar(value);
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   The current status of the component.
    /// </summary>
    [Description("The current status of the component.")]
    [Browsable(true)]
    [Category("HTTP")]
    [DefaultValue(true)]
    [ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Idle {
      get {
        
        return obj.az();
        
      }
      
    }
    
    /// <summary>
    ///   A date determining the maximum age of the desired document.
    /// </summary>
    /// <remarks>
    ///   The date must be supplied in the format specified by RFC-822 (for example, Mon, 15 Sep 1997 12:31:43 UTC). If this property is set, the HTTP component requests  the contents of a URI only if it has been modified since this date. If the property is not set, the HTTP component always retrieves the document.
    /// </remarks>
    [Description("A date determining the maximum age of the desired document.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string IfModifiedSince {
      get {
        
        return obj.a6();
        
      }
      
      set {
        try {
          
          obj.aa(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   The path to a local file for downloading.  If the file exists, it is overwritten. (optional)
    /// </summary>
    /// <remarks>
    ///   This property can be set to specify a path to a local file to save the downloaded document.
    /// </remarks>
    [Description("The path to a local file for downloading.  If the file exists, it is overwritten. (optional)")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue("")]
    public string LocalFile {
      get {
        return obj.bv();
      }
      
      set {
        try {
          obj.ai(value);
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    /// The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
    /// </summary>
    ///
    [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string LocalHost {
      get {
        return obj.z();
      }
      
      set {
        try {
          obj.ap(value);
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   Other headers as determined by the user (optional).
    /// </summary>
    /// <remarks>
    ///   If RFC-822 or custom headers are to be sent with the request, the OtherHeaders property should be set. Multiple headers should be delimited by a carriage return line-feed sequence (CRLF). For example:
    ///   <pre>
    /// Http.OtherHeaders = "Date: Mon, 15 Sep 97 12:31:43 UTC\r\nConnection: Keep Alive\r\n";
    /// </pre>
    /// </remarks>
    [Description("Other headers as determined by the user (optional).")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string OtherHeaders {
      get {
        
        return obj.v();
        
      }
      
      set {
        try {
          
          obj.n(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   A password if authentication is to be used.
    /// </summary>
    /// <remarks>
    ///   This property should be set if access to the document requires Authentication ( SECTION 48. BASIC AUTHENTICATION SCHEME ). The user credentials are passed as soon as the 401 status is received. The password to be used for authentication is set in this property. If the AuthScheme is set to authBasic, this password is passed on to the server encoded in Base64, as specified by the RFC. Note that this type of authentication should be used on a secure channel only.
    /// </remarks>
    [Description("A password if authentication is to be used.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue("")]
    public string Password {
      get {
        
        return obj.ay();
        
      }
      
      set {
        try {
          
          obj.al(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    /// The data to post with the URL if the POST method is used.
    /// </summary>
    ///
    [Description("The data to post with the URL if the POST method is used.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public byte[] PostDataB {
      get {
        
        return obj.bn();
        
      }
      
      set {
        try {
          
          // The array is cloned, so later changes to the caller's buffer do not alter the data to
          // be posted. Null is passed through.
          obj.b(value != null ? (byte[]) value.Clone() : null);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    /// The data to post with the URL if the POST method is used.
    /// </summary>
    ///
    [Description("The data to post with the URL if the POST method is used.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string PostData {
      get {
        
        // This is a string view of the same bytes returned by PostDataB, converted on every read.
        return nsoftware.core.j2cs.ipw80f.a(obj.bn());
        
      }
      
      set {
        try {
          
          // The string is converted to bytes before storing, so PostData and PostDataB always
          // share one buffer.
          obj.b(nsoftware.core.j2cs.ipw80f.a(value));
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    /// <summary>
    /// Only the slice from offset for length bytes is stored, replacing any previous post data.
    /// </summary>
    public void SetPostData(byte[] value, int offset, int length) {
      
      try {
        
        obj.b(nsoftware.core.ipw80fa.j(value, offset, length));
        
      } catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexHttpException(ex);
      }
    }
    
    /// <summary>
    ///   A browser/server specific header line (optional).
    /// </summary>
    /// <remarks>
    ///   This property can be set to send a pragma header containing implementation specific directives for the server. Please refer to RFC-1945 for details.
    /// </remarks>
    [Description("A browser/server specific header line (optional).")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Pragma {
      get {
        return obj.bo();
      }
      
      set {
        try {
          obj.ak(value);
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   The byte-range to be sent to the server.
    /// </summary>
    [Description("The byte-range to be sent to the server.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue("")]
    public string Range {
      get {
        return obj.bt();
      }
      
      set {
        try {
          obj.at(value);
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   Referer URL/document (optional).
    /// </summary>
    /// <remarks>
    ///   This URL can be used to send the referer information to the server. This information can allow the server to keep track of broken links. In addition, it provides information about where a user found a link, sometimes allowing the server to provide valuable feedback.
    /// </remarks>
    [Description("Referer URL/document (optional).")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Referer {
      get {
        
        return obj.bc();
        
      }
      
      set {
        try {
          
          obj.an(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   The first line of the last server response.
    /// </summary>
    [Description("The first line of the last server response.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string StatusLine {
      get {
        return obj.br();
      }
      
    }
    
    /// <summary>
    /// A timeout for the component.
    /// </summary>
    ///
    [Description("A timeout for the component.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue(60)]
    public int Timeout {
      get {
        
        return obj.da();
        
      }
      
      set {
        try {
          
          // The constructor sets 60, matching the DefaultValue attribute.
          obj.aq(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    /// The contents of the last transfer.
    /// </summary>
    ///
    [Description("The contents of the last transfer.")]
    [Category("HTTP")]
    [Browsable(false)]
    [ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public byte[] TransferredDataB {
      get {
        return obj.a4();
      }
      
    }
    
    /// <summary>
    /// The contents of the last transfer.
    /// </summary>
    ///
    [Description("The contents of the last transfer.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string TransferredData {
      get {
        // This is a string view of TransferredDataB, converted again on every read.
        return nsoftware.core.j2cs.ipw80f.a(obj.a4());
      }
      
    }
    
    /// <summary>
    ///   The maximum of data to be transferred.
    /// </summary>
    [Description("The maximum of data to be transferred.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue(65536L)]
    public long TransferredDataLimit {
      get {
        return obj.a5();
      }
      
      set {
        try {
          // The constructor sets 65536, matching the DefaultValue attribute.
          obj.a(value);
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    ///   The full set of headers as received from the server.
    /// </summary>
    /// <remarks>
    ///   This is the full set of headers as received from the server during the request. The headers are returned as a CRLF delimited set.
    /// </remarks>
    [Description("The full set of headers as received from the server.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string TransferredHeaders {
      get {
        
        return obj.a7();
        
      }
      
    }
    
    /// <summary>
    /// The URL to fetch.
    /// </summary>
    ///
    [Description("The URL to fetch.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue("")]
    public string URL {
      get {
        
        return obj.bs();
        
      }
      
      set {
        try {
          
          obj.y(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    /// The path for the URL.
    /// </summary>
    ///
    [Description("The path for the URL.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string URLPath {
      get {
        
        return obj.a3();
        
      }
      
      set {
        try {
          
          obj.w(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    /// The port for the URL.
    /// </summary>
    ///
    [Description("The port for the URL.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue(80)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int URLPort {
      get {
        
        return obj.a1();
        
      }
      
      set {
        try {
          
          obj.m(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    /// The scheme for the URL.
    /// </summary>
    ///
    [Description("The scheme for the URL.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("http")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string URLScheme {
      get {
        
        return obj.bl();
        
      }
      
      set {
        try {
          
          obj.am(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    /// The server for the URL.
    /// </summary>
    ///
    [Description("The server for the URL.")]
    [Category("HTTP")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string URLServer {
      get {
        
        return obj.bf();
        
      }
      
      set {
        try {
          
          obj.ao(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    /// <summary>
    /// A user name if authentication is to be used.
    /// </summary>
    ///
    [Description("A user name if authentication is to be used.")]
    [Category("HTTP")]
    [Browsable(true)]
    [DefaultValue("")]
    public string User {
      get {
        
        return obj.bm();
        
      }
      
      set {
        try {
          
          obj.ah(value);
          
        } catch (nsoftware.core.ipw80dh ex) {
          throw new BribeNexHttpException(ex);
        }
      }
    }
    
    #endregion


    #region AboutHttpTypeEditor

    [Description("Information about the component. Click to visit the product web page.")]
    [DefaultValue("IP*Works! V8 - www.nsoftware.com")]
    [ParenthesizePropertyName(true)]  // Puts the property at the beginning of the list.
    [Editor(typeof(AboutHttpTypeEditor), typeof(UITypeEditor))] 
    public string About
    {
      // The value is constant. It exists so the designer shows the About editor.
      get { return "IP*Works! V8 - www.nsoftware.com"; }
      // The setter is empty so the designer can treat the property as writable. Assigned values
      // are discarded.
      set {  }
    }
	
    

    #endregion

  }

}
