/*
 * Exposes a remote-shell client as an ASP.NET control that forwards most properties and every
 * method to an internal RshellCore instance, rethrowing the core's ComponentException as
 * BribeNexRshellException. The core reports activity back through the explicit IRshellEvents
 * methods, which fill event-args objects and raise the public events. An exception thrown by a
 * subscriber is wrapped, handed to the core through GetLastError and re-raised through OnError.
 * The constructor creates the core and validates a license, and each public method resolves the
 * runtime key once per instance before its first forwarded call.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.UI;
using System.Drawing.Design;

using nsoftware.BribeNex;


namespace nsoftware.BribeNex{
	/// <summary>
	/// Handlers can only read these values; Rshell fills the internal backing fields just before
	/// raising OnConnectionStatus.
	/// </summary>
	public class RshellConnectionStatusEventArgs : EventArgs {
		public string ConnectionEvent {
			get { return _ConnectionEvent; }
		}
		internal string _ConnectionEvent;
		public int StatusCode {
			get { return _StatusCode; }
		}
		internal int _StatusCode;
		public string Description {
			get { return _Description; }
		}
		internal string _Description;
	}
	/// <summary>
	/// Carries the status code and description the core passes to its disconnect callback.
	/// </summary>
	public class RshellDisconnectedEventArgs : EventArgs {
		public int StatusCode {
			get { return _StatusCode; }
		}
		internal int _StatusCode;
		public string Description {
			get { return _Description; }
		}
		internal string _Description;
	}
	/// <summary>
	/// Used both for errors the core reports and for failures thrown by subscribers of the other
	/// events, which arrive with ErrorCode -1.
	/// </summary>
	public class RshellErrorEventArgs : EventArgs {
		public int ErrorCode {
			get { return _ErrorCode; }
		}
		internal int _ErrorCode;
		public string Description {
			get { return _Description; }
		}
		internal string _Description;
	}
	/// <summary>
	/// TextB is the same array reference the core passed to the callback, not a copy, and EOL is
	/// the flag passed with it.
	/// </summary>
	public class RshellStderrEventArgs : EventArgs {
		public byte[] TextB {
			get { return _TextB; }
		}
		internal byte[] _TextB;
		public string Text
		{
			get {
				// Decodes the bytes again on every read, so a handler that needs the text several
				// times can keep the result.
				return nsoftware.core.j2cs.TextCodec.Decode(TextB);
			}
		}
		public bool EOL {
			get { return _EOL; }
		}
		internal bool _EOL;
	}
	/// <summary>
	/// Same layout as the stderr args: raw bytes in TextB and a decoded view in Text.
	/// </summary>
	public class RshellStdoutEventArgs : EventArgs {
		public byte[] TextB {
			get { return _TextB; }
		}
		internal byte[] _TextB;
		public string Text
		{
			get {
				return nsoftware.core.j2cs.TextCodec.Decode(TextB);
			}
		}
		public bool EOL {
			get { return _EOL; }
		}
		internal bool _EOL;
	}

		[DefaultEvent("OnStdout")]
		[LicenseProvider(typeof(RshellExtraValues))]
		public class Rshell : System.Web.UI.Control, nsoftware.core.IRshellEvents
	{
		/// <summary>
		/// Holds all connection state; nearly every property getter and setter reads or writes it
		/// directly.
		/// </summary>
		internal nsoftware.core.RshellCore obj;

		/// <summary>
		/// Stays false until the first public method call runs the runtime-key lookup, then set to
		/// true so that lookup happens only once per instance.
		/// </summary>
		bool rtk_pass = false;
		/// <summary>
		/// The same static object must be given to LockContext and UnlockContext, because
		/// LicenseManager only unlocks with the object that locked it.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		/// <summary>
		/// Cached runtime key; null or empty makes the RuntimeLicense getter try to compute it
		/// again.
		/// </summary>
		private string rtk;
		/// <summary>
		/// Filled by Render with the control's ToString text, its ID and a fixed message for
		/// placeholders {0}, {1} and {2}.
		/// </summary>
		private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";
		private static object GetHttpContextBase() {
			return HttpContext.Current;
		}
		/// <summary>
		/// Any exception from reading the current context becomes null, so callers treat a failure
		/// the same as having no request.
		/// </summary>
		private static object GetHttpContext() {
			try {
				return GetHttpContextBase();
			} catch {
				return null;
			}
		}
		/// <summary>
		/// Set only by the non-web validation path; in the web path it stays null, which is why
		/// MyDispose checks it.
		/// </summary>
		private System.ComponentModel.License lob;

		public Rshell() : this(null) {}
		public Rshell(System.ComponentModel.IContainer container) {
			if ( container != null ) container.Add(this);
			try {
				// This is passed for both arguments; because the class implements IRshellEvents,
				// the core can call back into the explicit interface methods below.
				obj = new nsoftware.core.RshellCore(this, this);
				// These initial values match the DefaultValue attributes on the corresponding
				// properties, so the designer sees them as unchanged.
				obj.LocalUser = "";
				obj.RemoteHost = "";
				obj.RemoteUser = "";
				obj.Timeout = 60;
				
			}
			catch (nsoftware.core.ComponentException) {
			}
			// Within an HTTP request at runtime, validation runs under a temporary
			// RuntimeLicenseContext instead of the current one.
			if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime) {
				lock (typeof(System.ComponentModel.LicenseManager)) {
                    System.ComponentModel.LicenseContext c = System.ComponentModel.LicenseManager.CurrentContext;
                    try {
				        // The previous context was saved in c and is restored in the finally
				        // block, even when Validate throws.
				        System.ComponentModel.LicenseManager.CurrentContext = new nsoftware.core.RuntimeLicenseContext();
				        System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
				        // The returned license is not stored here and any exception is caught, so
				        // construction continues either way.
				        System.ComponentModel.LicenseManager.Validate(typeof(Rshell), this);
					} catch (Exception ) {
					} finally {
						System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.CurrentContext = c;
					}
				}
			}
			else
			lob = System.ComponentModel.LicenseManager.Validate(typeof(Rshell), this);		
		}
		/// <summary>
		/// The license is disposed and cleared before the core, and the null check allows for the
		/// web path where no license was kept.
		/// </summary>
		private void MyDispose() {
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Rshell")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[DefaultValue("")]
		public string RuntimeLicense {
			// Returns the cached key when non-empty; otherwise asks RuntimeKeyProvider, ignores
			// any exception and returns "" rather than null.
			get {
				if (rtk != null && rtk.Length > 0)
					return rtk;
                try {
                    int rtstat = 0;
                    rtk = nsoftware.core.RuntimeKeyProvider.GetRuntimeKey(21, typeof(Rshell), ref rtstat);
                } catch (Exception ) { }
                return rtk != null ? rtk : "";
            }
			// A non-empty value replaces the key; "-" is first stored and then cleared to null, so
			// the next get computes the key again; null or "" leaves it unchanged.
			set {
				if (value != null && value.Length > 0)
				{ rtk = value;}
				if (value == "-")
				{ rtk = null;}
			}
		}
		/// <summary>
		/// base.Dispose runs in finally so the control is still torn down if releasing the core
		/// throws.
		/// </summary>
		public override void Dispose() {
		try {
			MyDispose();
		} finally {
			base.Dispose();
		}
		}
		/// <summary>
		/// Writes the info table only when there is no current HTTP request; during a request the
		/// control emits no markup.
		/// </summary>
		protected override void Render(HtmlTextWriter output) {
			if (System.Web.HttpContext.Current == null)
				output.Write(String.Format(aspxRenderTemplate, this, this.ID, "IP*Works! V8 from Vendor Co - <a href='http://www.vendor.example/'>www.vendor.example</a>."));
		}
		[Description("Information about the component. Click to visit the product web page.")]
		[Editor(typeof(AboutRshellTypeEditor), typeof(UITypeEditor))]
		[DefaultValue("IP*Works! V8" + " - " + "www.vendor.example")]
		[ParenthesizePropertyName(true)]
		public string About
		{
			// Always returns the same constant, and the setter discards whatever is assigned.
			get { return "IP*Works! V8" + " - " + "www.vendor.example"; }
			set { }
		}
		[Description("Fired immediately after a connection completes (or fails).")]
		public event OnConnectedHandler OnConnected;
		[Description("Fired to indicate changes in connection state.")]
		public event OnConnectionStatusHandler OnConnectionStatus;
		[Description("Fired when a connection is closed.")]
		public event OnDisconnectedHandler OnDisconnected;
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		[Description("Fired when data (complete lines) come in through stderr.")]
		public event OnStderrHandler OnStderr;
		[Description("Fired when data (complete lines) come in through stdout.")]
		public event OnStdoutHandler OnStdout;
		/// <summary>
		/// The event-args object is built only when someone subscribes, and a subscriber's
		/// exception is caught so it never propagates back into the core.
		/// </summary>
		void nsoftware.core.IRshellEvents.RshellConnected(int statusCode, string description) {
			if (OnConnected != null) {
				RshellConnectedEventArgs e = new RshellConnectedEventArgs();
				e._StatusCode = statusCode;
				e._Description = description;
				try {
					OnConnected(this, e);
				}
				catch (Exception ex) {
					// A handler throwing an exception with message "x" is wrapped with code -1 and
					// text "External application error: x", and OnError gets code -1 with the
					// wrapper's Message.
					nsoftware.core.ComponentException iex = new nsoftware.core.ComponentException(ex, -1, "External application error: " + ex.Message);
					obj.GetLastError(iex);
					if (OnError != null) {
						RshellErrorEventArgs errorArgs = new RshellErrorEventArgs();
						errorArgs._ErrorCode = -1;
						errorArgs._Description = iex.Message;
						OnError(this, errorArgs);
					}
				}
			}
		}
		void nsoftware.core.IRshellEvents.RshellConnectionStatus(string connectionEvent, int statusCode, string description) {
			if (OnConnectionStatus != null) {
				RshellConnectionStatusEventArgs e = new RshellConnectionStatusEventArgs();
				e._ConnectionEvent = connectionEvent;
				e._StatusCode = statusCode;
				e._Description = description;
				try {
					OnConnectionStatus(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ComponentException iex = new nsoftware.core.ComponentException(ex, -1, "External application error: " + ex.Message);
					obj.GetLastError(iex);
					if (OnError != null) {
						RshellErrorEventArgs errorArgs = new RshellErrorEventArgs();
						errorArgs._ErrorCode = -1;
						errorArgs._Description = iex.Message;
						OnError(this, errorArgs);
					}
				}
			}
		}
		void nsoftware.core.IRshellEvents.RshellDisconnected(int statusCode, string description) {
			if (OnDisconnected != null) {
				RshellDisconnectedEventArgs e = new RshellDisconnectedEventArgs();
				e._StatusCode = statusCode;
				e._Description = description;
				try {
					OnDisconnected(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ComponentException iex = new nsoftware.core.ComponentException(ex, -1, "External application error: " + ex.Message);
					obj.GetLastError(iex);
					if (OnError != null) {
						RshellErrorEventArgs errorArgs = new RshellErrorEventArgs();
						errorArgs._ErrorCode = -1;
						errorArgs._Description = iex.Message;
						OnError(this, errorArgs);
					}
				}
			}
		}
		/// <summary>
		/// A failure here is only passed to the core and does not raise OnError again, because the
		/// failing handler is the OnError subscriber itself.
		/// </summary>
		void nsoftware.core.IRshellEvents.RshellError(int errorCode, string description) {
			if (OnError != null) {
				RshellErrorEventArgs e = new RshellErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try {
					OnError(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ComponentException iex = new nsoftware.core.ComponentException(ex, -1, "External application error: " + ex.Message);
					obj.GetLastError(iex);
				}
			}
		}
		/// <summary>
		/// The byte array goes to subscribers without copying, so changes a handler makes to TextB
		/// are visible to the core's array.
		/// </summary>
		void nsoftware.core.IRshellEvents.RshellStderr(byte[] text, bool EOL) {
			if (OnStderr != null) {
				RshellStderrEventArgs e = new RshellStderrEventArgs();
				e._TextB = text;
				e._EOL = EOL;
				try {
					OnStderr(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ComponentException iex = new nsoftware.core.ComponentException(ex, -1, "External application error: " + ex.Message);
					obj.GetLastError(iex);
					if (OnError != null) {
						RshellErrorEventArgs errorArgs = new RshellErrorEventArgs();
						errorArgs._ErrorCode = -1;
						errorArgs._Description = iex.Message;
						OnError(this, errorArgs);
					}
				}
			}
		}
		/// <summary>
		/// Mirrors the stderr bridge, including the wrap-and-report path for handler exceptions.
		/// </summary>
		void nsoftware.core.IRshellEvents.RshellStdout(byte[] text, bool EOL) {
			if (OnStdout != null) {
				RshellStdoutEventArgs e = new RshellStdoutEventArgs();
				e._TextB = text;
				e._EOL = EOL;
				try {
					OnStdout(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ComponentException iex = new nsoftware.core.ComponentException(ex, -1, "External application error: " + ex.Message);
					obj.GetLastError(iex);
					if (OnError != null) {
						RshellErrorEventArgs errorArgs = new RshellErrorEventArgs();
						errorArgs._ErrorCode = -1;
						errorArgs._Description = iex.Message;
						OnError(this, errorArgs);
					}
				}
			}
		}
		// Properties
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot
		{ 
			// Getter and setter pass straight through to the core without exception conversion.
			get { return obj.SyncRoot; }
			set { obj.SyncRoot = value; }
		}
		[Category("Rshell")]
		[Description("A set of properties related to firewall access.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Firewall Firewall
		{ 
			// Each read builds a new Firewall wrapper around the core's object, so two reads
			// return different instances; null stays null.
			get { nsoftware.core.FirewallCore firewall = obj.Firewall; return firewall != null ? new Firewall(firewall) : null; }
			// Core ComponentExceptions are rethrown as BribeNexRshellException here and throughout,
			// so callers catch a single exception type.
			set { try { obj.Firewall = value != null ? value.Unwrap() : null; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}
		/// <summary>
		/// Follows the designer's ShouldSerialize convention: Firewall is written out only when the
		/// getter yields a wrapper.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeFirewall() { return !(Firewall == null); }

		[Category("Rshell")]
		[Description("The number of bytes actually sent after an assignment to Stdin.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue(0)]
		public int BytesSent
		{ 
			get { return obj.BytesSent; }
		}

		[Category("Rshell")]
		[Description("The command to be sent to the remote host.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public string Command
		{ 
			get { return obj.Command; }
			// The core validates the value; a rejected assignment surfaces as
			// BribeNexRshellException.
			set { try { obj.Command = value; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}

		[Category("Rshell")]
		[Description("Shows whether the component is connected.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		public bool Connected
		{ 
			get { return obj.Connected; }
			// Assigning true or false lets the core open or close the connection, with its errors
			// converted like the other setters.
			set { try { obj.Connected = value; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}

		[Category("Rshell")]
		[Description("If True, the connection has closed, and there is no buffered data available.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue(true)]
		public bool EOF
		{ 
			get { return obj.EOF; }
		}

		[Category("Rshell")]
		[Description("Used to break the stdout data stream into chunks separated by its value.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte[] EOLB
		{ 
			get { return obj.EOL; }
			// The array is cloned so later changes by the caller do not alter the delimiter held
			// by the core; the getter returns the core's array directly.
			set { try { obj.EOL = value != null ? (byte[])value.Clone() : null; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("ASCII code 10 (newline)")]
		[Browsable(false)]
		[Category("Rshell")]
		[Description("Used to break the stdout data stream into chunks separated by its value.")]
		public string EOL { 
			// Converts between text and bytes with TextCodec in both directions, so EOL and EOLB
			// are two views of the one core value.
			get { return nsoftware.core.j2cs.TextCodec.Decode(obj.EOL); }
			set { try { obj.EOL = nsoftware.core.j2cs.TextCodec.Encode(value);} catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}
		/// <summary>
		/// Sends only the bytes from offset for length to the core, taken out by ByteUtil.Slice.
		/// </summary>
		public void SetEOL(byte[] value, int offset, int length) { 
			try { obj.EOL = nsoftware.core.ByteUtil.Slice(value, offset, length);} catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }

		[Category("Rshell")]
		[Description("Used to break the stderr data stream into chunks separated by its value.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte[] ErrEOLB
		{ 
			get { return obj.ErrEOL; }
			// Cloned for the same reason as EOLB, keeping the stderr delimiter apart from the
			// caller's array.
			set { try { obj.ErrEOL = value != null ? (byte[])value.Clone() : null; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("ASCII code 10 (newline)")]
		[Browsable(false)]
		[Category("Rshell")]
		[Description("Used to break the stderr data stream into chunks separated by its value.")]
		public string ErrEOL { 
			get { return nsoftware.core.j2cs.TextCodec.Decode(obj.ErrEOL); }
			set { try { obj.ErrEOL = nsoftware.core.j2cs.TextCodec.Encode(value);} catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}
		public void SetErrEOL(byte[] value, int offset, int length) { 
			try { obj.ErrEOL = nsoftware.core.ByteUtil.Slice(value, offset, length);} catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }

		[Category("Rshell")]
		[Description("The error message returned when any of the steps prior to command execution fail.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue("")]
		public string ErrorMessage
		{ 
			get { return obj.ErrorMessage; }
		}

		[Category("Rshell")]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public string LocalHost
		{ 
			get { return obj.LocalHost; }
			set { try { obj.LocalHost = value; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}

		[Category("Rshell")]
		[Description("The TCP port in the local host where the component binds.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(0)]
		public int LocalPort
		{ 
			get { return obj.LocalPort; }
			set { try { obj.LocalPort = value; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}

		[Category("Rshell")]
		[Description("The id of the user on the local machine.")]
		[Browsable(true)]
		[DefaultValue("")]
		public string LocalUser
		{ 
			get { return obj.LocalUser; }
			set { try { obj.LocalUser = value; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}

		[Category("Rshell")]
		[Description("The address of the remote host.  Domain names are resolved to IP addresses.")]
		[Browsable(true)]
		[DefaultValue("")]
		public string RemoteHost
		{ 
			get { return obj.RemoteHost; }
			set { try { obj.RemoteHost = value; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}

		[Category("Rshell")]
		[Description("The remote shell service port (default is 514).")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(514)]
		public int RemotePort
		{ 
			get { return obj.RemotePort; }
			set { try { obj.RemotePort = value; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}

		[Category("Rshell")]
		[Description("The id of the user on the remote host.")]
		[Browsable(true)]
		[DefaultValue("")]
		public string RemoteUser
		{ 
			get { return obj.RemoteUser; }
			set { try { obj.RemoteUser = value; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}

		[Category("Rshell")]
		[Description("Returns the standard error output (stderr) from the remote application.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		public byte[] StderrB
		{ 
			get { return obj.Stderr; }
		}

		[Category("Rshell")]
		[Description("Returns the standard error output (stderr) from the remote application.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public string Stderr {
			get { return nsoftware.core.j2cs.TextCodec.Decode(obj.Stderr); }
		}

		[Category("Rshell")]
		[Description("A string of data to be sent to the remote host while connected.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte[] StdinB
		{ 
			// Stdin is write-only in effect: reads return a new empty array, and data reaches the
			// core only through the setter.
			get { return new byte[0]; }
			set { try { obj.Stdin = value != null ? (byte[])value.Clone() : null; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		[Browsable(false)]
		[Category("Rshell")]
		[Description("A string of data to be sent to the remote host while connected.")]
		public string Stdin {
			get { return ""; }
			// The string is encoded with TextCodec before the core receives it; the getter always
			// reports "".
			set { try { obj.Stdin = nsoftware.core.j2cs.TextCodec.Encode(value);} catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}
		/// <summary>
		/// Passes only the chosen slice of the array to the core, as SetEOL does.
		/// </summary>
		public void SetStdin(byte[] value, int offset, int length) { 
			try { obj.Stdin = nsoftware.core.ByteUtil.Slice(value, offset, length);} catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }

		[Category("Rshell")]
		[Description("Provides the standard output (stdout) from the remote application.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		public byte[] StdoutB
		{ 
			get { return obj.Stdout; }
		}

		[Category("Rshell")]
		[Description("Provides the standard output (stdout) from the remote application.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public string Stdout {
			get { return nsoftware.core.j2cs.TextCodec.Decode(obj.Stdout); }
		}

		[Category("Rshell")]
		[Description("A timeout for the component.")]
		[Browsable(true)]
		[DefaultValue(60)]
		public int Timeout
		{ 
			get { return obj.Timeout; }
			set { try { obj.Timeout = value; } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); } }
		}
		// Methods
		public string Config(string configurationString)
    {
      // The first public method called on an instance runs the key lookup with the cached rtk;
      // later calls skip it.
      if (!rtk_pass) {
        nsoftware.core.RuntimeKeyProvider.GetRuntimeKey(21, typeof(Rshell), rtk);
        rtk_pass = true;
      }
			try { return obj.Config(configurationString); } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); }
		}

public void Disconnect()
{
	if (!rtk_pass) {
		nsoftware.core.RuntimeKeyProvider.GetRuntimeKey(21, typeof(Rshell), rtk);
		rtk_pass = true;
	}
	try { obj.Disconnect( ); } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); }
}

public void DoEvents()
{
	if (!rtk_pass) {
		nsoftware.core.RuntimeKeyProvider.GetRuntimeKey(21, typeof(Rshell), rtk);
		rtk_pass = true;
	}
	try { obj.DoEvents( ); } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); }
}

/// <summary>
/// The command string is handed to the core unchanged; failures come back as
/// BribeNexRshellException.
/// </summary>
public void Execute(string command)
{
	if (!rtk_pass) {
		nsoftware.core.RuntimeKeyProvider.GetRuntimeKey(21, typeof(Rshell), rtk);
		rtk_pass = true;
	}
	try { obj.Execute(command); } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); }
}

public void Interrupt()
{
	if (!rtk_pass) {
		nsoftware.core.RuntimeKeyProvider.GetRuntimeKey(21, typeof(Rshell), rtk);
		rtk_pass = true;
	}
	try { obj.Interrupt( ); } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); }
}

/// <summary>
/// Unlike the StdinB setter, the array is handed to the core without cloning.
/// </summary>
public void Send(byte[] text)
{
	if (!rtk_pass) {
		nsoftware.core.RuntimeKeyProvider.GetRuntimeKey(21, typeof(Rshell), rtk);
		rtk_pass = true;
	}
	try { obj.Send(text); } catch (nsoftware.core.ComponentException ex) { throw new BribeNexRshellException(ex); }
}


		// Events
		public delegate void OnConnectedHandler(object sender, RshellConnectedEventArgs e);
		/// <summary>
		/// Each handler type matches one public event and receives this control as sender.
		/// </summary>
		public delegate void OnConnectionStatusHandler(object sender, RshellConnectionStatusEventArgs e);
		public delegate void OnDisconnectedHandler(object sender, RshellDisconnectedEventArgs e);
		public delegate void OnErrorHandler(object sender, RshellErrorEventArgs e);
		public delegate void OnStderrHandler(object sender, RshellStderrEventArgs e);
		public delegate void OnStdoutHandler(object sender, RshellStdoutEventArgs e);



	}
}
