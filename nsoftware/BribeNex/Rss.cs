/*
 * Wraps an RSS/OPML engine as an ASP.NET control so a page or form can fetch, read, build and
 * write feeds. Every property and method forwards to the single RssEngine held in obj, and engine
 * CoreExceptions are rethrown as BribeNexRssException. The engine reports progress back through
 * the IRssEventSink methods, which raise this control's public events. The constructor creates the
 * engine, sets its defaults and validates a license. On the first public method call, a one-time
 * runtime-key step runs before the engine is used.
 */
using System;
using System.Web;
using System.Drawing.Design;
using System.ComponentModel;
using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.BribeNex {
	/// <summary>
	/// LicenseManager.Validate consults the provider named here when the constructor validates this
	/// type, and OnTransfer is the event a designer selects by default.
	/// </summary>
	[LicenseProvider(typeof(RssExtraValues))]
	[DefaultEvent("OnTransfer")]
	public class Rss: System.Web.UI.Control, IRssEventSink {
		///Private Members
		internal nsoftware.core.RssEngine obj;
		/// <summary>
		/// Cached runtime license key; null or empty means the RuntimeLicense getter asks
		/// LicenseKeys for one on its next read.
		/// </summary>
		private string rtk;
		/// <summary>
		/// License returned by validation outside the web runtime path; it stays null on the web
		/// path, and MyDispose releases it.
		/// </summary>
		private License lob;

		/// <summary>
		/// Reads HttpContext.Current in its own method so that GetHttpContext can catch any
		/// exception this access raises.
		/// </summary>
		private static object GetHttpContextBase() {
            return System.Web.HttpContext.Current;
		}
		/// <summary>
		/// Turns any failure to read the current HttpContext into null, so the constructor treats
		/// an unreadable context the same as no web request.
		/// </summary>
		private static object GetHttpContext() {
			try {
				return GetHttpContextBase();
			} catch {
				return null;
			}
		}
		/// <summary>
		/// The parameterless constructor chains with a null container, so the control is then added
		/// to no container.
		/// </summary>
		public    Rss() : this(null) {}
		/// <summary>
		/// Becomes true once the runtime-key step has run in a public method, so that step runs at
		/// most once per instance unless it throws first.
		/// </summary>
		private   bool rtk_pass = false;
		/// <summary>
		/// Registers with the container if one is given, then configures the engine, then validates
		/// the license by one of two paths.
		/// </summary>
		public Rss(System.ComponentModel.IContainer container) {
			LicenseContext ctx;
			if (container != null) {
				container.Add(this);
			}
			// The string and numeric defaults set here match the DefaultValue attributes on
			// Accept, LocalFile, Password, User, Timeout and TransferredDataLimit. A CoreException
			// stops the remaining assignments but does not stop construction.
			try {
				obj = new RssEngine(this, this);
				obj.Caccept = "";
				obj.CauthScheme = 0;
				obj.Cpermissions = 0;
				obj.Cfile = "";
				obj.Cpassword = "";
				obj.RSSVersion = 3;
				obj.Ctimeout = 60;
				obj.CmaxTransferredDataSize = 0;
				obj.Cuser = "";
			} catch (CoreException e) { }

			// On the web path, validation runs under a temporary RuntimeLicenseContext. Locking on
			// the LicenseManager type serializes this swap of the process-wide CurrentContext, and
			// LockContext keeps other code from replacing it during Validate. The finally block
			// unlocks before restoring the saved context, so the original context comes back even
			// when validation throws.
			if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
				lock (typeof(LicenseManager)) {
					ctx = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new RuntimeLicenseContext();
						LicenseManager.LockContext(licenseManagerLock);
						LicenseManager.Validate(typeof(Rss), this);
					} catch (Exception e) {
					} finally {
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = ctx;
					}
				}
			} else {
				// Outside that path, validation uses the current context and may throw out of the
				// constructor; the returned license is kept so MyDispose can release it.
				lob = LicenseManager.Validate(typeof(Rss), this);
			}
		}
		/// <summary>
		/// Releases the license first and nulls it, so a repeated call does not dispose it twice;
		/// the engine is disposed on every call.
		/// </summary>
		private void MyDispose() {
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
		}

		[Category("RSS")]
		[DefaultValue("")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		public string RuntimeLicense
		{
			// Returns the cached key when it is non-empty. Otherwise it asks LicenseKeys for a key
			// and caches the result. _pidl is passed by reference, and whatever it receives is not
			// used.
			get
			{
				if (rtk != null && rtk.Length > 0) {
					return rtk;
				} else {
					// If the key lookup throws, rtk keeps its previous value and a null key is
					// reported as an empty string.
					try {
						int _pidl = 0;
						rtk = LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), ref _pidl);
					} catch (Exception e) {}

					return (rtk == null ? "" : rtk);
				}
			}
			// Null or empty assignments leave the cached key unchanged. Assigning "-" first stores
			// "-" because its length is 1, then the next line clears it to null, so the following
			// read fetches a fresh key.
			set
			{
				if (value != null && value.Length > 0) rtk = value;
				if (value == "-") rtk = null;
			}
		}
		/// <summary>
		/// The finally block makes base.Dispose run even when MyDispose throws.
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
		/// The same static object must be passed to LockContext and UnlockContext, because
		/// LicenseManager only unlocks with the key that locked it.
		/// </summary>
		static readonly object licenseManagerLock = new object();

		/// <summary>
		/// Format placeholders are filled in Render: {0} is the control itself (its ToString text),
		/// {1} its ID and {2} the product text. The box uses system colors so it looks like a
		/// button face.
		/// </summary>
		static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n" +
			"              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n" +
			"              <tr><td>{2}</td></tr>\r\n" +
			"            </table>";
		
		/// <summary>
		/// Writes the placeholder box only when there is no current HttpContext; during a real
		/// request it writes nothing, so the control produces no markup on a served page.
		/// </summary>
		protected override void Render(System.Web.UI.HtmlTextWriter output) {
			if (System.Web.HttpContext.Current == null) {
				output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from Vendorco - <a href='http://www.vendorco.example/'>www.vendorco.example</a>."));
			}
		}

		[Description("Information about the component. Click to visit the product web page.")]
		[Editor(typeof(AboutRssTypeEditor),typeof(UITypeEditor))]
		[ParenthesizePropertyName(true)]
		[DefaultValue("IP*Works! V8 - www.vendorco.example")]
		public string About {
			// Always returns the same constant; the empty setter lets a property grid show and
			// edit the value without any change being kept.
			get { return "IP*Works! V8 - www.vendorco.example"; }
			set { }
		}


		// >>>>>> EVENTS <<<<<<
		public delegate void OnConnectedHandler(object sender, RssConnectedEventArgs e);
		/// <summary>
		/// One delegate type per engine callback; each takes the control as sender plus an
		/// event-args class carrying that callback's values.
		/// </summary>
		public delegate void OnConnectionStatusHandler(object sender, RssConnectionStatusEventArgs e);
		public delegate void OnDisconnectedHandler(object sender, RssDisconnectedEventArgs e);
		public delegate void OnEndTransferHandler(object sender, RssEndTransferEventArgs e);
		public delegate void OnErrorHandler(object sender, RssErrorEventArgs e);
		public delegate void OnHeaderHandler(object sender, RssHeaderEventArgs e);
		public delegate void OnOPMLHeaderHandler(object sender, RssOPMLHeaderEventArgs e);
		public delegate void OnOPMLOutlineHandler(object sender, RssOPMLOutlineEventArgs e);
		public delegate void OnRedirectHandler(object sender, RssRedirectEventArgs e);
		public delegate void OnSetCookieHandler(object sender, RssSetCookieEventArgs e);
		public delegate void OnStartTransferHandler(object sender, RssStartTransferEventArgs e);
		public delegate void OnStatusHandler(object sender, RssStatusEventArgs e);
		public delegate void OnTransferHandler(object sender, RssTransferEventArgs e);

		/// <summary>
		/// Each event stores its subscribers in a private delegate field through explicit add and
		/// remove accessors. The fire methods read these fields directly to decide whether to build
		/// event arguments at all.
		/// </summary>
		private OnConnectedHandler connectedHandler;
		[Description("Fired immediately after a connection completes (or fails).")]
		public event OnConnectedHandler OnConnected {add{connectedHandler+=value;} remove{connectedHandler-=value;} }
		private OnConnectionStatusHandler connectionStatusHandler;
		[Description("Fired to indicate changes in connection state.")]
		public event OnConnectionStatusHandler OnConnectionStatus {add{connectionStatusHandler+=value;} remove{connectionStatusHandler-=value;} }
		private OnDisconnectedHandler disconnectedHandler;
		[Description("Fired when a connection is closed.")]
		public event OnDisconnectedHandler OnDisconnected {add{disconnectedHandler+=value;} remove{disconnectedHandler-=value;} }
		private OnEndTransferHandler endTransferHandler;
		[Description("Fired when a document finishes transferring.")]
		public event OnEndTransferHandler OnEndTransfer {add{endTransferHandler+=value;} remove{endTransferHandler-=value;} }
		private OnErrorHandler errorHandler;
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError {add{errorHandler+=value;} remove{errorHandler-=value;} }
		private OnHeaderHandler headerHandler;
		[Description("Fired every time a header line comes in.")]
		public event OnHeaderHandler OnHeader {add{headerHandler+=value;} remove{headerHandler-=value;} }
		private OnOPMLHeaderHandler opmlHeaderHandler;
		[Description("Fired for each value in the Header section of the current OPML document.")]
		public event OnOPMLHeaderHandler OnOPMLHeader {add{opmlHeaderHandler+=value;} remove{opmlHeaderHandler-=value;} }
		private OnOPMLOutlineHandler opmlOutlineHandler;
		[Description("Fired for each outline in the current OPML document.")]
		public event OnOPMLOutlineHandler OnOPMLOutline {add{opmlOutlineHandler+=value;} remove{opmlOutlineHandler-=value;} }
		private OnRedirectHandler redirectHandler;
		[Description("Fired when a redirection is received from the server.")]
		public event OnRedirectHandler OnRedirect {add{redirectHandler+=value;} remove{redirectHandler-=value;} }
		private OnSetCookieHandler setCookieHandler;
		[Description("Fired for every cookie set by the server.")]
		public event OnSetCookieHandler OnSetCookie {add{setCookieHandler+=value;} remove{setCookieHandler-=value;} }
		private OnStartTransferHandler startTransferHandler;
		[Description("Fired when a document starts transferring (after the headers).")]
		public event OnStartTransferHandler OnStartTransfer {add{startTransferHandler+=value;} remove{startTransferHandler-=value;} }
		private OnStatusHandler statusHandler;
		[Description("Fired when the HTTP status line is received from the server.")]
		public event OnStatusHandler OnStatus {add{statusHandler+=value;} remove{statusHandler-=value;} }
		private OnTransferHandler transferHandler;
		[Description("Fired while a document transfers (delivers document).")]
		public event OnTransferHandler OnTransfer {add{transferHandler+=value;} remove{transferHandler-=value;} }

		/// The object used to synchronize access to the control.
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot
		{
			// Reads and writes the engine's own syncRoot, so locking on this object coordinates
			// with whatever the engine synchronizes on.
			get { return obj.syncRoot; }
			set { obj.syncRoot = value; }
		}

		/// **** OnConnected Event ****
		void IRssEventSink.fireConnected(int statusCode, string description) {
			// The pattern shared by the fire methods starts here. Arguments are built only when a
			// handler is attached. If the handler throws, the exception is wrapped as a
			// CoreException with code -1 and handed to obj.handleException, then reported through
			// OnError if that has a handler. The handler's exception is therefore not rethrown to
			// the engine's caller.
			RssConnectedEventArgs e = null;

			if (connectedHandler != null) {
				e = new RssConnectedEventArgs();
				e._StatusCode = statusCode; 
				e._Description = description; 
				try {
					connectedHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
			}
		}

		/// **** OnConnectionStatus Event ****
		void IRssEventSink.fireConnectionStatus(string connectionEvent, int statusCode, string description) {
			// Same pattern as fireConnected, carrying the connection event name along with the
			// status code and description.
			RssConnectionStatusEventArgs e = null;

			if (connectionStatusHandler != null) {
				e = new RssConnectionStatusEventArgs();
				e._ConnectionEvent = connectionEvent; 
				e._StatusCode = statusCode; 
				e._Description = description; 
				try {
					connectionStatusHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
			}
		}

		/// **** OnDisconnected Event ****
		void IRssEventSink.fireDisconnected(int statusCode, string description) {
			// Same pattern; a handler exception here is reported through OnError like the others.
			RssDisconnectedEventArgs e = null;

			if (disconnectedHandler != null) {
				e = new RssDisconnectedEventArgs();
				e._StatusCode = statusCode; 
				e._Description = description; 
				try {
					disconnectedHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
			}
		}

		/// **** OnEndTransfer Event ****
		void IRssEventSink.fireEndTransfer(int direction) {
			// Same pattern, carrying only the transfer direction.
			RssEndTransferEventArgs e = null;

			if (endTransferHandler != null) {
				e = new RssEndTransferEventArgs();
				e._Direction = direction; 
				try {
					endTransferHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
			}
		}

		/// **** OnError Event ****
		void IRssEventSink.fireError(int errorCode, string description) {
			// Unlike the other fire methods, an exception thrown by the OnError handler goes only
			// to obj.handleException and is not raised through OnError again, so a failing error
			// handler cannot re-enter itself.
			RssErrorEventArgs e = null;

			if (errorHandler != null) {
				e = new RssErrorEventArgs();
				e._ErrorCode = errorCode; 
				e._Description = description; 
				try {
					errorHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
				}
			}
		}

		/// **** OnHeader Event ****
		void IRssEventSink.fireHeader(string field, string value) {
			// Called once per incoming header line. The field and value are passed as received; a
			// handler exception goes to handleException and then OnError.
			RssHeaderEventArgs e = null;

			if (headerHandler != null) {
				e = new RssHeaderEventArgs();
				e._Field = field; 
				e._Value = value; 
				try {
					headerHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
			}
		}

		/// **** OnOPMLHeader Event ****
		void IRssEventSink.fireOPMLHeader(string field, string value) {
			// Same pattern for each name/value pair in an OPML document's Header section.
			RssOPMLHeaderEventArgs e = null;

			if (opmlHeaderHandler != null) {
				e = new RssOPMLHeaderEventArgs();
				e._Field = field; 
				e._Value = value; 
				try {
					opmlHeaderHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
			}
		}

		/// **** OnOPMLOutline Event ****
		void IRssEventSink.fireOPMLOutline(int level, string text, string typeName, string title, string URL, string XMLURL, string HTMLURL, string created, string description, string otherAttrs) {
			// Copies all ten outline values into the arguments. Level is passed through as given,
			// so any nesting depth is whatever the engine reports.
			RssOPMLOutlineEventArgs e = null;

			if (opmlOutlineHandler != null) {
				e = new RssOPMLOutlineEventArgs();
				e._Level = level; 
				e._Text = text; 
				e._TypeName = typeName; 
				e._Title = title; 
				e._URL = URL; 
				e._XMLURL = XMLURL; 
				e._HTMLURL = HTMLURL; 
				e._Created = created; 
				e._Description = description; 
				e._OtherAttrs = otherAttrs; 
				try {
					opmlOutlineHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
			}
		}

		/// **** OnRedirect Event ****
		void IRssEventSink.fireRedirect(string location, bool[] accept) {
			// accept is a one-element array used as an in/out flag. The engine's current choice is
			// copied into e.Accept, and the handler may change it.
			RssRedirectEventArgs e = null;

			if (redirectHandler != null) {
				e = new RssRedirectEventArgs();
				e._Location = location; 
				e._Accept = accept[0]; 
				try {
					redirectHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
				// The handler's decision is written back even if the handler threw, because this
				// line runs after the catch. With no handler attached, accept[0] is left as the
				// engine set it.
				accept[0] = e._Accept;
			}
		}

		/// **** OnSetCookie Event ****
		void IRssEventSink.fireSetCookie(string name, string value, string expires, string domain, string path, bool secure) {
			// Same pattern. The cookie's six values are passed to the handler and not stored
			// anywhere by this method.
			RssSetCookieEventArgs e = null;

			if (setCookieHandler != null) {
				e = new RssSetCookieEventArgs();
				e._Name = name; 
				e._Value = value; 
				e._Expires = expires; 
				e._Domain = domain; 
				e._Path = path; 
				e._Secure = secure; 
				try {
					setCookieHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
			}
		}

		/// **** OnStartTransfer Event ****
		void IRssEventSink.fireStartTransfer(int direction) {
			// Same pattern, raised when a document starts transferring, before the transfer
			// callbacks.
			RssStartTransferEventArgs e = null;

			if (startTransferHandler != null) {
				e = new RssStartTransferEventArgs();
				e._Direction = direction; 
				try {
					startTransferHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
			}
		}

		/// **** OnStatus Event ****
		void IRssEventSink.fireStatus(string HTTPVersion, int statusCode, string description) {
			// Same pattern. The HTTP version string, status code and description are passed
			// through unchanged.
			RssStatusEventArgs e = null;

			if (statusHandler != null) {
				e = new RssStatusEventArgs();
				e._HTTPVersion = HTTPVersion; 
				e._StatusCode = statusCode; 
				e._Description = description; 
				try {
					statusHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
			}
		}

		/// **** OnTransfer Event ****
		void IRssEventSink.fireTransfer(int direction, long bytesTransferred, int percentDone, byte[] text) {
			// The received chunk is exposed as raw bytes in e._TextB, and bytesTransferred and
			// percentDone come straight from the engine.
			RssTransferEventArgs e = null;

			if (transferHandler != null) {
				e = new RssTransferEventArgs();
				e._Direction = direction; 
				e._BytesTransferred = bytesTransferred; 
				e._PercentDone = percentDone; 
				e._TextB = text; 
				try {
					transferHandler(this, e);
				} catch (Exception eee) {
					CoreException ee = new CoreException(eee, -1, "External application error: " + eee.Message);
					obj.handleException(ee);
					if (errorHandler != null) {
						RssErrorEventArgs errE = new RssErrorEventArgs();
						errE._ErrorCode = -1;
						errE._Description = ee.Message;
						errorHandler(this, errE);
					}
				}
			}
		}

		// >>>>>>> COMPLEX TYPES <<<<<<<
		/// **** Channel Property ****
		[Category("RSS")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The channel of an rss feed.")]
		public RSSChannel Channel
		{
			// Builds a new RSSChannel wrapper on every read around the engine's channel data, or
			// returns null when the engine has none.
			get {
				RSSChannelData val = obj.rssChannel;
				return val != null ? new RSSChannel(val) : null;
			}
			set {
				try {
					// Setting null clears the engine's channel; otherwise the wrapped engine data
					// is stored. Engine errors surface as BribeNexRssException.
					obj.rssChannel = value != null ? value.Unwrap() : null;
				} catch (CoreException ex) {
					throw new BribeNexRssException(ex);
				}
			}
		}
		/// <summary>
		/// Designer serialization convention: the channel is written out only when one exists.
		/// EditorBrowsable hides this from code completion.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool ShouldSerializeChannel() {
			return Channel != null;
		}

		/// **** Cookies Property ****
		[Category("RSS")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Collection of cookies.")]
		public HTTPCookieList Cookies
		{
			// A new list wrapper is created on each read. Cookies, Items and Namespaces pass false
			// as the second argument, while ParsedHeaders passes true.
			get { return new HTTPCookieList(obj.cookies, false); }
		}

		/// **** Firewall Property ****
		[Category("RSS")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("A set of properties related to firewall access.")]
		public Firewall Firewall
		{
			// Same wrapping as Channel: a new Firewall on each read, and null when the engine
			// holds no firewall data.
			get {
				FirewallData val = obj.firewall;
				return val != null ? new Firewall(val) : null;
			}
			// Assigning null clears the engine's firewall settings; otherwise the wrapped data is
			// stored, and engine errors surface as BribeNexRssException.
			set {
				try {
					obj.firewall = value != null ? value.Unwrap() : null;
				} catch (CoreException ex) {
					throw new BribeNexRssException(ex);
				}
			}
		}
		/// <summary>
		/// The firewall settings are serialized only when present.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool ShouldSerializeFirewall() {
			return Firewall != null;
		}

		/// **** Items Property ****
		[Category("RSS")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("A collection of items in the current RSS feed.")]
		public RSSItemList Items
		{
			// Items is a fresh RSSItemList wrapper on each read, built over the engine's item
			// list.
			get { return new RSSItemList(obj.rssItems, false); }
		}

		/// **** Namespaces Property ****
		[Category("RSS")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("A collection of namespaces in the current namespace stack.")]
		public XMLNamespaceList Namespaces
		{
			// Wraps the engine's namespace collection, which AddNamespace adds to or replaces in.
			get { return new XMLNamespaceList(obj.namespaces, false); }
		}

		/// **** ParsedHeaders Property ****
		[Category("RSS")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Collection of headers returned from the last retrieval.")]
		public HeaderList ParsedHeaders
		{
			// This is the only collection here constructed with true as its second argument.
			get { return new HeaderList(obj.parsedHeaders, true); }
		}

		/// **** Proxy Property ****
		[Category("RSS")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("A set of properties related to proxy access.")]
		public Proxy Proxy
		{
			// Same wrapping as Firewall, applied to the proxy settings.
			get {
				ProxyData val = obj.proxy;
				return val != null ? new Proxy(val) : null;
			}
			set {
				try {
					// Assigning null clears the proxy settings; engine errors are rethrown as
					// BribeNexRssException.
					obj.proxy = value != null ? value.Unwrap() : null;
				} catch (CoreException ex) {
					throw new BribeNexRssException(ex);
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool ShouldSerializeProxy() {
			// The proxy settings are serialized only when present.
			return Proxy != null;
		}


		// >>>>>>> PROPERTIES <<<<<<<
		/// **** Accept Property (String) ****
		[Category("RSS")]
		[Browsable(true)]
		[DefaultValue("")]
		[Description("A list of acceptable MIME types for the request.")]
		public string Accept
		{
			get {
				// Returns the engine's accept list; the constructor initialized it to an empty
				// string.
				return obj.Caccept;
			}
			set {
				try {
					obj.Caccept = value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** AuthScheme Property (RssAuthSchemes) ****
		[Category("RSS")]
		[Browsable(true)]
		[DefaultValue(RssAuthSchemes.authBasic)]
		[Description("The authorization scheme to be used when server authorization is to be performed.")]
		public RssAuthSchemes AuthScheme
		{
			get {
				// The engine stores the scheme as an int; a C# cast to the enum does not check
				// that the value names a defined member.
				return (RssAuthSchemes)obj.CauthScheme;
			}
			set {
				try {
					obj.CauthScheme = (int)value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** Connected Property (Boolean) ****
		[Category("RSS")]
		[Browsable(false)]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Shows whether the component is connected.")]
		public bool Connected
		{
			get {
				// Reflects the engine's current connection state rather than a value cached in
				// this control.
				return obj.Cconnected;
			}
			// Setting this asks the engine to change connection state; the engine may refuse by
			// throwing, which surfaces as BribeNexRssException.
			set {
				try {
					obj.Cconnected = value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** FollowRedirects Property (RssFollowRedirects) ****
		[Category("RSS")]
		[Browsable(true)]
		[DefaultValue(RssFollowRedirects.frNever)]
		[Description("Determines what happens when the server issues a redirect.")]
		public RssFollowRedirects FollowRedirects
		{
			get {
				// FollowRedirects is stored in the engine's Cpermissions field and converted
				// between int and enum in both directions.
				return (RssFollowRedirects)obj.Cpermissions;
			}
			set {
				try {
					obj.Cpermissions = (int)value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** Idle Property (Boolean) ****
		[Category("RSS")]
		[Browsable(true)]
		[DefaultValue(true)]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The current status of the component.")]
		public bool Idle
		{
			get {
				// There is no setter; idle state is controlled only by the engine.
				return obj.Cidle;
			}
		}

		/// **** IfModifiedSince Property (String) ****
		[Category("RSS")]
		[Browsable(false)]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("A date determining the maximum age of the desired document.")]
		public string IfModifiedSince
		{
			get {
				// Passed to and from the engine as a plain string; this layer does no date
				// parsing.
				return obj.CifModifiedSince;
			}
			set {
				try {
					obj.CifModifiedSince = value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** LocalFile Property (String) ****
		[Category("RSS")]
		[Browsable(true)]
		[DefaultValue("")]
		[Description("The path to a local file for downloading.  If the file exists, it is overwritten. (optional)")]
		public string LocalFile
		{
			get {
				// Backed by the engine field Cfile, which the constructor initialized to an empty
				// string.
				return obj.Cfile;
			}
			set {
				try {
					obj.Cfile = value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** LocalHost Property (String) ****
		[Category("RSS")]
		[Browsable(true)]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		public string LocalHost
		{
			get {
				// Read straight from the engine on each access; the constructor does not
				// initialize it.
				return obj.Clocalhost;
			}
			set {
				try {
					obj.Clocalhost = value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** OtherHeaders Property (String) ****
		[Category("RSS")]
		[Browsable(false)]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Other headers as determined by the user (optional).")]
		public string OtherHeaders
		{
			get {
				// Any extra header text is stored in the engine as-is.
				return obj.Cotherheaders;
			}
			set {
				try {
					obj.Cotherheaders = value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** Password Property (String) ****
		[Category("RSS")]
		[Browsable(true)]
		[DefaultValue("")]
		[Description("A password if authentication is to be used.")]
		public string Password
		{
			get {
				// Backed by Cpassword; like User, it was initialized to an empty string in the
				// constructor.
				return obj.Cpassword;
			}
			set {
				try {
					obj.Cpassword = value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** Referer Property (String) ****
		[Category("RSS")]
		[Browsable(false)]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Referer URL/document (optional).")]
		public string Referer
		{
			get {
				// Stored by the engine, with no checks in this layer.
				return obj.Creferer;
			}
			set {
				try {
					obj.Creferer = value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** RSSData Property (String) ****
		[Category("RSS")]
		[Browsable(false)]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The complete text of the RSS XML file.")]
		public string RSSData
		{
			get {
				// Read-only view of the engine's current RSS text.
				return obj.RSSData;
			}
		}

		/// **** RSSVersion Property (RssRSSVersions) ****
		[Category("RSS")]
		[Browsable(true)]
		[DefaultValue(RssRSSVersions.rssVersion200)]
		[Description("The RSS protocol version of the current RSS feed.")]
		public RssRSSVersions RSSVersion
		{
			get {
				// The constructor stores 3 in the engine; the getter casts whatever int the engine
				// holds to the enum.
				return (RssRSSVersions)obj.RSSVersion;
			}
			set {
				try {
					obj.RSSVersion = (int)value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** Timeout Property (Int32) ****
		[Category("RSS")]
		[Browsable(true)]
		[DefaultValue(60)]
		[Description("A timeout for the component.")]
		public int Timeout
		{
			get {
				// The constructor sets 60, which matches the DefaultValue attribute.
				return obj.Ctimeout;
			}
			set {
				try {
					obj.Ctimeout = value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** TransferredDataB Property (Byte[]) ****
		[Category("RSS")]
		[Browsable(false)]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The contents of the last transfer.")]
		public byte[] TransferredDataB
		{
			get {
				// Returns the engine's byte array for the last transfer.
				return obj.TransferredDataB;
			}
		}

		/// **** TransferredData Property (String) ****
		[Category("RSS")]
		[Browsable(false)]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The contents of the last transfer.")]
		public string TransferredData
		{
			get {
				// Decodes the engine's byte buffer with TextEncoding.getString on every read, so
				// repeated reads decode again.
				return TextEncoding.getString(obj.TransferredDataB);
			}
		}

		/// **** TransferredDataLimit Property (Int64) ****
		[Category("RSS")]
		[Browsable(true)]
		[DefaultValue(0L)]
		[Description("The maximum of data to be transferred.")]
		public long TransferredDataLimit
		{
			get {
				// Backed by CmaxTransferredDataSize, which the constructor set to 0.
				return obj.CmaxTransferredDataSize;
			}
			set {
				try {
					obj.CmaxTransferredDataSize = value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// **** TransferredHeaders Property (String) ****
		[Category("RSS")]
		[Browsable(false)]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The full set of headers as received from the server.")]
		public string TransferredHeaders
		{
			get {
				// The raw header block from the server, as the engine stored it.
				return obj.TransferredHeaders;
			}
		}

		/// **** User Property (String) ****
		[Category("RSS")]
		[Browsable(true)]
		[DefaultValue("")]
		[Description("A user name if authentication is to be used.")]
		public string User
		{
			get {
				// Backed by Cuser, which the constructor set to an empty string.
				return obj.Cuser;
			}
			set {
				try {
					obj.Cuser = value;
				} catch (CoreException e) {
					throw new BribeNexRssException(e);
				}
			}
		}

		/// <summary>Adds a cookie name and value to current cookie list.</summary>
		public void AddCookie(string cookieName, string cookieValue) {
			// The runtime-key step shared by every public method. The first call passes rtk to
			// GetModuleRuntimeKey and discards the result, then sets rtk_pass. If that call
			// throws, rtk_pass stays false and the engine call below does not run.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// The engine performs the add; its CoreException is rethrown as
				// BribeNexRssException.
				obj.addCookie(cookieName, cookieValue);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Adds an item to the RSS channel.</summary>
		public void AddItem(string title, string description, string link) {
			// Same runtime-key step as AddCookie, run before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// Adds the item through the engine; Items reflects it on the next read.
				obj.addItem(title, description, link);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Adds or replaces an entry in the namespace collection.</summary>
		public void AddNamespace(string prefix, string namespaceURI) {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// The engine decides whether the prefix adds a new entry or replaces an existing
				// one.
				obj.addNamespace(prefix, namespaceURI);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Set or retrieve a configuration setting.</summary>
		public string Config(string configurationString) {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// Returns whatever string the engine produces for the configuration text.
				return obj.config(configurationString);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Processes events from the internal message queue.</summary>
		public void DoEvents() {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// Any events queued by the engine are processed through obj, which can raise this
				// control's events during the call.
				obj.doEvents();
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Retrieve an RSS file from a URL and process the contents.</summary>
		public void GetFeed(string URL) {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// The engine fetches and parses the feed; progress arrives through the fire
				// methods above, and failures through BribeNexRssException.
				obj.getFeed(URL);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Returns the value of any property.</summary>
		public string GetProperty(string propertyName) {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// Looks the property up by name inside the engine and returns its string form.
				return obj.getProperty(propertyName);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Retrieve a resource identified by a URL.</summary>
		public void GetURL(string URL) {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// Retrieval results become visible through properties such as TransferredData and
				// TransferredHeaders after this returns.
				obj.getURL(URL);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Interrupts the current operation.</summary>
		public void Interrupt() {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// Stops the engine's current operation through obj.interrupt.
				obj.interrupt();
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Retrieves the value of the named attribute for the current outline or channel being processed from an OPML document.</summary>
		public string OPMLAttr(string attrName) {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// Returns the engine's value for the named attribute of the outline or channel
				// being processed.
				return obj.OPMLAttr(attrName);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Uploads a resource identified by URL to the server.</summary>
		public void Put(string URL) {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// The engine uploads to the URL; engine errors come back as BribeNexRssException.
				obj.put(URL);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Processes a local RSS file.</summary>
		public void ReadFile(string fileName) {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// The engine reads and processes the local file; its errors are wrapped the same
				// way.
				obj.readFile(fileName);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Processes a local OPML file.</summary>
		public void ReadOPML(string OPMLFile) {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// OPML processing raises OnOPMLHeader and OnOPMLOutline through the fire methods.
				obj.readOPML(OPMLFile);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Resets the component.</summary>
		public void Reset() {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// Resetting happens entirely in the engine; rtk_pass is not cleared, so the
				// runtime-key step does not run again.
				obj.reset();
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Sets the value of a property.</summary>
		public void SetProperty(string propertyName, string propertyValue) {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// The engine matches the name and applies the string value; unknown names or bad
				// values surface as BribeNexRssException.
				obj.setProperty(propertyName, propertyValue);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}

		/// <summary>Writes the current RSS channel to a local file.</summary>
		public void WriteFile(string filename) {
			// Same runtime-key step before the engine call.
			if (!rtk_pass) {
				LicenseKeys.GetModuleRuntimeKey(59, typeof(Rss), rtk);
				rtk_pass = true;
			}
			try {
				// The engine writes the current channel to the file; engine errors surface as
				// BribeNexRssException.
				obj.writeFile(filename);
			} catch (CoreException e) {
				throw new BribeNexRssException(e);
			}
		}
	}
}
