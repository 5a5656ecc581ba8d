/*
 * Ipinfo is an ASP.NET control that wraps a core object held in obj and exposes its adapter, host
 * and service data as properties, forwarding each get, set and method call to that object. Core
 * exceptions of type ipw80dh come back out as BribeNexIpinfoException. The core calls back through
 * the explicit ipw80b9 implementations, which raise OnError and OnRequestComplete. The constructor
 * creates the core and validates a license. Each public method first runs a key step once per
 * instance, guarded by rtk_pass, and Dispose releases the license before the core.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing.Design;
using System.Threading;
using nsoftware.core;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
	/// <summary>
	/// The designer treats OnRequestComplete as the default event, and LicenseManager.Validate uses
	/// IpinfoExtraValues as the license provider for this type.
	/// </summary>
	[DefaultEvent("OnRequestComplete")]
	[LicenseProvider(typeof(IpinfoExtraValues))]
	public class Ipinfo : System.Web.UI.Control, ipw80b9 {
		/// <summary>
		/// Returns the HttpContext of the current ASP.NET request, which is null when no request is
		/// being served, for example on a design surface.
		/// </summary>
		private static object GetHttpContextBase() {
			return HttpContext.Current;
		}

		/// <summary>
		/// Any exception thrown while reading the context is swallowed and reported as null, which
		/// sends the constructor into its non-web license branch.
		/// </summary>
		private static object GetHttpContext() {
			try {
				return GetHttpContextBase();
			} catch {
				return null;
			}
		}

		// ************************************************************************

		internal ipw80g obj;
		/// <summary>
		/// Cached runtime key, where null or empty means no key is held. RuntimeLicense fills it
		/// lazily, and the public methods pass it to ipw80d9.a the first time each instance runs
		/// one of them.
		/// </summary>
		private string rtk;
		/// <summary>
		/// License returned by LicenseManager.Validate in the non-web branch. It stays null in the
		/// web branch, and MyDispose disposes and clears it.
		/// </summary>
		private License lob;

		/// <summary>
		/// Static, so every instance uses the same key when locking and unlocking the
		/// LicenseManager context.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		public Ipinfo() : this(null) { }
		/// <summary>
		/// Set to true once the key step in a public method has returned. Because it is per
		/// instance, every new Ipinfo repeats that step on its first method call.
		/// </summary>
		private bool rtk_pass = false;
		/// <summary>
		/// The container argument is optional; a non-null container takes ownership of the
		/// component, which lets container disposal reach Dispose.
		/// </summary>
		public Ipinfo(System.ComponentModel.IContainer container) {
			if (container != null) container.Add(this);
			try {
				// The value 0 goes through the same core calls that the AdapterIndex and
				// PendingRequests setters use. Any ipw80dh raised during this setup is caught here
				// and does not stop construction.
				obj = new ipw80g(this, this);
				obj.a(0);
				obj.b(0);
			} catch (ipw80dh e) {}

			// Inside a web request at runtime, validation runs under a temporary ipw80av license
			// context. In every other case it uses the current context and keeps the returned
			// license in lob.
			if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
			  Type ctype;
				// LicenseManager.CurrentContext is static and shared by the whole AppDomain.
				// Holding the monitor on typeof(LicenseManager) keeps two constructors from
				// swapping contexts over each other.
				Monitor.Enter(ctype = typeof(LicenseManager));
				try {
					// Saving the old context here lets the finally block put it back even when
					// Validate throws.
					LicenseContext oldContext = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new ipw80av();
						// LockContext stops other code from replacing CurrentContext until
						// UnlockContext is called with the same object.
						LicenseManager.LockContext(licenseManagerLock);

						// The License returned in this branch is not kept, so lob stays null. Any
						// exception from validation is caught by the handler below, and
						// construction carries on.
						LicenseManager.Validate(typeof(Ipinfo), this);
					} catch (Exception eLic) {
					} finally {
						// Unlocking must come before the restore, because LicenseManager refuses
						// to change CurrentContext while the context is locked. The reverse order
						// would throw inside this finally block.
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = oldContext;
					}
				} finally {
					// Releasing the monitor in finally means an exception thrown while the context
					// is swapped cannot leave the LicenseManager type locked.
					Monitor.Exit(ctype);
				}
			} else {
				// Outside a web request or at design time, Validate throws a LicenseException when
				// no valid license is granted, so construction fails instead of continuing.
				lob = LicenseManager.Validate(typeof(Ipinfo), this);
			}

		}

		/// <summary>
		/// Disposes the license first, then the core. Clearing lob means a second call skips the
		/// license but still reaches obj.Dispose.
		/// </summary>
		private void MyDispose() {
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
		}

		[DefaultValue("")]
		[Browsable(false)]
		[Category("IPInfo")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string RuntimeLicense
		{
			// Returns the cached key when it is non-empty; otherwise it asks ipw80d9.a for one. If
			// that call throws or yields null, the getter returns "" and rtk stays unset, so the
			// next read tries again. A derived empty string is also retried, since the length
			// check fails.
			get {
				if (!(rtk == null || rtk.Length <= 0)) return rtk;
				try {
					int ret_code = 0;
					rtk = ipw80d9.a(15, typeof(Ipinfo), ref ret_code);
				} catch (Exception e) {}
				return (rtk == null) ? "" : rtk;
			}
			// Null and empty values are ignored, so the current key survives. Setting "-" first
			// stores "-", because its length is greater than zero, and the next line then resets
			// rtk to null, which forces the getter to derive a key again.
			set {
				if (value != null && value.Length > 0) rtk = value;
				if (value == "-") rtk = null;
			}
		}

		/// <summary>
		/// MyDispose runs inside try so that base.Dispose still runs when releasing the license or
		/// the core throws.
		/// </summary>
		public override void Dispose() {
			try {
				MyDispose();
			} finally {
				base.Dispose();
			}
		}

		/// <summary>
		/// Output is written only when there is no HttpContext, as on a design surface. During a
		/// real request the control renders nothing.
		/// </summary>
		protected override void Render(HtmlTextWriter output) {
			if (System.Web.HttpContext.Current == null) {
				output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from Example Vendor - <a href='http://www.vendor.example/'>www.vendor.example</a>."));
			}
		}

		/// <summary>
		/// In the format string, {0} receives the control itself through its ToString, {1} receives
		/// the ID and {2} receives the banner text. Quotes are doubled because this is a verbatim
		/// string.
		/// </summary>
		private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

		[Description("Information about the component. Click to visit the product web page.")]
		[Editor(typeof (AboutIpinfoTypeEditor), typeof (UITypeEditor))]
		[DefaultValue("IP*Works! V8 - www.vendor.example")]
		[ParenthesizePropertyName(true)]
		public string About {
			// The setter discards every value, so the getter always returns this fixed text.
			get { return "IP*Works! V8 - www.vendor.example"; }
			set {}
		}

		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		public delegate void OnErrorHandler(object sender,IpinfoErrorEventArgs e);
		[Description("Fired after an asynchronous request completes.")]
		public event OnRequestCompleteHandler OnRequestComplete;
		public delegate void OnRequestCompleteHandler(object sender,IpinfoRequestCompleteEventArgs e);
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		public object SyncRoot {
			// Reads and writes go straight to the core. The setter reaches the core through the
			// ipw80fk cast.
			get { return obj.dj(); }
			set { ((ipw80fk)obj).d(value); }
		}

		// ************************************************************************

		void ipw80b9.a(int errorCode, string description) {
			// This callback for core errors does nothing when no handler is attached. If a handler
			// throws, the exception is wrapped in an ipw80dh with code -1 and the prefix "External
			// application error: ", then passed to obj.ag.
			if (OnError != null) {
				IpinfoErrorEventArgs e = new IpinfoErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;

				try {
					OnError(this,e);
				} catch (Exception ex) {
					ipw80dh ipw_x = new ipw80dh(ex, -1, "External application error: "+ex.Message);
					obj.ag(ipw_x);
				}
			}
		}
		/// <summary>
		/// When an OnRequestComplete handler throws, the error is wrapped as in the error callback
		/// and passed to obj.ag, and then OnError is raised with code -1. For example, a handler
		/// that throws "boom" produces the OnError description "External application error: boom".
		/// That OnError call has no try block around it, so an exception from it leaves this
		/// method.
		/// </summary>
		void ipw80b9.a(int requestId, int statusCode, string description) {
			if (OnRequestComplete != null) {
				IpinfoRequestCompleteEventArgs e = new IpinfoRequestCompleteEventArgs();
				e._RequestId = requestId;
				e._StatusCode = statusCode;
				e._Description = description;

				try {
					OnRequestComplete(this,e);
				} catch (Exception ex) {
					ipw80dh ipw_x = new ipw80dh(ex, -1, "External application error: "+ex.Message);
					obj.ag(ipw_x);
					if (OnError != null) {
						IpinfoErrorEventArgs er = new IpinfoErrorEventArgs();
						er._ErrorCode = -1;
						er._Description = ipw_x.Message;
						OnError(this,er);
					}
				}
			}
		}
		#region Property Accessors

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue(0)]
		[Description("The number of adapters in the system.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int AdapterCount {
			// Every getter below reads the core on each access and caches nothing, so values
			// reflect the core's state at the moment of the read.
			get { return obj.af();  }
		}

		/// <summary>
		/// This getter and the other Adapter* read-only properties report on the adapter that
		/// AdapterIndex last selected, so AdapterIndex has to be set before they are read.
		/// </summary>
		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The description of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterDescription {
			get { return obj.av();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue(0)]
		[Description("The system index of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int AdapterDeviceIndex {
			get { return obj.a();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue(false)]
		[Description("Shows whether or not the adapter identified by AdapterIndex has DHCP Enabled.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AdapterDHCPEnabled {
			get { return obj.b();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The DHCP server of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterDHCPServer {
			get { return obj.aj();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The DNS server list for the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterDNSServers {
			get { return obj.ah();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The default gateway of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterGateway {
			get { return obj.t();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue(0)]
		[Description("Sets the current adapter.")]
		public int AdapterIndex {
			// Returns the index as the core now holds it, which need not match a value that the
			// setter rejected.
			get { return obj.h();  }
			
			set {
				try {
					// A core failure, such as an index the core rejects, is rethrown as
					// BribeNexIpinfoException.
					obj.a(value);
				} catch (ipw80dh e) {
					throw new BribeNexIpinfoException(e);
				}
			}
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The IP address of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterIPAddress {
			get { return obj.ax();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The IPv6 address of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterIPv6Address {
			get { return obj.ao();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The expiration date and time of the lease obtained by the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterLeaseExpires {
			get { return obj.ag();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The date and time of when the current lease was obtained by the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterLeaseObtained {
			get { return obj.v();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The name of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterName {
			get { return obj.al();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("Other IP addresses leased by the adapter specified by AdapterIndex , if any.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterOtherIPAddresses {
			get { return obj.e();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The physical address of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterPhysicalAddress {
			get { return obj.aw();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The primary WINS server of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterPrimaryWINSServer {
			get { return obj.a1();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The secondary WINS server of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterSecondaryWINSServer {
			get { return obj.ay();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The subnet of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterSubnetMask {
			get { return obj.az();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The type of adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AdapterType {
			get { return obj.ad();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue(false)]
		[Description("Shows whether or not the adapter identified by AdapterIndex uses WINS.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AdapterUsesWINS {
			get { return obj.at();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue(0)]
		[Description("The zone Id of the adapter identified by AdapterIndex .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int AdapterZoneId {
			get { return obj.f();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue(false)]
		[Description("Shows whether the adapter can act as an ARP proxy.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ARPProxy {
			get { return obj.c();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The DHCP Scope of the DHCP server.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string DHCPScope {
			get { return obj.a6();  }
		}

		/// <summary>
		/// Per its description, this reports on the adapter identified by LocalHost rather than the
		/// one chosen by AdapterIndex.
		/// </summary>
		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue(false)]
		[Description("Shows whether or not the adapter identified by LocalHost has DNS Enabled.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DNSEnabled {
			get { return obj.ar();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The DNS server for the adapter specified by LocalHost .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string DNSServer {
			get { return obj.a7();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The current network domain on which the system resides.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string DomainName {
			get { return obj.a3();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("An Internet Address in dotted format.  When set, it initiates a search for the corresponding host name.")]
		public string HostAddress {
			// The getter returns the core's current address. Setting the property hands the value
			// to the core, which the description says starts a host-name lookup whose results
			// appear in HostName, HostAliases and OtherAddresses.
			get { return obj.ab();  }
			
			// Core errors from the lookup are rethrown as BribeNexIpinfoException, so callers only
			// ever see the wrapper type.
			set {
				try {
					obj.i(value);
				} catch (ipw80dh e) {
					throw new BribeNexIpinfoException(e);
				}
			}
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("Other names corresponding to the host with name HostName.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string HostAliases {
			get { return obj.a4();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The Domain Name of an Internet host.  When set, it initiates a search for the corresponding address(es).")]
		public string HostName {
			get { return obj.q();  }
			
			set {
				try {
					// Setting this starts an address lookup for the given name. Core errors are
					// rethrown as BribeNexIpinfoException.
					obj.g(value);
				} catch (ipw80dh e) {
					throw new BribeNexIpinfoException(e);
				}
			}
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The name of the local host.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LocalHost {
			get { return obj.an();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The type of node for the system.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string NodeType {
			get { return obj.am();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("Other addresses for the host identified by HostName (for multihomed hosts).")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string OtherAddresses {
			get { return obj.a2();  }
		}

		/// <summary>
		/// Browsable(false) hides this property from the property grid, but it stays public and
		/// readable in code.
		/// </summary>
		[Browsable(false)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("Other DNS servers configured for the host machine.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string OtherDNSServers {
			get { return obj.d();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue(0)]
		[Description("The number of requests awaiting for completion.")]
		public int PendingRequests {
			get { return obj.a8();  }
			
			set {
				try {
					// This is writable as well as readable. The value goes straight to the core
					// object, and core errors surface as BribeNexIpinfoException.
					obj.b(value);
				} catch (ipw80dh e) {
					throw new BribeNexIpinfoException(e);
				}
			}
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue(0)]
		[Description("The handle of the last request.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int RequestId {
			// Read-only, and read from the core each time, so its value changes as new requests
			// are issued.
			get { return obj.g();  }
		}

		/// <summary>
		/// Like OtherDNSServers, this property is kept out of the property grid while remaining
		/// available in code.
		/// </summary>
		[Browsable(false)]
		[Category("IPInfo")]
		[DefaultValue(false)]
		[Description("Shows whether routing is enabled on the adapter.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool RoutingEnabled {
			// The @ prefix escapes the C# keyword as, so this line calls a core member named as.
			get { return obj.@as();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("Other names by which the service specified by ServiceName / ServicePort is known.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ServiceAliases {
			get { return obj.a5();  }
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("A name for a service.  When set, it initiates a search for the corresponding port number and protocol.")]
		public string ServiceName {
			// Setting ServiceName, ServicePort or ServiceProtocol passes the value to the core,
			// and the descriptions say a lookup is started. Core errors from the setters below are
			// wrapped in BribeNexIpinfoException.
			get { return obj.s();  }
			
			set {
				try {
					obj.d(value);
				} catch (ipw80dh e) {
					throw new BribeNexIpinfoException(e);
				}
			}
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue(0)]
		[Description("A port number for a service.  When set, it initiates a search for the corresponding service name and protocol.")]
		public int ServicePort {
			// Returns the core's current port, so after a lookup started by setting ServiceName it
			// can hold a value that was never assigned here.
			get { return obj.u();  }
			
			set {
				try {
					obj.c(value);
				} catch (ipw80dh e) {
					throw new BribeNexIpinfoException(e);
				}
			}
		}

		[Browsable(true)]
		[Category("IPInfo")]
		[DefaultValue("")]
		[Description("The protocol of the service specified by ServiceName / ServicePort .")]
		public string ServiceProtocol {
			get { return obj.r();  }
			
			set {
				try {
					obj.e(value);
				} catch (ipw80dh e) {
					throw new BribeNexIpinfoException(e);
				}
			}
		}

		#endregion
		#region Methods
		/// <summary>
		/// Passes a configuration string to the core object and returns its reply. Core errors
		/// surface as BribeNexIpinfoException.
		/// </summary>
		public string Config(string configurationString) {
			// On the first call on each instance, the current rtk, which may be null, is passed to
			// ipw80d9.a with 15. The flag is set only after that call returns, so if it throws,
			// the next method call repeats the step.
			if (!rtk_pass) {
				ipw80d9.a(15, typeof(Ipinfo), rtk);
				rtk_pass = true;
			}
			try {
				// Whatever string the core returns for the configuration request is returned
				// unchanged.
				return obj.a2(configurationString);
			} catch (ipw80dh e) {
				throw new BribeNexIpinfoException(e);
			}
		}

		/// <summary>
		/// Acts on the adapter selected by AdapterIndex according to the property docs. Core errors
		/// are rethrown as BribeNexIpinfoException.
		/// </summary>
		public void DHCPRelease() {
			if (!rtk_pass) {
				ipw80d9.a(15, typeof(Ipinfo), rtk);
				rtk_pass = true;
			}
			try {
				// Core errors are rethrown as BribeNexIpinfoException rather than escaping as
				// ipw80dh.
				obj.ap();
			} catch (ipw80dh e) {
				throw new BribeNexIpinfoException(e);
			}
		}

		/// <summary>
		/// Runs the same once-per-instance key step as Config, then makes a single core call with
		/// no argument. Core errors are rethrown as BribeNexIpinfoException.
		/// </summary>
		public void DHCPRenew() {
			if (!rtk_pass) {
				ipw80d9.a(15, typeof(Ipinfo), rtk);
				rtk_pass = true;
			}
			try {
				obj.o();
			} catch (ipw80dh e) {
				throw new BribeNexIpinfoException(e);
			}
		}

		/// <summary>
		/// Same gated pattern as the other methods. Event callbacks from the core reach OnError and
		/// OnRequestComplete through the ipw80b9 methods above, whichever thread the core raises
		/// them on.
		/// </summary>
		public void DoEvents() {
			if (!rtk_pass) {
				ipw80d9.a(15, typeof(Ipinfo), rtk);
				rtk_pass = true;
			}
			try {
				obj.c9();
			} catch (ipw80dh e) {
				throw new BribeNexIpinfoException(e);
			}
		}

		/// <summary>
		/// Returns the core object's answer for the given address. Errors surface as
		/// BribeNexIpinfoException.
		/// </summary>
		public string GetMAC(string IPAddress) {
			if (!rtk_pass) {
				ipw80d9.a(15, typeof(Ipinfo), rtk);
				rtk_pass = true;
			}
			try {
				// The core's reply for the address is returned unchanged, and no property of this
				// control is modified here.
				return obj.a(IPAddress);
			} catch (ipw80dh e) {
				throw new BribeNexIpinfoException(e);
			}
		}

		/// <summary>
		/// Same key step and error wrapping as the other methods. The core call takes no argument
		/// and returns nothing.
		/// </summary>
		public void Reset() {
			if (!rtk_pass) {
				ipw80d9.a(15, typeof(Ipinfo), rtk);
				rtk_pass = true;
			}
			try {
				obj.ac();
			} catch (ipw80dh e) {
				throw new BribeNexIpinfoException(e);
			}
		}

		/// <summary>
		/// Unlike the HostAddress setter, which returns nothing, this method returns the core's
		/// answer for the given address directly.
		/// </summary>
		public string ResolveAddress(string hostAddress) {
			if (!rtk_pass) {
				ipw80d9.a(15, typeof(Ipinfo), rtk);
				rtk_pass = true;
			}
			try {
				return obj.f(hostAddress);
			} catch (ipw80dh e) {
				throw new BribeNexIpinfoException(e);
			}
		}

		/// <summary>
		/// Unlike the HostName setter, this method returns the core's answer for the given name as
		/// its return value. Core errors come back as BribeNexIpinfoException.
		/// </summary>
		public string ResolveName(string hostName) {
			if (!rtk_pass) {
				ipw80d9.a(15, typeof(Ipinfo), rtk);
				rtk_pass = true;
			}
			try {
				return obj.h(hostName);
			} catch (ipw80dh e) {
				throw new BribeNexIpinfoException(e);
			}
		}
		#endregion
	}

}
