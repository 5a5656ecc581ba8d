/*
 * Exposes an HTTP form-posting client as an ASP.NET control by wrapping one inner object, obj,
 * which the constructor creates and gives its starting settings. Every public property reads from
 * or writes to obj, and setter and method failures of type ipw80dh are rethrown as
 * MibeNoformException. Because obj is built with this control as its callback target, the ipw80bx
 * members below are how obj reports progress; each one turns a callback into one of the public
 * events. License checks run once in the constructor, and again before the first public method
 * call on each instance.
 */
namespace nsoftware.BribeNex {
using nsoftware.core;
using Microsoft.Win32;
using System;
using System.Text;
using System.Drawing.Design;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Web;
using System.Web.UI;

/// <summary>The Webform control is a tool for posting form fields, just as a browser would do.
/// </summary>
/// <remarks>
/// The Webform control implements the 'POST' method (defined in HTTP 1.1) to submit
/// form data to a URL, in a way that appears to the URL as if the data was posted
/// by a browser.
///</remarks>
[DefaultEvent("OnTransfer")]
[System.ComponentModel.LicenseProviderAttribute(typeof(WebformExtraValues))]
public class Webform : System.Web.UI.Control, ipw80bx
{
	#region Members

	/// <summary>
	/// Reads the current ASP.NET request context; returns null when no request is in progress.
	/// </summary>
	private static object GetHttpContextBase() {
		return System.Web.HttpContext.Current;
	}
	/// <summary>
	/// Same as GetHttpContextBase, except any exception is caught and turned into null, so callers
	/// only have to test for null.
	/// </summary>
	private static object GetHttpContext() {
		try {
			return GetHttpContextBase();
		} catch {
			return null;
		}
	}
	/// <summary>
	/// The wrapped engine that every property, method and event goes through; it is created in the
	/// constructor and disposed in MyDispose.
	/// </summary>
	internal ipw80et obj = null;
	/// <summary>
	/// Token passed to LicenseManager.LockContext and UnlockContext, so the swapped license context
	/// can only be unlocked by this class.
	/// </summary>
	private static readonly object licenseManagerLock = new object();
	/// <summary>
	/// Cached runtime license string; null or empty means none has been set or obtained yet.
	/// </summary>
	private string rtk;
	/// <summary>
	/// License returned by validation on the non-request path in the constructor; MyDispose
	/// releases it.
	/// </summary>
	private System.ComponentModel.License lob;
	/// <summary>
	/// Set to true after the first public method passes rtk to ipw80d9.a, so that call happens at
	/// most once per instance unless it throws.
	/// </summary>
	private bool rtk_pass = false;

	#endregion

	#region Constructor
	/// <summary>
	/// Required constructor whenever the component is loaded.
	/// </summary>
	public Webform() : this (null) {

	}

	/// <summary>
	/// A non-null container takes ownership of the control and can dispose it; the parameterless
	/// constructor passes null and skips that step.
	/// </summary>
	public Webform(System.ComponentModel.IContainer container) {
		if (container != null) container.Add(this);

		try {
			// The control is passed to obj twice, so obj can call back into it through ipw80bx and
			// raise the events below.
			obj = new ipw80et(this, this); // Instantiating our object

			// These starting values go through the same obj members the property setters use. They
			// set Accept, AuthScheme, Encoding, FollowRedirects, LocalFile and Password to empty
			// or zero, matching those properties' DefaultValue attributes.
			obj.ab("");

			obj.n(0);

			obj.c(0);

			obj.o(0);

			obj.ai("");

			obj.al("");

			// Timeout starts at 60 and TransferredDataLimit at 65536, which match their
			// DefaultValue attributes.
			obj.aq(60);

			((ipw80t) obj).a(65536L);

			// URL and User start empty. An ipw80dh thrown anywhere in this block is caught and
			// dropped, so construction goes on to license validation.
			obj.y("");

			obj.ah("");

		} catch(ipw80dh e) {

		}

		// This branch runs only inside a live request at runtime; at design time, or outside
		// ASP.NET, the else branch runs the plain Validate and keeps its license.
		if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime) {
			// Locking on the LicenseManager type serializes this swap with other code doing the
			// same, because CurrentContext is process-wide.
			lock (typeof(System.ComponentModel.LicenseManager)) {
				// Saves the previous context so the finally block can put it back even if
				// validation throws.
				System.ComponentModel.LicenseContext olc = System.ComponentModel.LicenseManager.CurrentContext;
				try {
					// Validation in this branch uses an ipw80av license context in place of the
					// default one.
					System.ComponentModel.LicenseManager.CurrentContext = new ipw80av();
					// LockContext stops other code from replacing the context until UnlockContext
					// is called with the same token.
					System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
					// The returned license is not stored here, so lob stays null on this path, and
					// any exception is caught and discarded by the empty handler.
					System.ComponentModel.LicenseManager.Validate(typeof(Webform), this);
				} catch(Exception ex) {
				}finally { 
					// Unlocks first and then restores the saved context; this order matters
					// because the context cannot be set again while it is still locked.
					System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
					System.ComponentModel.LicenseManager.CurrentContext = olc;
				}
			}
		} else {
			// Outside a request, a validation failure propagates out of the constructor; the
			// license is kept in lob until disposal.
			lob = System.ComponentModel.LicenseManager.Validate(typeof(Webform), this);
		}
	}


	/// <summary>
	/// Releases the license before the engine; lob is set to null so a second call will not dispose
	/// it twice.
	/// </summary>
	private void MyDispose() {
		if (lob != null){
			lob.Dispose();
			lob = null;
		}
		obj.Dispose();
	}

	#endregion

	#region Properties

	/// <summary>
	/// Hidden from the property grid but serialized by the designer. The getter fills the key in on
	/// demand, so reading it can change rtk.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
	[Description("Runtime license key (derived automatically from the development license).")]
	[DefaultValue("")]
	[Category("WebForm")]
	public string RuntimeLicense {
		get {
			// A non-empty cached key is returned without calling ipw80d9 again.
			if (rtk != null && rtk.Length > 0) return rtk;
			try {
				int usage = 0;
				// The number 49 and the type are passed to ipw80d9.a together with usage, which
				// starts at 0. Whatever comes back is cached in rtk, and an exception leaves rtk
				// unchanged.
				rtk = ipw80d9.a(49, typeof(Webform), ref usage);
			}
			catch (Exception) {
			}

			// Never returns null: when nothing could be obtained, callers get an empty string.
			if (rtk == null)
				return "";
			else
				return rtk;
		}
		// Null or an empty string leaves the current key unchanged. For example, after setting
		// "k1", setting "" still reads back "k1".
		set {
			if (value != null && value.Length > 0)
				rtk = value;
			// "-" is non-empty, so the line above first stores "-", and this line then clears rtk
			// to null. The next get asks ipw80d9.a again.
			if (value == "-")
				rtk = null;
		}
	}

	/// <summary>
	/// The finally block makes base.Dispose run even if releasing the license or the engine throws.
	/// </summary>
	public override void Dispose() {
		try {
			MyDispose();
		}
		finally {
			base.Dispose();
		}
	}

	#endregion

	#region Overrides

	/// <summary>
	/// Renders only when there is no current request, such as on a design surface. During a live
	/// request the control writes no markup at all.
	/// </summary>
	protected override void Render(System.Web.UI.HtmlTextWriter output) {
		if (System.Web.HttpContext.Current == null)
			output.Write(string.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from Vendor - <a href='http://www.vendor.example/'>www.vendor.example</a>."));
	}

	/// <summary>
	/// Placeholder {0} takes the control's ToString(), {1} takes its ID and {2} takes a fixed
	/// information line; string.Format inserts them into the table cells.
	/// </summary>
	private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

	#endregion


	#region About
	/// <summary>IP*Works! V8 - www.vendor.example </summary>
	[Description("Information about the component. Click to visit the product web page.")]
	[ParenthesizePropertyName(true), DefaultValue("IP*Works! V8 - www.vendor.example"), Editor(typeof(AboutWebformTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public string About {
		// A constant string; the setter below ignores any value assigned to it.
		get {
			return "IP*Works! V8 - www.vendor.example";
		}
		set {}
	}
	#endregion About
	#region Events

    /// <summary>Fired immediately after a connection completes (or fails).</summary>
	public delegate void OnConnectedHandler(object sender, WebformConnectedEventArgs e);
	[Description("Fired immediately after a connection completes (or fails).")]
	public event OnConnectedHandler OnConnected;

    /// <summary>Fired to indicate changes in connection state.</summary>
	public delegate void OnConnectionStatusHandler(object sender, WebformConnectionStatusEventArgs e);
	[Description("Fired to indicate changes in connection state.")]
	public event OnConnectionStatusHandler OnConnectionStatus;

    /// <summary>Fired when a connection is closed.</summary>
	public delegate void OnDisconnectedHandler(object sender, WebformDisconnectedEventArgs e);
	[Description("Fired when a connection is closed.")]
	public event OnDisconnectedHandler OnDisconnected;

    /// <summary>Fired when a document finishes transferring.</summary>
	public delegate void OnEndTransferHandler(object sender, WebformEndTransferEventArgs e);
	[Description("Fired when a document finishes transferring.")]
	public event OnEndTransferHandler OnEndTransfer;

    /// <summary>Information about errors during data delivery.</summary>
	public delegate void OnErrorHandler(object sender, WebformErrorEventArgs e);
	[Description("Information about errors during data delivery.")]
	public event OnErrorHandler OnError;

    /// <summary>Fired every time a header line comes in.</summary>
	public delegate void OnHeaderHandler(object sender, WebformHeaderEventArgs e);
	[Description("Fired every time a header line comes in.")]
	public event OnHeaderHandler OnHeader;

    /// <summary>Fired when a redirection is received from the server.</summary>
	public delegate void OnRedirectHandler(object sender, WebformRedirectEventArgs e);
	[Description("Fired when a redirection is received from the server.")]
	public event OnRedirectHandler OnRedirect;

    /// <summary>Fired for every cookie set by the server.</summary>
	public delegate void OnSetCookieHandler(object sender, WebformSetCookieEventArgs e);
	[Description("Fired for every cookie set by the server.")]
	public event OnSetCookieHandler OnSetCookie;

    /// <summary>Fired when a document starts transferring (after the headers).</summary>
	public delegate void OnStartTransferHandler(object sender, WebformStartTransferEventArgs e);
	[Description("Fired when a document starts transferring (after the headers).")]
	public event OnStartTransferHandler OnStartTransfer;

    /// <summary>Fired when the HTTP status line is received from the server.</summary>
	public delegate void OnStatusHandler(object sender, WebformStatusEventArgs e);
	[Description("Fired when the HTTP status line is received from the server.")]
	public event OnStatusHandler OnStatus;

    /// <summary>Fired while a document transfers (delivers document).</summary>
	public delegate void OnTransferHandler(object sender, WebformTransferEventArgs e);
	[Description("Fired while a document transfers (delivers document).")]
	public event OnTransferHandler OnTransfer;

	/// <summary>
	/// Raises OnConnected for obj. Like every callback below except the OnError one, it does
	/// nothing when no handler is attached, and an exception from a handler does not propagate back
	/// into obj.
	/// </summary>
	void ipw80bx.a(int statusCode, String description) {

		if (OnConnected != null) {

			WebformConnectedEventArgs e = new WebformConnectedEventArgs();

			e._StatusCode = statusCode;
			e._Description = description;

			try {
				OnConnected(this, e);
			} catch(Exception ex) {
				// Wraps the handler's exception with code -1, keeping the original as the inner
				// exception and prefixing its message.
				ipw80dh xi = new ipw80dh(ex, -1, "External application error: " + ex.Message);

				// Hands the wrapped error to obj before the error event is raised.
				obj.ag(xi);

				// The same failure is also reported through OnError, with ErrorCode -1 and the
				// wrapped message. If OnError itself throws, that exception is not caught here.
				if (OnError != null) {
					WebformErrorEventArgs xe = new WebformErrorEventArgs();
					xe._ErrorCode = -1;
					xe._Description = xi.Message;

					OnError(this, xe);
				}
			}

		}
	}
	/// <summary>
	/// Raises OnConnectionStatus with the event name, status code and description passed by obj,
	/// using the same handler-failure path as OnConnected.
	/// </summary>
	void ipw80bx.a(String connectionEvent, int statusCode, String description) {

		if (OnConnectionStatus != null) {

			WebformConnectionStatusEventArgs e = new WebformConnectionStatusEventArgs();

			e._ConnectionEvent = connectionEvent;
			e._StatusCode = statusCode;
			e._Description = description;

			try {
				OnConnectionStatus(this, e);
			} catch(Exception ex) {
				ipw80dh xi = new ipw80dh(ex, -1, "External application error: " + ex.Message);

				obj.ag(xi);

				if (OnError != null) {
					WebformErrorEventArgs xe = new WebformErrorEventArgs();
					xe._ErrorCode = -1;
					xe._Description = xi.Message;

					OnError(this, xe);
				}
			}

		}
	}
	/// <summary>
	/// Raises OnDisconnected with the status code and description passed by obj.
	/// </summary>
	void ipw80bx.b(int statusCode, String description) {

		if (OnDisconnected != null) {

			WebformDisconnectedEventArgs e = new WebformDisconnectedEventArgs();

			e._StatusCode = statusCode;
			e._Description = description;

			try {
				OnDisconnected(this, e);
			} catch(Exception ex) {
				ipw80dh xi = new ipw80dh(ex, -1, "External application error: " + ex.Message);

				obj.ag(xi);

				if (OnError != null) {
					WebformErrorEventArgs xe = new WebformErrorEventArgs();
					xe._ErrorCode = -1;
					xe._Description = xi.Message;

					OnError(this, xe);
				}
			}

		}
	}
	/// <summary>
	/// Raises OnEndTransfer with the transfer direction passed by obj.
	/// </summary>
	void ipw80bx.b(int direction) {

		if (OnEndTransfer != null) {

			WebformEndTransferEventArgs e = new WebformEndTransferEventArgs();

			e._Direction = direction;

			try {
				OnEndTransfer(this, e);
			} catch(Exception ex) {
				ipw80dh xi = new ipw80dh(ex, -1, "External application error: " + ex.Message);

				obj.ag(xi);

				if (OnError != null) {
					WebformErrorEventArgs xe = new WebformErrorEventArgs();
					xe._ErrorCode = -1;
					xe._Description = xi.Message;

					OnError(this, xe);
				}
			}

		}
	}
	/// <summary>
	/// Raises OnError for errors reported by obj.
	/// </summary>
	void ipw80bx.c(int errorCode, String description) {

		if (OnError != null) {

			WebformErrorEventArgs e = new WebformErrorEventArgs();

			e._ErrorCode = errorCode;
			e._Description = description;

			try {
				OnError(this, e);
			} catch(Exception ex) {
				// A failing OnError handler is only passed to obj and does not raise OnError
				// again, so it cannot recurse.
				ipw80dh xi = new ipw80dh(ex, -1, "External application error: " + ex.Message);

				obj.ag(xi);

			}

		}
	}
	/// <summary>
	/// Raises OnHeader once for each header field and value that obj passes in.
	/// </summary>
	void ipw80bx.a(String field, String value) {

		if (OnHeader != null) {

			WebformHeaderEventArgs e = new WebformHeaderEventArgs();

			e._Field = field;
			e._Value = value;

			try {
				OnHeader(this, e);
			} catch(Exception ex) {
				ipw80dh xi = new ipw80dh(ex, -1, "External application error: " + ex.Message);

				obj.ag(xi);

				if (OnError != null) {
					WebformErrorEventArgs xe = new WebformErrorEventArgs();
					xe._ErrorCode = -1;
					xe._Description = xi.Message;

					OnError(this, xe);
				}
			}

		}
	}
	/// <summary>
	/// Raises OnRedirect. The accept flag arrives as a one-element array, so that the handler's
	/// decision can be written back for obj to read.
	/// </summary>
	void ipw80bx.a(String location, bool[] accept) {

		if (OnRedirect != null) {

			WebformRedirectEventArgs e = new WebformRedirectEventArgs();

			e._Location = location;
			// The handler sees obj's current choice in Accept and can change it.
			e._Accept = accept[0];

			try {
				OnRedirect(this, e);
			} catch(Exception ex) {
				ipw80dh xi = new ipw80dh(ex, -1, "External application error: " + ex.Message);

				obj.ag(xi);

				if (OnError != null) {
					WebformErrorEventArgs xe = new WebformErrorEventArgs();
					xe._ErrorCode = -1;
					xe._Description = xi.Message;

					OnError(this, xe);
				}
			}

			// Written back even when the handler threw, so any change made before the exception
			// still reaches obj. With no handler attached, accept[0] keeps obj's value.
			accept[0] = e._Accept;
		}
	}
	/// <summary>
	/// Raises OnSetCookie once for each cookie, passing every attribute obj supplies unchanged.
	/// </summary>
	void ipw80bx.a(String name, String value, String expires, String domain, String path, bool secure) {

		if (OnSetCookie != null) {

			WebformSetCookieEventArgs e = new WebformSetCookieEventArgs();

			e._Name = name;
			e._Value = value;
			e._Expires = expires;
			e._Domain = domain;
			e._Path = path;
			e._Secure = secure;

			try {
				OnSetCookie(this, e);
			} catch(Exception ex) {
				ipw80dh xi = new ipw80dh(ex, -1, "External application error: " + ex.Message);

				obj.ag(xi);

				if (OnError != null) {
					WebformErrorEventArgs xe = new WebformErrorEventArgs();
					xe._ErrorCode = -1;
					xe._Description = xi.Message;

					OnError(this, xe);
				}
			}

		}
	}
	/// <summary>
	/// Raises OnStartTransfer with the transfer direction passed by obj.
	/// </summary>
	void ipw80bx.a(int direction) {

		if (OnStartTransfer != null) {

			WebformStartTransferEventArgs e = new WebformStartTransferEventArgs();

			e._Direction = direction;

			try {
				OnStartTransfer(this, e);
			} catch(Exception ex) {
				ipw80dh xi = new ipw80dh(ex, -1, "External application error: " + ex.Message);

				obj.ag(xi);

				if (OnError != null) {
					WebformErrorEventArgs xe = new WebformErrorEventArgs();
					xe._ErrorCode = -1;
					xe._Description = xi.Message;

					OnError(this, xe);
				}
			}

		}
	}
	/// <summary>
	/// Private helper that raises OnStatus from an HTTP version, status code and description, with
	/// the same handler-failure path as the callbacks above.
	/// </summary>
	private void FireStatus(String HTTPVersion, int statusCode, String description) {

		if (OnStatus != null) {

			WebformStatusEventArgs e = new WebformStatusEventArgs();

			e._HTTPVersion = HTTPVersion;
			e._StatusCode = statusCode;
			e._Description = description;

			try {
				OnStatus(this, e);
			} catch(Exception ex) {
				ipw80dh xi = new ipw80dh(ex, -1, "External application error: " + ex.Message);

				obj.ag(xi);

				if (OnError != null) {
					WebformErrorEventArgs xe = new WebformErrorEventArgs();
					xe._ErrorCode = -1;
					xe._Description = xi.Message;

					OnError(this, xe);
				}
			}

		}
	}
	/// <summary>
	/// Raises OnTransfer with the direction, running byte count, percent done and the data for that
	/// chunk.
	/// </summary>
	void ipw80bx.a(int direction, long bytesTransferred, int percentDone, byte[] text) {

		if (OnTransfer != null) {

			WebformTransferEventArgs e = new WebformTransferEventArgs();

			e._Direction = direction;
			e._BytesTransferred = bytesTransferred;
			e._PercentDone = percentDone;
			// The array is handed to handlers as it is, without a copy here.
			e._TextB = text;

			try {
				OnTransfer(this, e);
			} catch(Exception ex) {
				ipw80dh xi = new ipw80dh(ex, -1, "External application error: " + ex.Message);

				obj.ag(xi);

				if (OnError != null) {
					WebformErrorEventArgs xe = new WebformErrorEventArgs();
					xe._ErrorCode = -1;
					xe._Description = xi.Message;

					OnError(this, xe);
				}
			}

		}
	}
	#endregion Events

	#region Internal

	/// <summary>Gets or sets an object that can be used to synchronize access to this component.</summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[Description("Gets or sets an object that can be used to synchronize access to this component.")]
	public object SyncRoot {
		// Reads and writes obj's synchronization object; this control keeps no copy of it.
		get {
			return this.obj.dj();
		}
		set {
			((ipw80fk) obj).d(value);
		}
	}
	/// <summary>
	/// Each get builds a new HTTPCookieList around obj's cookie list, so two reads return different
	/// wrapper objects.
	/// </summary>
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
	[Category("WebForm")]
	[Description("Collection of cookies.")]
	[Browsable(false)]
	public HTTPCookieList Cookies {
		get {
			return new HTTPCookieList(this.obj.bq(), false);
		}
	}

	/// <summary>A set of properties related to firewall access.</summary>
	[Category("WebForm")]
	[Description("A set of properties related to firewall access.")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
	[Browsable(true)]
	public Firewall Firewall {
		// Returns null when obj has no firewall settings; otherwise it returns a new wrapper on
		// every read.
		get {
			ipw80ae ret = this.obj.cz();
			return ret == null ? null : new Firewall(ret);
		}
		set {
			try {
				// A null value is passed through to obj as null. Errors from obj, here and in
				// every setter and method below, are rethrown as MibeNoformException.
				obj.a(value == null ? null : value.Unwrap());
			} catch(ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}
	/// <summary>
	/// Designer hook: Firewall is written to generated code only while the getter returns non-null.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeFirewall() { return (Firewall != null); }
	/// <summary>
	/// Form fields are added with AddFormVar and read back here; each get returns a new FormVarList
	/// wrapper.
	/// </summary>
	[Browsable(false)]
	[Category("WebForm")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
	[Description("Form variables for the current request.")]
	public FormVarList FormVars {
		get {
			return new FormVarList(this.obj.c(), false);
		}
	}
	[Description("Collection of headers returned from the last retrieval.")]
	[Category("WebForm")]
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public HeaderList ParsedHeaders {
		get {
			// Built from obj's parsed response headers on every read, so the contents follow the
			// latest response.
			return new HeaderList(this.obj.a2(), true);
		}
	}

	/// <summary>A set of properties related to proxy access.</summary>
	[Browsable(true)]
	[Category("WebForm")]
	[Description("A set of properties related to proxy access.")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
	public Proxy Proxy {
		// Returns null when obj has no proxy settings; the setter passes null on to obj the same
		// way Firewall does.
		get {
			ipw80de ret = this.obj.bh();
			return ret == null ? null : new Proxy(ret);
		}
		set {
			try {
				obj.a(value == null ? null : value.Unwrap());
			} catch(ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeProxy() { return (Proxy != null); }
	/// <summary>A list of acceptable MIME types for the request.</summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Category("WebForm")]
	[Description("A list of acceptable MIME types for the request.")]
	public string Accept {
		get {
			return this.obj.bb();
		}
		set {
			try {
				this.obj.ab(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>The authorization scheme to be used when server authorization is to be performed.</summary>
	[Browsable(true)]
	[DefaultValue(WebformAuthSchemes.authBasic)]
	[Category("WebForm")]
	[Description("The authorization scheme to be used when server authorization is to be performed.")]
	public WebformAuthSchemes AuthScheme {
		// The enum is converted to and from obj's integer value by a plain cast.
		get {
			return (WebformAuthSchemes) this.obj.ax();
		}
		set {
			try {
				this.obj.n((int) value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>Shows whether the component is connected.</summary>
	[Browsable(false)]
	[DefaultValue(false)]
	[Category("WebForm")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[Description("Shows whether the component is connected.")]
	public bool Connected {
		get {
			return this.obj.cu();
		}
		set {
			// Connected is also settable. Assigning to it passes the value to obj, and errors come
			// back as MibeNoformException.
			try {
				((ipw80cr) this.obj).d(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>Content type for posted data.</summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Category("WebForm")]
	[Description("Content type for posted data.")]
	public string ContentType {
		get {
			return this.obj.ag();
		}
		set {
			try {
				this.obj.p(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>The encoding type for the form data.</summary>
	[Browsable(true)]
	[DefaultValue(WebformEncodings.encURLEncoding)]
	[Category("WebForm")]
	[Description("The encoding type for the form data.")]
	public WebformEncodings Encoding {
		get {
			// Uses the same cast pattern as AuthScheme, converting enum to int and back.
			return (WebformEncodings) this.obj.d();
		}
		set {
			try {
				this.obj.c((int) value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>Determines what happens when the server issues a redirect.</summary>
	[Browsable(true)]
	[DefaultValue(WebformFollowRedirects.frNever)]
	[Category("WebForm")]
	[Description("Determines what happens when the server issues a redirect.")]
	public WebformFollowRedirects FollowRedirects {
		get {
			return (WebformFollowRedirects) this.obj.bp();
		}
		set {
			try {
				this.obj.o((int) value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>The email address of the HTTP agent (optional).</summary>
	[Browsable(false)]
	[DefaultValue("")]
	[Category("WebForm")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[Description("The email address of the HTTP agent (optional).")]
	public string From {
		get {
			return this.obj.a8();
		}
		set {
			try {
				this.obj.x(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>The current status of the component.</summary>
	[Browsable(true)]
	[ReadOnly(true)]
	[DefaultValue(true)]
	[Category("WebForm")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[Description("The current status of the component.")]
	public bool Idle {
		get {
			return this.obj.az();
		}
	}

	/// <summary>The path to a local file for downloading.  If the file exists, it is overwritten. (optional)</summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Category("WebForm")]
	[Description("The path to a local file for downloading.  If the file exists, it is overwritten. (optional)")]
	public string LocalFile {
		get {
			return this.obj.bv();
		}
		set {
			try {
				this.obj.ai(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>The name of the local host or user-assigned IP interface through which connections are initiated or accepted.</summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Category("WebForm")]
	[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public string LocalHost {
		get {
			return this.obj.z();
		}
		set {
			try {
				this.obj.ap(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>Other headers as determined by the user (optional).</summary>
	[Browsable(false)]
	[DefaultValue("")]
	[Category("WebForm")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[Description("Other headers as determined by the user (optional).")]
	public string OtherHeaders {
		get {
			return this.obj.v();
		}
		set {
			try {
				this.obj.n(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>A password if authentication is to be used.</summary>
	[DefaultValue("")]
	[Category("WebForm")]
	[Description("A password if authentication is to be used.")]
	[Browsable(true)]
	public string Password {
		get {
			return this.obj.ay();
		}
		set {
			try {
				this.obj.al(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>Referer URL/document (optional).</summary>
	[Browsable(false)]
	[DefaultValue("")]
	[Category("WebForm")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[Description("Referer URL/document (optional).")]
	public string Referer {
		get {
			return this.obj.bc();
		}
		set {
			try {
				this.obj.an(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>The first line of the last server response.</summary>
	[Browsable(false)]
	[ReadOnly(true)]
	[DefaultValue("")]
	[Category("WebForm")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[Description("The first line of the last server response.")]
	public string StatusLine {
		get {
			return this.obj.br();
		}
	}

	/// <summary>A timeout for the component.</summary>
	[Browsable(true)]
	[DefaultValue(60)]
	[Category("WebForm")]
	[Description("A timeout for the component.")]
	public int Timeout {
		// Defaults to 60 through the constructor.
		get {
			return this.obj.da();
		}
		set {
			try {
				this.obj.aq(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>The contents of the last transfer.</summary>
	[Browsable(false)]
	[ReadOnly(true)]
	[Category("WebForm")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[Description("The contents of the last transfer.")]
	public byte[] TransferredDataB {
		get {
			return this.obj.a4();
		}
	}

	/// <summary>The contents of the last transfer.</summary>
	[Browsable(false)]
	[DefaultValue("")]
	[Category("WebForm")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[Description("The contents of the last transfer.")]
	public string TransferredData {
		// Converts the same bytes returned by TransferredDataB to a string using ipw80f.a.
		get {
			return nsoftware.core.j2cs.ipw80f.a(this.obj.a4());
		}
	}

	/// <summary>The maximum of data to be transferred.</summary>
	[Browsable(true)]
	[DefaultValue(65536L)]
	[Category("WebForm")]
	[Description("The maximum of data to be transferred.")]
	public long TransferredDataLimit {
		// The setter casts obj to ipw80t, as the constructor does, to reach the member that sets
		// the limit.
		get {
			return this.obj.a5();
		}
		set {
			try {
				((ipw80t) this.obj).a(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>The full set of headers as received from the server.</summary>
	[Browsable(false)]
	[ReadOnly(true)]
	[DefaultValue("")]
	[Category("WebForm")]
	[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[Description("The full set of headers as received from the server.")]
	public string TransferredHeaders {
		get {
			return this.obj.a7();
		}
	}

	/// <summary>The URL to post information to.</summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Category("WebForm")]
	[Description("The URL to post information to.")]
	public string URL {
		get {
			return this.obj.bs();
		}
		set {
			try {
				this.obj.y(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	/// <summary>A user name if authentication is to be used.</summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Category("WebForm")]
	[Description("A user name if authentication is to be used.")]
	public string User {
		get {
			return this.obj.bm();
		}
		set {
			try {
				this.obj.ah(value);
			} catch (ipw80dh ex) {
				throw new MibeNoformException(ex);
			}
		}
	}

	#endregion

	#region Methods

	/// <summary>
	/// Adds a cookie through obj. This method and all the methods below share the same order: the
	/// one-time license step runs first, then the call to obj.
	/// </summary>
	public void AddCookie(string cookieName, string cookieValue) {
		if (!rtk_pass) {
			// Runs with whatever rtk holds at that moment, including null when RuntimeLicense has
			// never been read or set.
			ipw80d9.a(49, typeof(Webform), rtk);
			// Set only after ipw80d9.a returns, so if that call throws, the next method call tries
			// again.
			rtk_pass = true;
		}
		try {

			this.obj.f(cookieName, cookieValue);

		} catch(ipw80dh ex) {
			throw new MibeNoformException(ex);
		}
	}

	/// <summary>
	/// Adds a form variable through obj; the result can be read back through FormVars.
	/// </summary>
	public void AddFormVar(string varName, string varValue) {
		if (!rtk_pass) {
			ipw80d9.a(49, typeof(Webform), rtk);
			rtk_pass = true;
		}
		try {

			this.obj.a(varName, varValue);

		} catch(ipw80dh ex) {
			throw new MibeNoformException(ex);
		}
	}

	/// <summary>
	/// Passes a configuration string to obj and returns obj's reply unchanged.
	/// </summary>
	public string Config(string configurationString) {
		if (!rtk_pass) {
			ipw80d9.a(49, typeof(Webform), rtk);
			rtk_pass = true;
		}
		try {

			return this.obj.a2(configurationString);

		} catch(ipw80dh ex) {
			throw new MibeNoformException(ex);
		}
	}

	/// <summary>
	/// Lets obj process its pending work.
	/// </summary>
	public void DoEvents() {
		if (!rtk_pass) {
			ipw80d9.a(49, typeof(Webform), rtk);
			rtk_pass = true;
		}
		try {

			this.obj.c9();

		} catch(ipw80dh ex) {
			throw new MibeNoformException(ex);
		}
	}

	/// <summary>
	/// Passes an interrupt request on to obj.
	/// </summary>
	public void Interrupt() {
		if (!rtk_pass) {
			ipw80d9.a(49, typeof(Webform), rtk);
			rtk_pass = true;
		}
		try {

			this.obj.a0();

		} catch(ipw80dh ex) {
			throw new MibeNoformException(ex);
		}
	}

	/// <summary>
	/// Resets obj's state through its f() member.
	/// </summary>
	public void Reset() {
		if (!rtk_pass) {
			ipw80d9.a(49, typeof(Webform), rtk);
			rtk_pass = true;
		}
		try {

			this.obj.f();

		} catch(ipw80dh ex) {
			throw new MibeNoformException(ex);
		}
	}

	/// <summary>
	/// Posts the form information to the current URL.
	/// </summary>
	public void Submit() {
		// Posts to the URL property, so URL and form variables have to be set before this call.
		if (!rtk_pass) {
			ipw80d9.a(49, typeof(Webform), rtk);
			rtk_pass = true;
		}
		try {

			this.obj.e();

		} catch(ipw80dh ex) {
			throw new MibeNoformException(ex);
		}
	}

	/// <summary>
	/// Posts the form information to the specified URL.
	/// </summary>
	public void SubmitTo(string URL) {
		// Posts to the URL given as the argument by passing it to obj.a.
		if (!rtk_pass) {
			ipw80d9.a(49, typeof(Webform), rtk);
			rtk_pass = true;
		}
		try {

			this.obj.a(URL);

		} catch(ipw80dh ex) {
			throw new MibeNoformException(ex);
		}
	}

	#endregion


}

}
