/*
 * Wraps an inner ipw80bi engine, held in obj, as a System.Web.UI control that reads, fetches,
 * posts, puts and deletes Atom feeds and resources. The constructor sets the engine's starting
 * values and validates a license. Each public method then runs a runtime key check once per
 * instance and forwards to obj, turning ipw80dh errors into BribeNexAtomException. The engine
 * calls back through the explicit ipw80fq methods, which copy their arguments into the
 * Atom*EventArgs classes at the bottom and raise the matching public events. Properties pass
 * straight through to obj, and object-valued ones build a fresh wrapper around the engine's object
 * on every read.
 */
using System.ComponentModel;
using System;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using nsoftware.BribeNex;
using nsoftware.core;
using System.Security.Policy;
using System.Drawing.Design;
using ComponentModel = System.ComponentModel;


namespace nsoftware.BribeNex {
	/// <summary>
	/// LicenseManager.Validate looks up this attribute to pick AtomExtraValues as the license
	/// provider, and DefaultEvent makes OnTransfer the event a designer offers first.
	/// </summary>
	[ComponentModel.LicenseProviderAttribute(typeof(AtomExtraValues))]
	[ComponentModel.DefaultEvent("OnTransfer")]
	public class Atom : System.Web.UI.Control
		, ipw80fq
		{
		/// <summary>
		/// Engine that every property, method and callback goes through; it is created in the
		/// constructor and disposed in MyDispose.
		/// </summary>
		internal ipw80bi obj;
		/// <summary>
		/// Cached runtime key. When it is null or empty, RuntimeLicense tries to derive it, and the
		/// per-method key check receives this field directly, so it sees null if nothing was set or
		/// derived yet.
		/// </summary>
		private string rtk;
		/// <summary>
		/// License from LicenseManager.Validate on the non-web path; on the web path the result is
		/// discarded and this stays null, which is why MyDispose tests it.
		/// </summary>
		private License lob;
		#region Component Designer Generated Code
		/// <summary>
		/// Returns the current request's context, or null when no request is active on this thread.
		/// </summary>
		private static object GetHttpContextBase()
		{
			return System.Web.HttpContext.Current;
		}
		/// <summary>
		/// Any exception while reading the context is treated the same as having no request, so the
		/// constructor then takes the plain validation path.
		/// </summary>
		static object GetHttpContext() {
			try {
				return GetHttpContextBase();
			} catch {
				return null;
			}
		}
		/// <summary>
		/// Parameterless form used when the control is created from markup or by a designer; with a
		/// null container nothing is registered.
		/// </summary>
		public Atom() : this(null)
		{
		}

		/// <summary>
		/// Becomes true after the first key check passes on this instance, so later calls skip it;
		/// if the check throws, it stays false and the next call tries again.
		/// </summary>
		bool rtk_pass = false;
		/// <summary>
		/// Registers with the container when one is given, sets the engine's starting values, then
		/// validates the license; the order matters because the engine must exist before any
		/// property can be read.
		/// </summary>
		public Atom(System.ComponentModel.IContainer container) {
			LicenseContext licenseContext;
			if(container != null) container.Add(this);
			// An ipw80dh from any of these calls is swallowed, so the defaults after the failing
			// one stay unset but construction still reaches the license check.
			try {
				// This instance is passed for both engine arguments; the class implements ipw80fq,
				// whose methods below turn engine callbacks into public events.
				obj = new ipw80bi(this, this);
				// These are the same engine setters the Accept, AuthScheme, FollowRedirects,
				// LocalFile, Password, Slug, Timeout, TransferredDataLimit, UpdateFile and User
				// setters call, so they start out empty, zero, or 60 for Timeout, which agrees
				// with its DefaultValue.
				obj.ab("");
				obj.n(0);
				obj.o(0);
				obj.ai("");
				obj.al("");
				obj.m("");
				obj.aq(60);
				obj.a(0L);
				obj.k("");
				obj.ah("");
			} catch (ipw80dh) {

			}
			// Only a live web request at run time uses the custom ipw80av context. Every other
			// case, design time included, validates against the current context, where Validate
			// throws LicenseException if no valid license is granted.
			if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
				// Locking on the LicenseManager type serializes this context swap with any other
				// code that takes the same lock.
				lock (typeof(LicenseManager)) {
					// Saved so the finally block can put the caller's context back.
					licenseContext = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new ipw80av();
						// LockContext with the shared key stops other code from replacing the
						// swapped context until UnlockContext is called with the same key.
						LicenseManager.LockContext(licenseManagerLock);
						// The returned License is dropped and any exception is swallowed, so on
						// this path a failed validation does not stop construction and lob stays
						// null.
						LicenseManager.Validate(typeof(Atom), this);
					} catch (Exception) {
					} finally {
						// Unlocking comes first because LicenseManager refuses to change
						// CurrentContext while the context is locked, so restoring it before
						// unlocking would throw.
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = licenseContext;
					}
				}
			}
			else {
			lob = LicenseManager.Validate(typeof(Atom), this);
			}
		} 

		/// <summary>
		/// Releases the license, if one was kept, before the engine; lob is nulled so a second call
		/// skips it.
		/// </summary>
		void MyDispose()
		{
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
		}

		/// <summary>
		/// Not shown in the property grid; it is read or set only from code.
		/// </summary>
		[ComponentModel.Browsable(false)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("Runtime license key (derived automatically from the development license).")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Content)]
		public string RuntimeLicense {
			get {
				// A non-empty cached key is returned without deriving it again.
				if (rtk != null && rtk.Length > 0) return rtk;
                else {
                    try
                    {
                        int err = 0;
                        // err receives a code from ipw80d9.a but is never read; if the call
                        // throws, rtk keeps its previous value.
                        rtk = ipw80d9.a((int)ipw80d0.atom, typeof(Atom), ref err);
                    }
                    catch (Exception) { }
                    // Never returns null: a failed derivation yields an empty string, and the next
                    // read tries again.
                    return rtk == null ? "" : rtk;
                }
			}
			set {
				// Null and empty assignments are ignored, so the key cannot be cleared that way.
				if (value != null && value.Length > 0) rtk = value;
				// "-" is how the key is cleared: it passes the test above and is stored first,
				// then replaced with null, so the next read derives the key again.
				if (value == "-") rtk = null;
			}
		}
		#endregion

		/// <summary>
		/// The finally block makes sure base.Dispose runs even if releasing the license or the
		/// engine throws.
		/// </summary>
		public override void Dispose() {
			try {
				MyDispose();
			} finally {
				base.Dispose();
			}
		}
		/// <summary>
		/// Static, so every Atom instance uses the same key when locking and unlocking
		/// LicenseManager's context.
		/// </summary>
		static private readonly object licenseManagerLock = new object();
		/// <summary>
		/// Placeholder markup for Render. {0} receives the control itself, formatted with ToString;
		/// {1} receives its ID; {2} receives a fixed notice.
		/// </summary>
		static string aspxRenderTemplate =
@"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";
		/// <summary>
		/// Draws a placeholder box only when no request is active. During a real request nothing is
		/// written, so the control adds no markup to served pages.
		/// </summary>
		protected override void Render(System.Web.UI.HtmlTextWriter output)
		{
			if(System.Web.HttpContext.Current == null) {
				output.Write(string.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
			}
		} // void Render

		#region Property About
		/// <summary>
		/// Constant text; the empty setter discards assignments, so the value can never change.
		/// </summary>
		[ComponentModel.ParenthesizePropertyName(true), ComponentModel.Description("Information about the component. Click to visit the product web page."), ComponentModel.Editor(typeof(AboutAtomTypeEditor),typeof(UITypeEditor)), ComponentModel.DefaultValue("IP*Works! V8 - www.nsoftware.com")]
		public string About { get { return "IP*Works! V8 - www.nsoftware.com"; } set { } }
		#endregion
		#region Events
		/// <summary>
		/// Each event below is raised from one of the ipw80fq methods, and only when it has at
		/// least one subscriber.
		/// </summary>
		[ComponentModel.Description("Fired immediately after a connection completes (or fails).")]
		public event OnConnectedHandler OnConnected;
		[ComponentModel.Description("Fired to indicate changes in connection state.")]
		public event OnConnectionStatusHandler OnConnectionStatus;
		[ComponentModel.Description("Fired when a connection is closed.")]
		public event OnDisconnectedHandler OnDisconnected;
		[ComponentModel.Description("Fired when a document finishes transferring.")]
		public event OnEndTransferHandler OnEndTransfer;
		[ComponentModel.Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		[ComponentModel.Description("Fired every time a header line comes in.")]
		public event OnHeaderHandler OnHeader;
		[ComponentModel.Description("Fired when a redirection is received from the server.")]
		public event OnRedirectHandler OnRedirect;
		[ComponentModel.Description("Fired for every cookie set by the server.")]
		public event OnSetCookieHandler OnSetCookie;
		[ComponentModel.Description("Fired when a document starts transferring (after the headers).")]
		public event OnStartTransferHandler OnStartTransfer;
		[ComponentModel.Description("Fired when the HTTP status line is received from the server.")]
		public event OnStatusHandler OnStatus;
		[ComponentModel.Description("Fired while a document transfers (delivers document).")]
		public event OnTransferHandler OnTransfer;

		#endregion

		#region Runtime Properties
		/// <summary>
		/// Both directions go straight to the engine with no wrapping of ipw80dh errors.
		/// </summary>
		[ComponentModel.Browsable(false)]
		[ComponentModel.Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		public object SyncRoot {
			get {
				return obj.dj();
			}
			set {
				obj.d(value);
			}
		}

		/// <summary>
		/// Engine callback for OnConnected; the args object is built only when a handler is
		/// attached. A handler exception is wrapped in an ipw80dh with code -1 and a message
		/// prefixed "External application error: ", handed to obj.ag, then reported through OnError
		/// with code -1. It does not return to the engine, but an exception thrown by the OnError
		/// handler itself is not caught here.
		/// </summary>
		void ipw80fq.a(int statusCode, string description) {
			if (OnConnected != null) {
				AtomConnectedEventArgs e = new AtomConnectedEventArgs();
				e._StatusCode = statusCode;
				e._Description = description;
				try {
					OnConnected(this, e);
				} catch (Exception ex) {
					ipw80dh appError = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(appError);
					if (OnError != null) {
						AtomErrorEventArgs errorEvent = new AtomErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = appError.Message;
						OnError(this, errorEvent);
					}
				}
			}
		}

		/// <summary>
		/// Engine callback for OnConnectionStatus; it passes the connection event text, status code
		/// and description through, and treats a failing handler the same way as the OnConnected
		/// callback.
		/// </summary>
		void ipw80fq.a(string connectionEvent, int statusCode, string description) {
			if (OnConnectionStatus != null) {
				AtomConnectionStatusEventArgs e = new AtomConnectionStatusEventArgs();
				e._ConnectionEvent = connectionEvent;
				e._StatusCode = statusCode;
				e._Description = description;
				try {
					OnConnectionStatus(this, e);
				} catch (Exception ex) {
					ipw80dh appError = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(appError);
					if (OnError != null) {
						AtomErrorEventArgs errorEvent = new AtomErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = appError.Message;
						OnError(this, errorEvent);
					}
				}
			}
		}

		/// <summary>
		/// Engine callback for OnDisconnected, with status code and description; a handler
		/// exception is routed to obj.ag and then OnError with code -1.
		/// </summary>
		void ipw80fq.b(int statusCode, string description) {
			if (OnDisconnected != null) {
				AtomDisconnectedEventArgs e = new AtomDisconnectedEventArgs();
				e._StatusCode = statusCode;
				e._Description = description;
				try {
					OnDisconnected(this, e);
				} catch (Exception ex) {
					ipw80dh appError = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(appError);
					if (OnError != null) {
						AtomErrorEventArgs errorEvent = new AtomErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = appError.Message;
						OnError(this, errorEvent);
					}
				}
			}
		}

		/// <summary>
		/// Engine callback for OnEndTransfer; the direction integer is passed through unchanged in
		/// AtomEndTransferEventArgs.
		/// </summary>
		void ipw80fq.a(int direction) {
			if (OnEndTransfer != null) {
				AtomEndTransferEventArgs e = new AtomEndTransferEventArgs();
				e._Direction = direction;
				try {
					OnEndTransfer(this, e);
				} catch (Exception ex) {
					ipw80dh appError = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(appError);
					if (OnError != null) {
						AtomErrorEventArgs errorEvent = new AtomErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = appError.Message;
						OnError(this, errorEvent);
					}
				}
			}
		}

		/// <summary>
		/// Engine callback for OnError. Unlike the others, a handler exception here goes only to
		/// obj.ag; it is not reported to OnError again, which would re-enter the same handler.
		/// </summary>
		void ipw80fq.c(int errorCode, string description) {
			if (OnError != null) {
				AtomErrorEventArgs e = new AtomErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try {
					OnError(this, e);
				} catch (Exception ex) {
					ipw80dh appError = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(appError);
				}
			}
		}

		/// <summary>
		/// Engine callback for OnHeader, called once per header with its field name and value.
		/// </summary>
		void ipw80fq.a(string field, string value) {
			if (OnHeader != null) {
				AtomHeaderEventArgs e = new AtomHeaderEventArgs();
				e._Field = field;
				e._Value = value;
				try {
					OnHeader(this, e);
				} catch (Exception ex) {
					ipw80dh appError = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(appError);
					if (OnError != null) {
						AtomErrorEventArgs errorEvent = new AtomErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = appError.Message;
						OnError(this, errorEvent);
					}
				}
			}
		}

		/// <summary>
		/// accept works as a one-element in/out array: element 0 seeds e.Accept, and the handler's
		/// choice is written back into it. An empty array would throw IndexOutOfRangeException at
		/// the read below.
		/// </summary>
		void ipw80fq.a(string location, bool[] accept) {
			if (OnRedirect != null) {
				AtomRedirectEventArgs e = new AtomRedirectEventArgs();
				e._Location = location;
				e._Accept = accept[0];
				try {
					OnRedirect(this, e);
				} catch (Exception ex) {
					ipw80dh appError = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(appError);
					if (OnError != null) {
						AtomErrorEventArgs errorEvent = new AtomErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = appError.Message;
						OnError(this, errorEvent);
					}
				}
				// The write-back happens even if the handler threw, so a value set before the
				// throw still counts. With no handler attached, accept[0] keeps the engine's
				// value.
				accept[0] = e._Accept;
			}
		}

		/// <summary>
		/// Engine callback for OnSetCookie; all six cookie attributes are copied as given,
		/// including the secure flag.
		/// </summary>
		void ipw80fq.a(string name, string value, string expires, string domain, string path, bool secure) {
			if (OnSetCookie != null) {
				AtomSetCookieEventArgs e = new AtomSetCookieEventArgs();
				e._Name = name;
				e._Value = value;
				e._Expires = expires;
				e._Domain = domain;
				e._Path = path;
				e._Secure = secure;
				try {
					OnSetCookie(this, e);
				} catch (Exception ex) {
					ipw80dh appError = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(appError);
					if (OnError != null) {
						AtomErrorEventArgs errorEvent = new AtomErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = appError.Message;
						OnError(this, errorEvent);
					}
				}
			}
		}

		/// <summary>
		/// Engine callback for OnStartTransfer, carrying only the direction.
		/// </summary>
		void ipw80fq.b(int direction) {
			if (OnStartTransfer != null) {
				AtomStartTransferEventArgs e = new AtomStartTransferEventArgs();
				e._Direction = direction;
				try {
					OnStartTransfer(this, e);
				} catch (Exception ex) {
					ipw80dh appError = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(appError);
					if (OnError != null) {
						AtomErrorEventArgs errorEvent = new AtomErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = appError.Message;
						OnError(this, errorEvent);
					}
				}
			}
		}

		/// <summary>
		/// Engine callback for OnStatus, with the HTTP version string, status code and description.
		/// </summary>
		void ipw80fq.b(string HTTPVersion, int statusCode, string description) {
			if (OnStatus != null) {
				AtomStatusEventArgs e = new AtomStatusEventArgs();
				e._HTTPVersion = HTTPVersion;
				e._StatusCode = statusCode;
				e._Description = description;
				try {
					OnStatus(this, e);
				} catch (Exception ex) {
					ipw80dh appError = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(appError);
					if (OnError != null) {
						AtomErrorEventArgs errorEvent = new AtomErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = appError.Message;
						OnError(this, errorEvent);
					}
				}
			}
		}

		/// <summary>
		/// Engine callback for OnTransfer. The chunk is stored as raw bytes;
		/// AtomTransferEventArgs.Text decodes it only when read, so handlers that ignore Text pay
		/// no decoding cost.
		/// </summary>
		void ipw80fq.a(int direction, long bytesTransferred, int percentDone, byte[] text) {
			if (OnTransfer != null) {
				AtomTransferEventArgs e = new AtomTransferEventArgs();
				e._Direction = direction;
				e._BytesTransferred = bytesTransferred;
				e._PercentDone = percentDone;
				e._TextB = text;
				try {
					OnTransfer(this, e);
				} catch (Exception ex) {
					ipw80dh appError = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(appError);
					if (OnError != null) {
						AtomErrorEventArgs errorEvent = new AtomErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = appError.Message;
						OnError(this, errorEvent);
					}
				}
			}
		}
		/// <summary>
		/// The root level of an atom feed.
		/// </summary>
		[ComponentModel.Browsable(false)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Description("The root level of an atom feed.")]
		public AtomChannel Channel {
			// Each read wraps the engine's current object in a new AtomChannel, so two reads give
			// two different wrapper instances; the result is null when the engine has none.
			get {
				ipw80ds cv = obj.g();
				return (cv != null) ? new AtomChannel(cv) : null;
			}
			set {
				try {
					// A null value is passed through as null. Errors from the inner call are
					// rethrown as BribeNexAtomException, the same as in every setter below.
					obj.a(value != null ? value.Unwrap() : null);
				} catch(ipw80dh e) {
					// Only ipw80dh is converted; other exception types from the engine pass
					// through unchanged.
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// The designer serializer finds this method by name and persists Channel only when one
		/// exists; note that it runs the getter and so builds a wrapper.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeChannel() {
			return Channel != null;
		}
		/// <summary>
		/// Collection of cookies.
		/// </summary>
		[ComponentModel.Category("Atom")]
		[ComponentModel.Browsable(false)]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Content)]
		[ComponentModel.Description("Collection of cookies.")]
		public HTTPCookieList Cookies {
			get {
				// A new HTTPCookieList is built over the engine's cookie data on every read.
				return new HTTPCookieList(obj.bq(), false);
			}
		}
		/// <summary>
		/// A collection of entries in the current Atom feed.
		/// </summary>
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Content)]
		[ComponentModel.Description("A collection of entries in the current Atom feed.")]
		public AtomEntryList Entries {
			get {
				// A new AtomEntryList is built on every read; the Content serialization setting
				// makes a designer persist the entries themselves rather than the list object.
				return new AtomEntryList(obj.h(), false);
			}
		}
		/// <summary>
		/// A set of properties related to firewall access.
		/// </summary>
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Content)]
		[ComponentModel.Description("A set of properties related to firewall access.")]
		public Firewall Firewall {
			get {
				// Same wrapping pattern as Channel: a new Firewall per read, or null.
				ipw80ae cd = obj.cz();
				return (cd != null) ? new Firewall(cd) : null;
			}
			set {
				try {
					// obj.a is overloaded by argument type; the Channel, Firewall, Proxy and
					// UpdateEntry setters, TransferredDataLimit and SetProperty all call it, and
					// the compiler picks the target from the type passed.
					obj.a(value != null ? value.Unwrap() : null);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeFirewall() {
			// Persists Firewall only when the engine returns one.
			return this.Firewall != null;
		}
		/// <summary>
		/// A collection of namespaces in the current namespace stack.
		/// </summary>
		[ComponentModel.Category("Atom")]
		[ComponentModel.Browsable(false)]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Content)]
		[ComponentModel.Description("A collection of namespaces in the current namespace stack.")]
		public XMLNamespaceList Namespaces {
			get {
				// A new XMLNamespaceList over the engine's namespace stack on every read;
				// AddNamespace adds to this stack.
				return new XMLNamespaceList(obj.q(), false);
			}
		}
		/// <summary>
		/// Collection of headers returned from the last retrieval.
		/// </summary>
		[ComponentModel.Browsable(false)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Visible)]
		[ComponentModel.Description("Collection of headers returned from the last retrieval.")]
		public HeaderList ParsedHeaders {
			get {
				// Unlike Cookies, Entries and Namespaces, this list is built with true as its
				// second argument.
				return new HeaderList(obj.a2(), true);
			}
		}
		/// <summary>
		/// A set of properties related to proxy access.
		/// </summary>
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Content)]
		[ComponentModel.Description("A set of properties related to proxy access.")]
		public Proxy Proxy {
			get {
				// A new Proxy wrapper per read, or null if the engine has none.
				ipw80de ce = obj.bh();
				return (ce != null) ? new Proxy(ce) : null;
			}
			set {
				try {
					obj.a(value != null ? value.Unwrap() : null);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeProxy() {
			return this.Proxy != null;
		}
		/// <summary>
		/// An Atom entry to be updated, deleted or created.
		/// </summary>
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Content)]
		[ComponentModel.Description("An Atom entry to be updated, deleted or created.")]
		public AtomEntry UpdateEntry {
			get {
				// A new AtomEntry wrapper per read; changes go through the wrapper to the engine
				// object it holds.
				ipw80dg cl = obj.t();
				return (cl != null) ? new AtomEntry(cl) : null;
			}
			set {
				try {
					obj.a(value != null ? value.Unwrap() : null);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeUpdateEntry() {
			return UpdateEntry != null;
		}
		/// <summary>
		/// A list of acceptable MIME types for the request.
		/// </summary>
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Browsable(true)]
		[ComponentModel.Description("A list of acceptable MIME types for the request.")]
		public string Accept {
			get {
				// Read straight from the engine; the setter converts engine errors like the other
				// setters.
				return obj.bb();
			}
			set {
				try {
					obj.ab(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// The complete content of the Atom resource.
		/// </summary>
		[ComponentModel.Browsable(false)]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.ReadOnly(true)]
		[ComponentModel.Description("The complete content of the Atom resource.")]
		public byte[] AtomDataB {
			get {
				// The raw bytes from the engine, exposed read-only.
				return obj.f();
			}
		}
		/// <summary>
		/// The complete content of the Atom resource.
		/// </summary>
		[ComponentModel.Browsable(false)]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("The complete content of the Atom resource.")]
		public string AtomData {
			get {
				// Decodes the same bytes AtomDataB returns with ipw80f.a on every read; the
				// decoded text is not cached.
				return nsoftware.core.j2cs.ipw80f.a(obj.f());
			}
		}
		/// <summary>
		/// The authorization scheme to be used when server authorization is to be performed.
		/// </summary>
		[ComponentModel.DefaultValue(AtomAuthSchemes.authBasic)]
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("The authorization scheme to be used when server authorization is to be performed.")]
		public AtomAuthSchemes AuthScheme {
			get {
				// The engine's integer is cast to the enum; a value with no named member still
				// casts without error.
				return (AtomAuthSchemes)(obj.ax());
			}
			set {
				try {
					// The enum is passed as its integer value, the same form the constructor's
					// default uses.
					obj.n((int)value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// Shows whether the component is connected.
		/// </summary>
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Browsable(false)]
		[ComponentModel.Description("Shows whether the component is connected.")]
		public bool Connected {
			get {
				return obj.cu();
			}
			// Unlike most hidden properties it has a setter, which forwards the flag to the
			// engine.
			set {
				try {
					obj.d(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// Content type for posted data.
		/// </summary>
		[ComponentModel.Browsable(false)]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("Content type for posted data.")]
		public string ContentType {
			get {
				return obj.ag();
			}
			set {
				try {
					obj.p(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// Determines what happens when the server issues a redirect.
		/// </summary>
		[ComponentModel.DefaultValue(AtomFollowRedirects.frNever)]
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("Determines what happens when the server issues a redirect.")]
		public AtomFollowRedirects FollowRedirects {
			get {
				// Cast from the engine's integer the same way as AuthScheme.
				return (AtomFollowRedirects)(obj.bp());
			}
			set {
				try {
					obj.o((int)value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// The current status of the component.
		/// </summary>
		[ComponentModel.Browsable(true)]
		[ComponentModel.DefaultValue(true)]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.ReadOnly(true)]
		[ComponentModel.Description("The current status of the component.")]
		public bool Idle {
			get {
				// Read-only; no setter exists, so it reflects only engine state.
				return obj.az();
			}
		}
		/// <summary>
		/// A date determining the maximum age of the desired document.
		/// </summary>
		[ComponentModel.Browsable(false)]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("A date determining the maximum age of the desired document.")]
		public string IfModifiedSince {
			get {
				// Kept as a string; no date parsing or check happens here.
				return obj.a6();
			}
			set {
				try {
					obj.aa(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// The path to a local file for downloading.  If the file exists, it is overwritten. (optional)
		/// </summary>
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("The path to a local file for downloading.  If the file exists, it is overwritten. (optional)")]
		public string LocalFile {
			get {
				// Default is empty, matching the constructor's initial value.
				return obj.bv();
			}
			set {
				try {
					obj.ai(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
		/// </summary>
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Browsable(true)]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		public string LocalHost {
			get {
				// Unlike the properties the constructor initializes, this one is not set there.
				return obj.z();
			}
			set {
				try {
					obj.ap(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// Other headers as determined by the user (optional).
		/// </summary>
		[ComponentModel.DefaultValue("")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Browsable(false)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("Other headers as determined by the user (optional).")]
		public string OtherHeaders {
			get {
				// Passed through as one string.
				return obj.v();
			}
			set {
				try {
					obj.n(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// A password if authentication is to be used.
		/// </summary>
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("A password if authentication is to be used.")]
		public string Password {
			get {
				// Returned as stored in the engine; the property is visible in the grid.
				return obj.ay();
			}
			set {
				try {
					obj.al(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// Referer URL/document (optional).
		/// </summary>
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Browsable(false)]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("Referer URL/document (optional).")]
		public string Referer {
			get {
				// The getter and setter use differently named engine members.
				return obj.bc();
			}
			set {
				try {
					obj.an(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// A header added to the HTTP request.
		/// </summary>
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("A header added to the HTTP request.")]
		public string Slug {
			get {
				// Default is empty, set in the constructor.
				return obj.o();
			}
			set {
				try {
					obj.m(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// A timeout for the component.
		/// </summary>
		[ComponentModel.DefaultValue(60)]
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("A timeout for the component.")]
		public int Timeout {
			get {
				// Default 60, set in the constructor and declared by DefaultValue.
				return obj.da();
			}
			set {
				try {
					obj.aq(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// The contents of the last transfer.
		/// </summary>
		[ComponentModel.Browsable(false)]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.ReadOnly(true)]
		[ComponentModel.Description("The contents of the last transfer.")]
		public byte[] TransferredDataB {
			get {
				// Raw bytes of the last transfer as the engine holds them.
				return obj.a4();
			}
		}
		/// <summary>
		/// The contents of the last transfer.
		/// </summary>
		[ComponentModel.Browsable(false)]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("The contents of the last transfer.")]
		public string TransferredData {
			get {
				// Decoded from TransferredDataB's bytes on each read.
				return nsoftware.core.j2cs.ipw80f.a(obj.a4());
			}
		}
		/// <summary>
		/// The maximum of data to be transferred.
		/// </summary>
		[ComponentModel.DefaultValue(0L)]
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("The maximum of data to be transferred.")]
		public long TransferredDataLimit {
			get {
				// Default 0L agrees with the constructor's obj.a(0L).
				return obj.a5();
			}
			set {
				try {
					obj.a(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// The full set of headers as received from the server.
		/// </summary>
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Browsable(false)]
		[ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
		[ComponentModel.ReadOnly(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("The full set of headers as received from the server.")]
		public string TransferredHeaders {
			get {
				// The headers as one string; ParsedHeaders gives them as a list.
				return obj.a7();
			}
		}
		/// <summary>
		/// A resource to be updated, deleted or created.
		/// </summary>
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("A resource to be updated, deleted or created.")]
		public string UpdateFile {
			get {
				// Default empty, set by the constructor.
				return obj.r();
			}
			set {
				try {
					obj.k(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}
		/// <summary>
		/// A user name if authentication is to be used.
		/// </summary>
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Browsable(true)]
		[ComponentModel.Category("Atom")]
		[ComponentModel.Description("A user name if authentication is to be used.")]
		public string User {
			get {
				// Default empty, set by the constructor.
				return obj.bm();
			}
			set {
				try {
					obj.ah(value);
				} catch(ipw80dh e) {
					throw new BribeNexAtomException(e);
				}
			}
		}

		#endregion
		#region Methods
		/// <summary>
		/// Adds a cookie to the outgoing HTTP header.
		/// </summary>
		public void AddCookie(string cookieName, string cookieValue) {
			#region Check Licensing
			// Key check: runs on the first call only. It sits outside the try, so its exceptions
			// reach the caller unwrapped and rtk_pass stays false.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// Name and value are passed to the engine as given.
				obj.f(cookieName, cookieValue);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Adds a namespace to the namespace stack.
		/// </summary>
		public void AddNamespace(string prefix, string namespaceURI) {
			#region Check Licensing
			// Same one-time key check as AddCookie.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// Adds to the stack that Namespaces exposes.
				obj.b(prefix, namespaceURI);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Sets or retrieves component configuration settings.
		/// </summary>
		public string Config(string configurationString) {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// Returns whatever obj yields for the configuration string. Its errors arrive as
				// BribeNexAtomException like every other method.
				return obj.a2(configurationString);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Deletes an Atom resource.
		/// </summary>
		public void DeleteResource(string URL) {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// The URL is passed as given.
				obj.i(URL);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Processes events from the internal message queue.
		/// </summary>
		public void DoEvents() {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// Wrapped like every other method, so engine errors surface as
				// BribeNexAtomException.
				obj.c9();
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Gets an Atom feed.
		/// </summary>
		public void GetFeed(string URL) {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// The result is left in engine state such as AtomData and Entries; the method
				// itself returns nothing.
				obj.d(URL);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Used to query control properties at runtime.
		/// </summary>
		public string GetProperty(string propertyName) {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// Returns the engine's string for the named property.
				return obj.f(propertyName);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Gets an Atom resource from a URL (normally an Atom entry).
		/// </summary>
		public void GetResource(string URL) {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// The URL is passed as given.
				obj.g(URL);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Interrupt the current method.
		/// </summary>
		public void Interrupt() {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// Interrupt is licensed the same way as other methods, so it too can throw from
				// the key check on a first call.
				obj.a0();
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Puts an Atom resource to a URL (normally an Atom resource source) and gets an Atom entry.
		/// </summary>
		public void PostResource(string URL) {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// The URL is passed as given.
				obj.h(URL);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Puts an Atom feed.
		/// </summary>
		public void Put(string URL) {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// The URL is passed as given.
				obj.o(URL);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Puts an Atom resource to a URL (normally an Atom entry).
		/// </summary>
		public void PutResource(string URL) {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// The URL is passed as given.
				obj.l(URL);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Reads from an Atom feed on disk.
		/// </summary>
		public void ReadFile(string fileName) {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// The file name is passed as given.
				obj.e(fileName);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Resets the component's settings.
		/// </summary>
		public void Reset() {
			#region Check Licensing
			// Same one-time key check; Reset does not clear rtk_pass.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// Engine errors surface as BribeNexAtomException.
				obj.s();
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Used to set control properties at runtime.
		/// </summary>
		public void SetProperty(string propertyName, string propertyValue) {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			// The property name and value are passed as strings. obj reports bad names or values
			// as BribeNexAtomException.
			try {
				obj.a(propertyName, propertyValue);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}

		/// <summary>
		/// Writes an Atom feed to disk.
		/// </summary>
		public void WriteFile(string filename) {
			#region Check Licensing
			// Same one-time key check.
			if (!rtk_pass) {
				ipw80d9.a((int)ipw80d0.atom, typeof(Atom), this.rtk);
				rtk_pass = true;
			}
			#endregion /// Check Licensing

			try {
				// The file name is passed as given.
				obj.j(filename);
			} catch(ipw80dh e) {
				throw new BribeNexAtomException(e);
			}
		}
		#endregion

		#region Delegates
		/// <summary>
		/// One delegate per public event; each receives the Atom instance as sender.
		/// </summary>
		public delegate void OnConnectedHandler(object sender, AtomConnectedEventArgs e);
		public delegate void OnConnectionStatusHandler(object sender, AtomConnectionStatusEventArgs e);
		public delegate void OnDisconnectedHandler(object sender, AtomDisconnectedEventArgs e);
		public delegate void OnEndTransferHandler(object sender, AtomEndTransferEventArgs e);
		public delegate void OnErrorHandler(object sender, AtomErrorEventArgs e);
		public delegate void OnHeaderHandler(object sender, AtomHeaderEventArgs e);
		public delegate void OnRedirectHandler(object sender, AtomRedirectEventArgs e);
		public delegate void OnSetCookieHandler(object sender, AtomSetCookieEventArgs e);
		public delegate void OnStartTransferHandler(object sender, AtomStartTransferEventArgs e);
		public delegate void OnStatusHandler(object sender, AtomStatusEventArgs e);
		public delegate void OnTransferHandler(object sender, AtomTransferEventArgs e);
		#endregion
	}
	#region Event Args Classes

	/// <summary>
	///   Arguments reported to the OnConnected event of Atom.
	/// </summary>
	public class AtomConnectedEventArgs : EventArgs {
		/// <summary>
		/// Public so the bridge methods in Atom can fill it; the StatusCode property only reads it.
		/// </summary>
		public int _StatusCode;
		public int StatusCode {
			get {
				return _StatusCode;
			}
		}

		/// <summary>
		/// Filled from the engine's description argument.
		/// </summary>
		public string _Description;
		public string Description {
			get {
				return _Description;
			}
		}

	}

	/// <summary>
	///   Arguments reported to the OnConnectionStatus event of Atom.
	/// </summary>
	public class AtomConnectionStatusEventArgs : EventArgs {
		/// <summary>
		/// Text of the connection event as the engine reports it.
		/// </summary>
		public string _ConnectionEvent;
		public string ConnectionEvent {
			get {
				return _ConnectionEvent;
			}
		}

		/// <summary>
		/// Status code passed through unchanged.
		/// </summary>
		public int _StatusCode;
		public int StatusCode {
			get {
				return _StatusCode;
			}
		}

		/// <summary>
		/// Description passed through unchanged.
		/// </summary>
		public string _Description;
		public string Description {
			get {
				return _Description;
			}
		}

	}

	/// <summary>
	///   Arguments reported to the OnDisconnected event of Atom.
	/// </summary>
	public class AtomDisconnectedEventArgs : EventArgs {
		/// <summary>
		/// Status code passed through unchanged.
		/// </summary>
		public int _StatusCode;
		public int StatusCode {
			get {
				return _StatusCode;
			}
		}

		/// <summary>
		/// Description passed through unchanged.
		/// </summary>
		public string _Description;
		public string Description {
			get {
				return _Description;
			}
		}

	}

	/// <summary>
	///   Arguments reported to the OnEndTransfer event of Atom.
	/// </summary>
	public class AtomEndTransferEventArgs : EventArgs {
		/// <summary>
		/// Direction integer passed through unchanged.
		/// </summary>
		public int _Direction;
		public int Direction {
			get {
				return _Direction;
			}
		}

	}

	/// <summary>
	///   Arguments reported to the OnError event of Atom.
	/// </summary>
	public class AtomErrorEventArgs : EventArgs {
		/// <summary>
		/// The engine's code; it is -1 when a handler of another event threw.
		/// </summary>
		public int _ErrorCode;
		public int ErrorCode {
			get {
				return _ErrorCode;
			}
		}

		/// <summary>
		/// For handler failures, this is the wrapped exception's message.
		/// </summary>
		public string _Description;
		public string Description {
			get {
				return _Description;
			}
		}

	}

	/// <summary>
	///   Arguments reported to the OnHeader event of Atom.
	/// </summary>
	public class AtomHeaderEventArgs : EventArgs {
		/// <summary>
		/// Header field name as the engine reports it.
		/// </summary>
		public string _Field;
		public string Field {
			get {
				return _Field;
			}
		}

		/// <summary>
		/// Header value as the engine reports it.
		/// </summary>
		public string _Value;
		public string Value {
			get {
				return _Value;
			}
		}

	}

	/// <summary>
	///   Arguments reported to the OnRedirect event of Atom.
	/// </summary>
	public class AtomRedirectEventArgs : EventArgs {
		/// <summary>
		/// Redirect target as the engine reports it.
		/// </summary>
		public string _Location;
		public string Location {
			get {
				return _Location;
			}
		}

		/// <summary>
		/// Seeded from the engine's accept array and copied back into it after the handler runs.
		/// </summary>
		public bool _Accept;
		public bool Accept {
			get {
				return _Accept;
			}
			// The only settable property among these args classes; this is how a handler accepts
			// or refuses the redirect.
			set {
				_Accept = value;
			}
		}

	}

	/// <summary>
	///   Arguments reported to the OnSetCookie event of Atom.
	/// </summary>
	public class AtomSetCookieEventArgs : EventArgs {
		/// <summary>
		/// Cookie name as the server set it.
		/// </summary>
		public string _Name;
		public string Name {
			get {
				return _Name;
			}
		}

		/// <summary>
		/// Cookie value as the server set it.
		/// </summary>
		public string _Value;
		public string Value {
			get {
				return _Value;
			}
		}

		/// <summary>
		/// Expiry kept as a string, not parsed.
		/// </summary>
		public string _Expires;
		public string Expires {
			get {
				return _Expires;
			}
		}

		/// <summary>
		/// Domain as received.
		/// </summary>
		public string _Domain;
		public string Domain {
			get {
				return _Domain;
			}
		}

		/// <summary>
		/// Path as received.
		/// </summary>
		public string _Path;
		public string Path {
			get {
				return _Path;
			}
		}

		/// <summary>
		/// Secure flag as received.
		/// </summary>
		public bool _Secure;
		public bool Secure {
			get {
				return _Secure;
			}
		}

	}

	/// <summary>
	///   Arguments reported to the OnStartTransfer event of Atom.
	/// </summary>
	public class AtomStartTransferEventArgs : EventArgs {
		/// <summary>
		/// Direction integer passed through unchanged.
		/// </summary>
		public int _Direction;
		public int Direction {
			get {
				return _Direction;
			}
		}

	}

	/// <summary>
	///   Arguments reported to the OnStatus event of Atom.
	/// </summary>
	public class AtomStatusEventArgs : EventArgs {
		/// <summary>
		/// Version text from the status line.
		/// </summary>
		public string _HTTPVersion;
		public string HTTPVersion {
			get {
				return _HTTPVersion;
			}
		}

		/// <summary>
		/// Numeric status from the status line.
		/// </summary>
		public int _StatusCode;
		public int StatusCode {
			get {
				return _StatusCode;
			}
		}

		/// <summary>
		/// Reason text from the status line.
		/// </summary>
		public string _Description;
		public string Description {
			get {
				return _Description;
			}
		}

	}

	/// <summary>
	///   Arguments reported to the OnTransfer event of Atom.
	/// </summary>
	public class AtomTransferEventArgs : EventArgs {
		/// <summary>
		/// Direction integer passed through unchanged.
		/// </summary>
		public int _Direction;
		public int Direction {
			get {
				return _Direction;
			}
		}

		/// <summary>
		/// Running byte count as the engine reports it.
		/// </summary>
		public long _BytesTransferred;
		public long BytesTransferred {
			get {
				return _BytesTransferred;
			}
		}

		/// <summary>
		/// Percentage as the engine reports it.
		/// </summary>
		public int _PercentDone;
		public int PercentDone {
			get {
				return _PercentDone;
			}
		}

		/// <summary>
		/// Raw chunk bytes; no byte property exposes them, only Text.
		/// </summary>
		public byte[] _TextB;

		public string Text {
			get {
				// Decodes the bytes with ipw80f.a on every read, so repeated reads decode again.
				return nsoftware.core.j2cs.ipw80f.a(_TextB);
			}
		}

	}

	#endregion
}
