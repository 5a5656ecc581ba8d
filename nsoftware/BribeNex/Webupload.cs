/*
 * Exposes an upload client as a System.Web.UI control: callers add cookies, form variables and
 * file variables, then call Upload or UploadTo, and every step is forwarded to the engine held in
 * obj. The constructor creates the engine and applies starting values through the same engine
 * calls the property setters use. It then checks the component license, by one of two paths
 * depending on whether a request context exists. Public methods run a runtime key check once per
 * instance before forwarding, while properties forward directly. The engine calls back through the
 * ipw80e members, which raise the public events and route exceptions thrown by handlers into
 * OnError.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;

namespace nsoftware.BribeNex {
	/// <summary>
	/// The designer treats OnUploadProgress as the default event. LicenseManager.Validate uses
	/// WebuploadExtraValues as the license provider for this type.
	/// </summary>
	[DefaultEvent("OnUploadProgress")]
	[LicenseProviderAttribute(typeof(WebuploadExtraValues))]
	public class Webupload : System.Web.UI.Control, nsoftware.core.ipw80e {
		/// <summary>
		/// The same static object must be passed to both LockContext and UnlockContext. A different
		/// object would make the unlock throw.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		/// <summary>
		/// Has three slots, filled only by Render: {0} in bold from the control's ToString, {1}
		/// from the control ID, and {2} as the text row.
		/// </summary>
		private static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n" +
			"              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n" +
			"              <tr><td>{2}</td></tr>\r\n" +
			"            </table>";

		/// <summary>
		/// The engine behind every property, method and event. Each public member forwards to it,
		/// and its exceptions are rewrapped as MibeNouploadException.
		/// </summary>
		internal nsoftware.core.ipw80ez obj;
		/// <summary>
		/// Cached runtime key. It is null until it is set or derived by the RuntimeLicense getter,
		/// and the per-method key check reads this field directly.
		/// </summary>
		private string rtk;
		/// <summary>
		/// Holds the license returned by the non-request validation path. It stays null on the
		/// request path and is released in MyDispose.
		/// </summary>
		private System.ComponentModel.License lob;
		private static object GetHttpContextBase()
		{
			return System.Web.HttpContext.Current;
		}
		/// <summary>
		/// Returns null both when there is no current request and when reading the context throws,
		/// so the constructor treats both cases as running outside a request.
		/// </summary>
		private static object GetHttpContext()
		{
			try {
				return GetHttpContextBase();
			}
			catch {
				return null;
			}
		}

		#region State

		/// <summary>
		/// Chains with a null container, so the control is not registered with any container.
		/// </summary>
		public Webupload() : this(null)
		{
		}

		#pragma warning disable 414
		private bool rtk_pass = false;
		#pragma warning restore 414
		public Webupload(System.ComponentModel.IContainer container) {
			System.ComponentModel.LicenseContext __ctx;
			// Registration happens before the engine exists, so the container holds the control
			// even if later steps fail.
			if (container != null) container.Add(this);
			// One try covers engine creation and every starting value. An engine error at any step
			// silently skips the remaining steps, and construction continues to the license check.
			try {
				obj = new nsoftware.core.ipw80ez(this, this);
				// These calls match the setters of Accept, AuthScheme, FollowRedirects, LocalFile,
				// Password, Timeout, TransferredDataLimit, URL and User. Timeout starts at 60 and
				// the data limit at 65536, the same as their DefaultValue attributes.
				obj.ab("");
				obj.n(0);
				obj.o(0);
				obj.ai("");
				obj.al("");
				obj.aq(60);
				((core.ipw80t)obj).a(65536L);
				obj.y("");
				obj.ah("");
			} catch (nsoftware.core.ipw80dh) {}

			// Takes the swapped-context path only when a request context exists and LicenseManager
			// reports runtime use. Every other case, including design time, validates directly.
			if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime) {
				// Locking on the LicenseManager type keeps other code that locks the same type
				// from changing CurrentContext while it is swapped.
				lock (typeof(System.ComponentModel.LicenseManager)) {
					__ctx = System.ComponentModel.LicenseManager.CurrentContext;
					try {
						System.ComponentModel.LicenseManager.CurrentContext = new core.ipw80av();
						System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
						// The returned license is discarded, and any validation exception is
						// swallowed. On this path a failed check does not stop construction, and
						// lob stays null.
						System.ComponentModel.LicenseManager.Validate(typeof(Webupload), this);
					} catch (Exception) {
					}
					finally {
						// The finally block unlocks first and then restores the saved context, so
						// later license checks see the context that was there before.
						System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.CurrentContext = __ctx;
					}
				}

			} else {
				// LicenseManager.Validate throws LicenseException when no valid license is
				// granted, so on this path construction fails. On success the license is kept for
				// disposal.
				lob = System.ComponentModel.LicenseManager.Validate(typeof(Webupload), this);
			}
		}

		/// <summary>
		/// Releases the license before the engine and nulls lob, so a second call skips the license
		/// release.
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
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
		[Description("Runtime license key (derived automatically from the development license).")]
		[Category("WebUpload")]
		public string RuntimeLicense {
			// Returns the cached key when it is non-empty. Otherwise it asks ipw80d9.a for one,
			// caches it and returns "" if the result is still null.
			get {
				if (rtk != null && rtk.Length > 0)
					return rtk;
				try {
					// tp is passed by reference and never read afterwards. Any exception leaves
					// rtk as it was.
					int tp = 0; rtk = nsoftware.core.ipw80d9.a(51, typeof(Webupload), ref tp);
				} catch (Exception) {}
				return (rtk == null ? "" : rtk);
			}
			// Null and "" are ignored. "-" is first stored and then cleared to null by the second
			// check, so the next get derives the key again.
			set { if (value != null && value.Length > 0) rtk = value; if (value == "-") rtk = null; }
		}

		/// <summary>
		/// base.Dispose sits in finally, so it runs even when releasing the license or the engine
		/// throws.
		/// </summary>
		public override void Dispose() {
			try { MyDispose(); } finally { base.Dispose(); }
		}

		protected override void Render(System.Web.UI.HtmlTextWriter output) {
			// Writes the template only when there is no current request. During a request the
			// control emits no markup of its own.
			if (System.Web.HttpContext.Current == null) {
				output.Write(string.Format(Webupload.aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
			}
		}

		#region Miscellaneous
		[Description("Information about the component. Click to visit the product web page.")]
		[Editor(typeof(AboutWebuploadTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
			[DefaultValue("IP*Works! V8 - www.nsoftware.com")]
			[ParenthesizePropertyName(true)]
			public string About {
			// Always returns the same fixed text. The setter discards whatever value it is given.
			get {
				return "IP*Works! V8 - www.nsoftware.com";
			}
			set { }
		}
		#endregion

		#endregion

		#region Events

		//OnConnected
		public delegate void OnConnectedHandler(object sender, WebuploadConnectedEventArgs e);
		[Description("Fired immediately after a connection completes (or fails).")]
		public event OnConnectedHandler OnConnected;

		//OnConnectionStatus
		public delegate void OnConnectionStatusHandler(object sender, WebuploadConnectionStatusEventArgs e);
		[Description("Fired to indicate changes in connection state.")]
		public event OnConnectionStatusHandler OnConnectionStatus;

		//OnDisconnected
		public delegate void OnDisconnectedHandler(object sender, WebuploadDisconnectedEventArgs e);
		[Description("Fired when a connection is closed.")]
		public event OnDisconnectedHandler OnDisconnected;

		//OnEndTransfer
		public delegate void OnEndTransferHandler(object sender, WebuploadEndTransferEventArgs e);
		[Description("Fired when a document finishes transferring.")]
		public event OnEndTransferHandler OnEndTransfer;

		//OnError
		public delegate void OnErrorHandler(object sender, WebuploadErrorEventArgs e);
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;

		//OnHeader
		public delegate void OnHeaderHandler(object sender, WebuploadHeaderEventArgs e);
		[Description("Fired every time a header line comes in.")]
		public event OnHeaderHandler OnHeader;

		//OnRedirect
		public delegate void OnRedirectHandler(object sender, WebuploadRedirectEventArgs e);
		[Description("Fired when a redirection is received from the server.")]
		public event OnRedirectHandler OnRedirect;

		//OnSetCookie
		public delegate void OnSetCookieHandler(object sender, WebuploadSetCookieEventArgs e);
		[Description("Fired for every cookie set by the server.")]
		public event OnSetCookieHandler OnSetCookie;

		//OnStartTransfer
		public delegate void OnStartTransferHandler(object sender, WebuploadStartTransferEventArgs e);
		[Description("Fired when a document starts transferring (after the headers).")]
		public event OnStartTransferHandler OnStartTransfer;

		//OnStatus
		public delegate void OnStatusHandler(object sender, WebuploadStatusEventArgs e);
		[Description("Fired when the HTTP status line is received from the server.")]
		public event OnStatusHandler OnStatus;

		//OnTransfer
		public delegate void OnTransferHandler(object sender, WebuploadTransferEventArgs e);
		[Description("Fired while a document transfers (delivers document).")]
		public event OnTransferHandler OnTransfer;

		//OnUploadProgress
		public delegate void OnUploadProgressHandler(object sender, WebuploadUploadProgressEventArgs e);
		[Description("Fired while the component is uploading files to the URL .")]
		public event OnUploadProgressHandler OnUploadProgress;

		#endregion

		#region ipw80e Implementation
		/// <summary>
		/// Raised when a connection completes. Arguments are built only when a handler is attached.
		/// A handler exception is wrapped in ipw80dh with code -1, passed to obj.ag, and reported
		/// through OnError. The other callbacks below follow the same pattern.
		/// </summary>
		void nsoftware.core.ipw80e.a(int statusCode, string description) {
			if (OnConnected != null) {
				WebuploadConnectedEventArgs e = new WebuploadConnectedEventArgs(statusCode, description);
				try {
					OnConnected(this, e);
				} catch (Exception __ex) {
					// For example, a handler throwing an exception with message "boom" yields an
					// ipw80dh built with code -1 and "External application error: boom". OnError
					// then receives -1 and that wrapper's Message.
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh); if (OnError != null) { OnError(this, new WebuploadErrorEventArgs(-1, __exDh.Message)); }
				}
			}
		}

		/// <summary>
		/// Reports a connection state change with the event name, status code and description, the
		/// three-argument string-first overload.
		/// </summary>
		void nsoftware.core.ipw80e.a(string connectionEvent, int statusCode, string description) {
			if (OnConnectionStatus != null) {
				WebuploadConnectionStatusEventArgs e = new WebuploadConnectionStatusEventArgs(connectionEvent, statusCode, description);
				try {
					OnConnectionStatus(this, e);
				} catch (Exception __ex) {
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh); if (OnError != null) { OnError(this, new WebuploadErrorEventArgs(-1, __exDh.Message)); }
				}
			}
		}

		/// <summary>
		/// Overload b(int, string) raises OnDisconnected, while a(int, string) raises OnConnected.
		/// The names differ only by letter.
		/// </summary>
		void nsoftware.core.ipw80e.b(int statusCode, string description) {
			if (OnDisconnected != null) {
				WebuploadDisconnectedEventArgs e = new WebuploadDisconnectedEventArgs(statusCode, description);
				try {
					OnDisconnected(this, e);
				} catch (Exception __ex) {
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh); if (OnError != null) { OnError(this, new WebuploadErrorEventArgs(-1, __exDh.Message)); }
				}
			}
		}

		/// <summary>
		/// Overload c(int) ends a transfer, b(int) starts one, and a(int) reports upload progress.
		/// The single int is passed through unchanged.
		/// </summary>
		void nsoftware.core.ipw80e.c(int direction) {
			if (OnEndTransfer != null) {
				WebuploadEndTransferEventArgs e = new WebuploadEndTransferEventArgs(direction);
				try {
					OnEndTransfer(this, e);
				} catch (Exception __ex) {
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh); if (OnError != null) { OnError(this, new WebuploadErrorEventArgs(-1, __exDh.Message)); }
				}
			}
		}

		/// <summary>
		/// A throwing OnError handler is wrapped and passed to obj.ag but not raised again through
		/// OnError, so an error handler cannot re-enter itself.
		/// </summary>
		void nsoftware.core.ipw80e.c(int errorCode, string description) {
			if (OnError != null) {
				WebuploadErrorEventArgs e = new WebuploadErrorEventArgs(errorCode, description);
				try {
					OnError(this, e);
				} catch (Exception __ex) {
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh);
				}
			}
		}

		/// <summary>
		/// Raised once per received header line, with the field name and value kept separate.
		/// </summary>
		void nsoftware.core.ipw80e.a(string field, string value) {
			if (OnHeader != null) {
				WebuploadHeaderEventArgs e = new WebuploadHeaderEventArgs(field, value);
				try {
					OnHeader(this, e);
				} catch (Exception __ex) {
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh); if (OnError != null) { OnError(this, new WebuploadErrorEventArgs(-1, __exDh.Message)); }
				}
			}
		}

		/// <summary>
		/// The accept array carries a result back to the engine. Its first element seeds the args,
		/// and the handler's choice is written back into it.
		/// </summary>
		void nsoftware.core.ipw80e.a(string location, bool[] accept) {
			if (OnRedirect != null) {
				WebuploadRedirectEventArgs e = new WebuploadRedirectEventArgs(location, accept[0]);
				try {
					OnRedirect(this, e);
				} catch (Exception __ex) {
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh); if (OnError != null) { OnError(this, new WebuploadErrorEventArgs(-1, __exDh.Message)); }
				}
				// The write-back runs even when the handler threw, so any change made before the
				// throw still takes effect. With no handler attached, accept[0] is left untouched.
				accept[0] = e.Accept;
			}
		}

		/// <summary>
		/// Passes all six cookie fields through unchanged. The secure flag is the only non-string
		/// field.
		/// </summary>
		void nsoftware.core.ipw80e.a(string name, string value, string expires, string domain, string path, bool secure) {
			if (OnSetCookie != null) {
				WebuploadSetCookieEventArgs e = new WebuploadSetCookieEventArgs(name, value, expires, domain, path, secure);
				try {
					OnSetCookie(this, e);
				} catch (Exception __ex) {
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh); if (OnError != null) { OnError(this, new WebuploadErrorEventArgs(-1, __exDh.Message)); }
				}
			}
		}

		void nsoftware.core.ipw80e.b(int direction) {
			if (OnStartTransfer != null) {
				WebuploadStartTransferEventArgs e = new WebuploadStartTransferEventArgs(direction);
				try {
					OnStartTransfer(this, e);
				} catch (Exception __ex) {
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh); if (OnError != null) { OnError(this, new WebuploadErrorEventArgs(-1, __exDh.Message)); }
				}
			}
		}

		/// <summary>
		/// Carries the HTTP version, numeric status and description of the server's status line.
		/// </summary>
		void nsoftware.core.ipw80e.b(string HTTPVersion, int statusCode, string description) {
			if (OnStatus != null) {
				WebuploadStatusEventArgs e = new WebuploadStatusEventArgs(HTTPVersion, statusCode, description);
				try {
					OnStatus(this, e);
				} catch (Exception __ex) {
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh); if (OnError != null) { OnError(this, new WebuploadErrorEventArgs(-1, __exDh.Message)); }
				}
			}
		}

		/// <summary>
		/// Raised repeatedly during a transfer with the running byte count and percentage.
		/// </summary>
		void nsoftware.core.ipw80e.a(int direction, long bytesTransferred, int percentDone, byte[] text) {
			if (OnTransfer != null) {
				// The args constructor stores the text array by reference, so handlers see the
				// same array the engine passed in.
				WebuploadTransferEventArgs e = new WebuploadTransferEventArgs(direction, bytesTransferred, percentDone, text);
				try {
					OnTransfer(this, e);
				} catch (Exception __ex) {
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh); if (OnError != null) { OnError(this, new WebuploadErrorEventArgs(-1, __exDh.Message)); }
				}
			}
		}

		/// <summary>
		/// Raised repeatedly during an upload with the percentage done.
		/// </summary>
		void nsoftware.core.ipw80e.a(int percentDone) {
			if (OnUploadProgress != null) {
				WebuploadUploadProgressEventArgs e = new WebuploadUploadProgressEventArgs(percentDone);
				try {
					OnUploadProgress(this, e);
				} catch (Exception __ex) {
					core.ipw80dh __exDh = new core.ipw80dh(__ex, -1, "External application error: " + __ex.Message); obj.ag(__exDh); if (OnError != null) { OnError(this, new WebuploadErrorEventArgs(-1, __exDh.Message)); }
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The getter and setter go through different engine members. The setter casts obj to
		/// ipw80fk first.
		/// </summary>
		[Description("Gets or sets an object that can be used to synchronize access to this component."),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)]
		public object SyncRoot { get { return obj.dj(); } set { ((core.ipw80fk)obj).d(value); } }

		/// <summary>
		/// Each read builds a new HTTPCookieList around what obj.bq returns. The flag is false
		/// here, as for FileVars and FormVars, but true for ParsedHeaders.
		/// </summary>
		[Category("WebUpload"),
			Description("Collection of cookies."),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			Browsable(false)]
		public HTTPCookieList Cookies { get { return new HTTPCookieList(obj.bq(),false); } }

		[Category("WebUpload"),
			Description("File variables for the current request."),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			Browsable(false)]
		public FileVarList FileVars { get { return new FileVarList(obj.d(),false); } }

		/// <summary>
		/// The getter returns null when the engine has none and otherwise wraps the engine object.
		/// The setter passes the unwrapped value, or null, back to obj.a.
		/// </summary>
		[Category("WebUpload"),
			Description("A set of properties related to firewall access."),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			Browsable(true)]
		public Firewall Firewall { get { core.ipw80ae t = obj.cz(); return (t == null) ? null : new Firewall(t); } set { try { obj.a((value != null) ? value.Unwrap() : null); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }
		/// <summary>
		/// Called by the designer by naming convention, so Firewall is serialized only when the
		/// getter returns non-null. Each call builds a new wrapper.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeFirewall() { return (this.Firewall != null); }

		/// <summary>
		/// Every public method first runs the runtime key check once per instance. A failure there
		/// escapes as is, not wrapped in MibeNouploadException.
		/// </summary>
		public void AddCookie(string cookieName, string cookieValue) {
			// The check passes the field rtk, not the RuntimeLicense property. A key derived by
			// the getter is used here only if the getter has already run.
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(51, typeof(Webupload), rtk); rtk_pass = true; }
			try {
				obj.f(cookieName,cookieValue);
			} catch (core.ipw80dh __ex) {
				throw new MibeNouploadException(__ex);
			}
		}

		/// <summary>
		/// Forwards to the two-string obj.a overload. A different obj.a overload takes the
		/// Firewall, Proxy or URL values.
		/// </summary>
		public void AddFileVar(string fileVar, string fileName) {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(51, typeof(Webupload), rtk); rtk_pass = true; }
			try {
				obj.a(fileVar,fileName);
			} catch (core.ipw80dh __ex) {
				throw new MibeNouploadException(__ex);
			}
		}

		/// <summary>
		/// Forwards the name and value unchanged, and engine errors surface as
		/// MibeNouploadException after the key check.
		/// </summary>
		public void AddFormVar(string varName, string varValue) {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(51, typeof(Webupload), rtk); rtk_pass = true; }
			try {
				obj.b(varName,varValue);
			} catch (core.ipw80dh __ex) {
				throw new MibeNouploadException(__ex);
			}
		}

		/// <summary>
		/// Like Cookies, each read returns a new wrapper, so two reads give two wrapper objects.
		/// </summary>
		[Category("WebUpload"),
			Description("Form variables for the current request."),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			Browsable(false)]
		public FormVarList FormVars { get { return new FormVarList(obj.b(),false); } }

		/// <summary>
		/// Passes an engine configuration string and returns its result. Engine errors surface as
		/// MibeNouploadException.
		/// </summary>
		public string Config(string configurationString) {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(51, typeof(Webupload), rtk); rtk_pass = true; }
			try {
				return obj.a2(configurationString);
			} catch (core.ipw80dh __ex) {
				throw new MibeNouploadException(__ex);
			}
		}

		/// <summary>
		/// Forwards to obj.c9 after the key check.
		/// </summary>
		public void DoEvents() {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(51, typeof(Webupload), rtk); rtk_pass = true; }
			try {
				obj.c9();
			} catch (core.ipw80dh __ex) {
				throw new MibeNouploadException(__ex);
			}
		}

		/// <summary>
		/// Calls the parameterless obj.a2, not the string overload used by Config, and wraps the
		/// result with the flag set to true.
		/// </summary>
		[Category("WebUpload"),
			Description("Collection of headers returned from the last retrieval."),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			Browsable(false)]
		public HeaderList ParsedHeaders { get { return new HeaderList(obj.a2(),true); } }

		/// <summary>
		/// Follows the Firewall pattern, but the setter resolves to a different obj.a overload by
		/// the type that Unwrap returns.
		/// </summary>
		[Category("WebUpload"),
			Description("A set of properties related to proxy access."),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			Browsable(true)]
		public Proxy Proxy { get { core.ipw80de t = obj.bh(); return (t == null) ? null : new Proxy(t); } set { try { obj.a((value != null) ? value.Unwrap() : null); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeProxy() { return (this.Proxy != null); }

		/// <summary>
		/// Forwards to obj.a0 after the key check, with the same exception wrapping as the other
		/// methods.
		/// </summary>
		public void Interrupt() {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(51, typeof(Webupload), rtk); rtk_pass = true; }
			try {
				obj.a0();
			} catch (core.ipw80dh __ex) {
				throw new MibeNouploadException(__ex);
			}
		}

		/// <summary>
		/// Forwards to the parameterless obj.e.
		/// </summary>
		public void Reset() {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(51, typeof(Webupload), rtk); rtk_pass = true; }
			try {
				obj.e();
			} catch (core.ipw80dh __ex) {
				throw new MibeNouploadException(__ex);
			}
		}

		/// <summary>
		/// Calls the parameterless obj.f. AddCookie uses the two-string overload of the same name.
		/// </summary>
		public void Upload() {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(51, typeof(Webupload), rtk); rtk_pass = true; }
			try {
				obj.f();
			} catch (core.ipw80dh __ex) {
				throw new MibeNouploadException(__ex);
			}
		}

		/// <summary>
		/// Passes the URL to obj.a(string), which is not the obj.y call the URL setter uses.
		/// </summary>
		public void UploadTo(string URL) {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(51, typeof(Webupload), rtk); rtk_pass = true; }
			try {
				obj.a(URL);
			} catch (core.ipw80dh __ex) {
				throw new MibeNouploadException(__ex);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Setter errors surface as MibeNouploadException. The getter reads straight from the
		/// engine without wrapping.
		/// </summary>
		[Category("WebUpload"),
			Description("A list of acceptable MIME types for the request."),
			Browsable(true),
			DefaultValue("")]
		public string Accept { get { return obj.bb(); } set { try { obj.ab(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		/// <summary>
		/// Converts between the enum and int in both directions, so any int the engine returns
		/// becomes an enum value even if no named member matches it.
		/// </summary>
		[Category("WebUpload"),
			Description("The authorization scheme to be used when server authorization is to be performed."),
			Browsable(true),
			DefaultValue(WebuploadAuthSchemes.authBasic)]
		public WebuploadAuthSchemes AuthScheme { get { return (WebuploadAuthSchemes) obj.ax(); } set { try { obj.n((int) value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		/// <summary>
		/// The setter reaches the engine through a cast to ipw80cr rather than a member of obj
		/// itself.
		/// </summary>
		[Category("WebUpload"),
			Description("Shows whether the component is connected."),
			Browsable(false),
			DefaultValue(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Connected { get { return obj.cu(); } set { try { ((core.ipw80cr)obj).d(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		/// <summary>
		/// The constructor sets no starting value for this property, so DefaultValue("") only tells
		/// the designer what to treat as unchanged.
		/// </summary>
		[Category("WebUpload"),
			Description("Content type for posted data."),
			Browsable(false),
			DefaultValue(""),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ContentType { get { return obj.ag(); } set { try { obj.p(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		/// <summary>
		/// Stored as an int in the engine, with the same cast pattern as AuthScheme.
		/// </summary>
		[Category("WebUpload"),
			Description("Determines what happens when the server issues a redirect."),
			Browsable(true),
			DefaultValue(WebuploadFollowRedirects.frNever)]
		public WebuploadFollowRedirects FollowRedirects { get { return (WebuploadFollowRedirects) obj.bp(); } set { try { obj.o((int) value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		[Category("WebUpload"),
			Description("The email address of the HTTP agent (optional)."),
			Browsable(false),
			DefaultValue(""),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string From { get { return obj.a8(); } set { try { obj.x(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		/// <summary>
		/// Has no setter. The designer shows it read-only with a default of true.
		/// </summary>
		[Category("WebUpload"),
			Description("The current status of the component."),
			Browsable(true),
			DefaultValue(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			ReadOnly(true)]
		public bool Idle { get { return obj.az(); } }

		/// <summary>
		/// The constructor sets it to "" through obj.ai, the same call this setter makes.
		/// </summary>
		[Category("WebUpload"),
			Description("The path to a local file for downloading.  If the file exists, it is overwritten. (optional)"),
			Browsable(true),
			DefaultValue("")]
		public string LocalFile { get { return obj.bv(); } set { try { obj.ai(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		/// <summary>
		/// The constructor sets no starting value for it.
		/// </summary>
		[Category("WebUpload"),
			Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted."),
			Browsable(true),
			DefaultValue(""),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LocalHost { get { return obj.z(); } set { try { obj.ap(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		[Category("WebUpload"),
			Description("Other headers as determined by the user (optional)."),
			Browsable(false),
			DefaultValue(""),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string OtherHeaders { get { return obj.v(); } set { try { obj.n(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		/// <summary>
		/// The constructor starts it at "" through obj.al. Its value is stored and read through the
		/// engine.
		/// </summary>
		[Category("WebUpload"),
			Description("A password if authentication is to be used."),
			Browsable(true),
			DefaultValue("")]
		public string Password { get { return obj.ay(); } set { try { obj.al(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		[Category("WebUpload"),
			Description("Referer URL/document (optional)."),
			Browsable(false),
			DefaultValue(""),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Referer { get { return obj.bc(); } set { try { obj.an(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		/// <summary>
		/// Has no setter, so only the engine changes it.
		/// </summary>
		[Category("WebUpload"),
			Description("The first line of the last server response."),
			ReadOnly(true),
			Browsable(false),
			DefaultValue(""),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string StatusLine { get { return obj.br(); } }

		/// <summary>
		/// The starting value of 60 comes from the constructor's obj.aq(60), the same call this
		/// setter makes.
		/// </summary>
		[Category("WebUpload"),
			Description("A timeout for the component."),
			Browsable(true),
			DefaultValue(60)]
		public int Timeout { get { return obj.da(); } set { try { obj.aq(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		/// <summary>
		/// Returns whatever obj.a4 gives, which is the same source TransferredData converts to
		/// text.
		/// </summary>
		[Category("WebUpload"),
			Description("The contents of the last transfer."),
			Browsable(false),
			ReadOnly(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte[] TransferredDataB { get { return obj.a4(); } }

		/// <summary>
		/// Reads the same bytes as TransferredDataB and converts them to a string with
		/// core.j2cs.ipw80f.a.
		/// </summary>
		[Category("WebUpload"),
			Description("The contents of the last transfer."),
			Browsable(false),
			DefaultValue(""),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string TransferredData { get { return core.j2cs.ipw80f.a(obj.a4()); } }

		/// <summary>
		/// The setter casts obj to ipw80t, as the constructor does when it applies 65536.
		/// </summary>
		[Category("WebUpload"),
			Description("The maximum of data to be transferred."),
			Browsable(true),
			DefaultValue(65536L)]
		public long TransferredDataLimit { get { return obj.a5(); } set { try { ((core.ipw80t)obj).a(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		[Category("WebUpload"),
			Description("The full set of headers as received from the server."),
			Browsable(false),
			DefaultValue(""),
			ReadOnly(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string TransferredHeaders { get { return obj.a7(); } }

		/// <summary>
		/// Set to "" by the constructor through obj.y, and used by Upload, which takes no URL
		/// argument.
		/// </summary>
		[Category("WebUpload"),
			Description("The URL to post information to."),
			Browsable(true),
			DefaultValue("")]
		public string URL { get { return obj.bs(); } set { try { obj.y(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		/// <summary>
		/// The constructor starts it at "" through obj.ah, the same call this setter makes.
		/// </summary>
		[Category("WebUpload"),
			Description("A user name if authentication is to be used."),
			Browsable(true),
			DefaultValue("")]
		public string User { get { return obj.bm(); } set { try { obj.ah(value); } catch (core.ipw80dh __ex) { throw new MibeNouploadException(__ex); } } }

		#endregion
	}
}
