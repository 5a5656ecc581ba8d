/*
 * Wraps the core engine held in obj as an ASP.NET control, with a license provider and a property
 * editor. Properties forward to obj, and their setters rethrow core ipw80dh errors as
 * BribeNexTracerouteException. Config, DoEvents, Interrupt and TraceTo do the same after a
 * one-time license check. The explicit ipw80cl methods raise OnError, OnHop and OnHopResolved. The
 * constructor puts defaults into obj and then validates the license, switching LicenseManager's
 * context temporarily when it runs inside an HTTP request.
 */
namespace nsoftware.BribeNex {
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Security.Permissions;
using nsoftware.core;
using System.Web;
using System.Web.UI;

  /// <summary>
  /// EditValue hands its arguments and 48 to the inherited a; 48 is also the number every license
  /// call in this file passes.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutTracerouteTypeEditor : nsoftware.core.ipw80e0 {
    public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
      return base.a(48,  context,provider,value);
    }
  }

  /// <summary>
  /// Used through the LicenseProvider attribute on Traceroute. A null context yields null. At
  /// runtime a saved key is appended with a NUL, turned into an ipw80c and returned, after also
  /// being stored in the instance's RuntimeLicense.
  /// </summary>
  internal class TracerouteExtraValues : System.ComponentModel.LicenseProvider {
    public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, bool allowExceptions) {
      int rc = 0;
      ipw80c licResult = null;
      string licstr;

      if (null == context) return null;
      if (context.UsageMode == LicenseUsageMode.Runtime) {
        licstr = context.GetSavedLicenseKey(type,null);
        if (licstr != null) {
          licResult = new ipw80c(nsoftware.core.ipw80fa.d(licstr+"\0"));
          // The cast assumes instance is a Traceroute; another type throws InvalidCastException,
          // and a null instance throws NullReferenceException on the next line.
          Traceroute tempLocal = (Traceroute)(instance);
          tempLocal.RuntimeLicense = licstr;
        }
        if (licResult != null) return licResult;
      }
      if (licResult == null) {
        licstr = null;
        // Lookup exceptions are swallowed, leaving licstr null so nothing is saved to the context.
        try {
          licstr = nsoftware.core.ipw80d9.a(48,type,ref rc);
        }
        catch (Exception) {
        }
        if (licstr != null) context.SetSavedLicenseKey(type,licstr);
      }
      // A newly found key is only saved to the context; the license returned is still built from
      // null.
      return new ipw80c(null);
    }
  }

  [System.ComponentModel.LicenseProvider(typeof(TracerouteExtraValues))]
  [System.ComponentModel.DefaultEvent("OnHopResolved")] 
  public class Traceroute: System.Web.UI.Control, nsoftware.core.ipw80cl {

    /// <summary>
    /// Every property and method goes through this engine. It stays null if the ipw80i constructor
    /// throws, because the constructor swallows ipw80dh.
    /// </summary>
    internal nsoftware.core.ipw80i obj;
    /// <summary>
    /// Cached runtime key, set by the RuntimeLicense setter or filled lazily by its getter, and
    /// passed to the first license check in Config, DoEvents, Interrupt or TraceTo.
    /// </summary>
    private String rtk;
    /// <summary>
    /// Holds the license from Validate only when validation ran outside a web request; MyDispose
    /// releases it.
    /// </summary>
    private License lob;
    /// <summary>
    /// Key object for LockContext and UnlockContext; the context can only be unlocked with this
    /// same object.
    /// </summary>
    private static readonly object licenseManagerLock = new Object();

	private static Object GetHttpContextBase() {
      return System.Web.HttpContext.Current;
	}

	/// <summary>
	/// Turns any exception from reading HttpContext.Current into null, so the constructor treats
	/// that failure as not being in a request.
	/// </summary>
	private static Object GetHttpContext() {
      try {
		return GetHttpContextBase();
      } catch {
		return null;
      }
	}

    /// <summary>
    /// Format slots: {0} is the control, {1} its ID, {2} the text Render passes. The verbatim
    /// string keeps the line breaks, and each doubled quote becomes one quote.
    /// </summary>
    private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

    public Traceroute(): this(null) {}

    /// <summary>
    /// Set after the first license check so later calls skip it. It is set only after the check
    /// returns, so a check that throws runs again on the next call.
    /// </summary>
    private Boolean rtk_pass = false;


    public Traceroute(System.ComponentModel.IContainer container) {
      if (container != null) container.Add(this);
      
      try {
        obj = new nsoftware.core.ipw80i(this, this);
        // These defaults match the DefaultValue attributes, since the property setters call the
        // same methods: a(64) is HopLimit, b(10) HopTimeout, b(false) ResolveNames, aq(60)
        // Timeout.
        obj.a(64);
        obj.b(10);
        obj.b(false);
        obj.aq(60);
      }
      catch (nsoftware.core.ipw80dh) {
      }
      // Inside a web request at runtime, validation runs under a temporary ipw80av context and its
      // result is not kept. Everywhere else the current context validates and the license goes to
      // lob.
      if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
        // Make sure the design-time license has been validated before trying to get the runtime license.
        lock(typeof(LicenseManager)) {
          // The old context is restored in finally even if Validate throws; locking the
          // LicenseManager type serializes this swap with any other code that locks the same
          // object.
          LicenseContext oldContext = LicenseManager.CurrentContext;
          try {
            LicenseManager.CurrentContext = new nsoftware.core.ipw80av();
            LicenseManager.LockContext(licenseManagerLock);
            // Any validation exception in this branch is swallowed, so construction succeeds and
            // lob stays null.
            LicenseManager.Validate(typeof(Traceroute), this);
          }
          catch (Exception) {
          }
          finally {
            LicenseManager.UnlockContext(licenseManagerLock);
            LicenseManager.CurrentContext = oldContext;
          }
        }
      }
      else {
        // Here nothing catches a validation exception, so it propagates out of the constructor.
        lob = LicenseManager.Validate(typeof(Traceroute), this);
      }
    }

    /// <summary>
    /// Releases lob before obj; Dispose calls this before the base Control.Dispose.
    /// </summary>
    private void MyDispose() {
      if (lob != null) {
        lob.Dispose();
        lob = null;
      }
      obj.Dispose();
    }


    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Category("TraceRoute")]
    [System.ComponentModel.DefaultValue("")]
    [System.ComponentModel.Description("Runtime license key (derived automatically from the development license).")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public string RuntimeLicense {
      get {
        // A non-empty cached key is returned as is; otherwise the key is looked up and cached, and
        // an empty string is returned if the lookup throws or yields null.
        if (rtk != null && rtk.Length > 0) return rtk;
        try {
          int rc=0;
          rtk = nsoftware.core.ipw80d9.a(48,typeof(Traceroute), ref rc);
        }
        catch (Exception) {
        }
        return rtk == null ? "" : rtk;
      }

      // Null and empty leave rtk unchanged. "-" is first stored and then cleared to null, so the
      // next get repeats the lookup.
      set {
        if (value != null && value.Length > 0) rtk = value;
        if (value == "-") rtk = null;
      }
    }

    /// <summary>
    /// finally ensures base.Dispose runs even if MyDispose throws.
    /// </summary>
    public override void Dispose() {
      try {
        MyDispose();
      }
      finally {
        base.Dispose();
      }
    }

    protected override void Render(HtmlTextWriter output) {
      // Renders the template only when there is no current HttpContext; during a live request the
      // control writes nothing.
      if (System.Web.HttpContext.Current == null) {
        output.Write(string.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from Example Vendor - <a href='http://www.vendor.example/'>www.vendor.example</a>."));
      }
    }

    // OnError event
    public delegate void OnErrorHandler(object sender, TracerouteErrorEventArgs e);
    [System.ComponentModel.Description("Information about errors during data delivery.")]
    public event OnErrorHandler OnError;

    // OnHop event
    public delegate void OnHopHandler(object sender, TracerouteHopEventArgs e);
    [System.ComponentModel.Description("Fired for each hop in the trace to the RemoteHost .")]
    public event OnHopHandler OnHop;
    
    // OnHopResolved event
    public delegate void OnHopResolvedHandler(object sender, TracerouteHopResolvedEventArgs e);
    [System.ComponentModel.Description("Fired when the name of a hop address is found.")]
    public event OnHopResolvedHandler OnHopResolved;

    [System.ComponentModel.Description("Information about the component. Click to visit the product web page.")]
    [DefaultValue("IP*Works! V8 - www.vendor.example")]
    [ParenthesizePropertyName(true)]
    [Editor(typeof(AboutTracerouteTypeEditor), typeof(UITypeEditor))]
    public string About {
      get { return "IP*Works! V8 - www.vendor.example";}
      // Any assigned value is discarded; the getter always returns the fixed text.
      set {}
    }
    
    //
    // PUBLIC INTERFACE METHODS & PROPERTIES
    //

    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Gets or sets an object that can be used to synchronize access to this component.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Object SyncRoot {
      get {return obj.dj();}
      // Unlike the other setters, this one does not translate ipw80dh into
      // BribeNexTracerouteException.
      set {obj.d(value);}
    }

    /// <summary>
    /// Raises OnError. If that handler throws, the exception is wrapped with code -1 and passed to
    /// obj.ag, and unlike the other callbacks, OnError is not raised a second time.
    /// </summary>
    void nsoftware.core.ipw80cl.a(int errorCode, String description) {
      if (OnError != null) {
        TracerouteErrorEventArgs e = new TracerouteErrorEventArgs();
        e._ErrorCode = errorCode;
        e._Description = description;
        try {
          OnError(this, e);
        }
        catch (Exception ex) {
          nsoftware.core.ipw80dh exc = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
          obj.ag(exc);
        }
      }
    }

    /// <summary>
    /// Copies the hop number, address and duration into the event args. If a handler throws, the
    /// exception becomes an ipw80dh with code -1 and a message prefixed "External application
    /// error: ", goes to obj.ag, and is then raised as OnError with that code and message. An
    /// exception from that OnError handler is not caught here.
    /// </summary>
    void nsoftware.core.ipw80cl.a(int hopNumber, String hostAddress, int duration) {
      if (OnHop != null) {
        TracerouteHopEventArgs e = new TracerouteHopEventArgs();
        e._HopNumber = hopNumber;
        e._HostAddress = hostAddress;
        e._Duration = duration;
        try {
          OnHop(this, e);
        }
        catch (Exception ex) {
          nsoftware.core.ipw80dh exc = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
          obj.ag(exc);
          if (OnError != null) {
            TracerouteErrorEventArgs e2 = new TracerouteErrorEventArgs();
            e2._ErrorCode = -1;
            e2._Description = exc.Message;
            OnError(this, e2);
          }
        }
      }
    }

    /// <summary>
    /// Same handling as the OnHop callback, carrying the hop number, status code and resolved name.
    /// </summary>
    void nsoftware.core.ipw80cl.a(int hopNumber, int statusCode, String hopHostName) {
      if (OnHopResolved != null) {
        TracerouteHopResolvedEventArgs e = new TracerouteHopResolvedEventArgs();
        e._HopNumber = hopNumber;
        e._StatusCode = statusCode;
        e._HopHostName = hopHostName;
        try {
          OnHopResolved(this, e);
        }
        catch (Exception ex) {
          nsoftware.core.ipw80dh exc = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
          obj.ag(exc);
          if (OnError != null) {
            TracerouteErrorEventArgs e2 = new TracerouteErrorEventArgs();
            e2._ErrorCode = -1;
            e2._Description = exc.Message;
            OnError(this, e2);
          }
        }
      }
    }

    /// <summary>A collection of hops to the RemoteHost .</summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("TraceRoute")]
    [System.ComponentModel.Description("A collection of hops to the RemoteHost .")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public TraceHopList Hops { get { return new TraceHopList(obj.e(), true); } }

    /// <summary>The maximum number of hops to allow for a trace.</summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("TraceRoute")]
    [System.ComponentModel.DefaultValue(64)]
    [System.ComponentModel.Description("The maximum number of hops to allow for a trace.")]
    public int HopLimit {
      get {return obj.g();}
      // Every setter below follows this pattern: forward the value to obj and rethrow ipw80dh as
      // BribeNexTracerouteException.
      set {try {obj.a(value);} catch (nsoftware.core.ipw80dh ex) {throw new BribeNexTracerouteException(ex);}}
    }

    /// <summary>Maximum amount of time to wait for an individual hop to complete.</summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("TraceRoute")]
    [System.ComponentModel.DefaultValue(10)]
    [System.ComponentModel.Description("Maximum amount of time to wait for an individual hop to complete.")]
    public int HopTimeout {
      get {return obj.f();}
      set {try {obj.b(value);} catch (nsoftware.core.ipw80dh ex) {throw new BribeNexTracerouteException(ex);}}
    }

    /// <summary>The current status of the component.</summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("TraceRoute")]
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.Description("The current status of the component.")]
    [System.ComponentModel.ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Boolean Idle {
      get {return obj.d();}
    }

    /// <summary>The name of the local host or user-assigned IP interface through which connections are initiated or accepted.</summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("TraceRoute")]
    [System.ComponentModel.DefaultValue("")]
    [System.ComponentModel.Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string LocalHost {
      get {return obj.t();}
      set {try {obj.h(value);} catch (nsoftware.core.ipw80dh ex) {throw new BribeNexTracerouteException(ex);}}
    }

    /// <summary>The address of a host to trace to.</summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("TraceRoute")]
    [System.ComponentModel.DefaultValue("")]
    [System.ComponentModel.Description("The address of a host to trace to.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string RemoteHost {
      get {return obj.u();}
      set {try {obj.f(value);} catch (nsoftware.core.ipw80dh ex) {throw new BribeNexTracerouteException(ex);}}
    }

    /// <summary>Determines whether the component resolves the host name for each host during the trace.</summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("TraceRoute")]
    [System.ComponentModel.DefaultValue(false)]
    [System.ComponentModel.Description("Determines whether the component resolves the host name for each host during the trace.")]
    public Boolean ResolveNames {
      get {return obj.h();}
      set {try {obj.b(value);} catch (nsoftware.core.ipw80dh ex) {throw new BribeNexTracerouteException(ex);}}
    }

    /// <summary>A timeout for the component.</summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("TraceRoute")]
    [System.ComponentModel.DefaultValue(60)]
    [System.ComponentModel.Description("A timeout for the component.")]
    public int Timeout {
      get {return obj.da();}
      set {try {obj.aq(value);} catch (nsoftware.core.ipw80dh ex) {throw new BribeNexTracerouteException(ex);}}
    }

    public string Config(string configurationString) {
      // The check gets the cached rtk, which is still null if RuntimeLicense was never read or
      // set.
      if (!rtk_pass) { nsoftware.core.ipw80d9.a(48, typeof(Traceroute), rtk); rtk_pass = true; }
      try {
        return obj.a2(configurationString);
      }
      catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexTracerouteException(ex);
      }
    }

    public void DoEvents() {
      if (!rtk_pass) { nsoftware.core.ipw80d9.a(48, typeof(Traceroute), rtk); rtk_pass = true; }
      try {
        obj.c9();
      }
      catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexTracerouteException(ex);
      }
    }

    public void Interrupt() {
      if (!rtk_pass) { nsoftware.core.ipw80d9.a(48, typeof(Traceroute), rtk); rtk_pass = true; }
      try {
        obj.a0();
      }
      catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexTracerouteException(ex);
      }
    }

    /// <summary>
    /// Core errors come back as BribeNexTracerouteException, like the property setters do.
    /// </summary>
    public void TraceTo(string host) {
      if (!rtk_pass) { nsoftware.core.ipw80d9.a(48, typeof(Traceroute), rtk); rtk_pass = true; }
      try {
        // The host argument goes straight to obj.a; RemoteHost is a separate value set through
        // obj.f.
        obj.a(host);
      }
      catch (nsoftware.core.ipw80dh ex) {
        throw new BribeNexTracerouteException(ex);
      }
    }
  } // Traceroute

}//end of namespace
