/*
 * Wraps a DaemonCore as a web Control. The constructor sets connection defaults and validates a
 * license through IpdaemonExtraValues, and most properties pass straight through to the core. Each
 * public method first calls Licensing.lf once per instance, then calls the core and rewraps a
 * BribeNexAsyncException as BribeNexIpdaemonException. The core calls back through IAsyncSupport,
 * and each Base handler copies its arguments into an event args object and raises the matching
 * event when it has subscribers. Exceptions thrown by subscribers are reported to the core with
 * FireError and, except in BaseOnError, also raised as OnError with code -1.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.UI;
using nsoftware.core;
namespace nsoftware.BribeNex {
	/// <summary>
	///   The Ipdaemon component is used for the creation of TCP/IP daemons as well as other network applications based on the TCP/IP protocol.
	/// </summary>
	[DefaultEvent("OnReadyToSend")]
	[System.ComponentModel.LicenseProvider(typeof(IpdaemonExtraValues))]
	public class Ipdaemon : Control, nsoftware.core.IAsyncSupport {
		/// <summary>
		/// Created in the constructor with this instance passed for both arguments; properties,
		/// methods and SyncRoot all forward to it.
		/// </summary>
		internal nsoftware.core.DaemonCore obj;
		/// <summary>
		/// Cached runtime key; while it is null or empty, the RuntimeLicense getter calls
		/// Licensing.lf again to fill it.
		/// </summary>
		private string rtk;
		/// <summary>
		/// License from LicenseManager.Validate on the non-ASP.NET path; MyDispose disposes it and
		/// clears it.
		/// </summary>
		private System.ComponentModel.License lob;
		private static object GetHttpContextBase() { return HttpContext.Current; }
		/// <summary>
		/// Because the read sits in its own method, anything it throws, including a failure while
		/// that method is compiled, lands in this catch and yields null, which sends the
		/// constructor down the plain Validate path.
		/// </summary>
		private static object GetHttpContext() { try { return GetHttpContextBase(); } catch { return null; } }

		/// <summary>
		///   Creates an instance of Ipdaemon.
		/// </summary>
		public Ipdaemon() : this(null) { }

		/// <summary>
		/// Set once the first public method's Licensing.lf call returns; if that call throws, it
		/// stays false and the next call tries again.
		/// </summary>
		private bool rtk_pass = false;
		/// <summary>
		///   Creates an instance of Ipdaemon with a container.
		/// </summary>
		/// <param name="container">An IContainer that represents the container for the component. </param>
		public Ipdaemon(System.ComponentModel.IContainer container) {
			// Adding to a container lets that container dispose this component with its other
			// members.
			if (container != null)
				container.Add(this);

			// Starting values match the DefaultValue attributes below, for example 2048 for
			// DefaultMaxLineLength and an empty array for DefaultEOL's ""; a
			// BribeNexAsyncException is swallowed, and any setter after the failing one is
			// skipped.
			try {
				obj = new nsoftware.core.DaemonCore(this, this);
				obj.set_DefaultEOLB(new byte[0]);
				obj.set_DefaultMaxLineLength(2048);
				obj.set_DefaultSingleLineMode(false);
				obj.set_DefaultTimeout(0);
				obj.set_KeepAlive(false);
				obj.set_Linger(true);
				obj.set_LocalPort(0);
			} catch (nsoftware.core.BribeNexAsyncException ) {
			}
			// Inside an ASP.NET request at runtime, validation runs under a temporary
			// UnlicensedLicenseContext, and its result is not stored, so lob stays null; anywhere
			// else, Validate's License is kept in lob and a failure propagates out of the
			// constructor.
			if ( null != GetHttpContext() &&
				LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime ) {
				// Locking typeof(LicenseManager) serializes this swap of the process-wide
				// CurrentContext with other code that locks the same object.
				lock(typeof(LicenseManager)) {
					LicenseContext current = LicenseManager.CurrentContext;
					try
					{
						LicenseManager.CurrentContext = new UnlicensedLicenseContext();
						// LockContext stops CurrentContext from being changed until UnlockContext
						// is called with the same object; finally unlocks before restoring the
						// saved context, so the context swap never outlives this block.
						LicenseManager.LockContext(licenseManagerLock);
						LicenseManager.Validate(typeof(Ipdaemon), this);
					} catch (System.Exception) {
					}  
					finally 
					{
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = current;
					}

				}
			} else {
				lob = LicenseManager.Validate(typeof(Ipdaemon), this);
			}
		}
		/// <summary>
		/// Releases the license before the core; clearing lob makes a repeat call skip the license
		/// part.
		/// </summary>
		private void MyDispose() {
			if (lob != null)
			{
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
		}
		/// <summary>
		///   Runtime license key (derived automatically from the development license).
		/// </summary>
		[DefaultValue("")]
		[Category("IPDaemon")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string RuntimeLicense {
			// Returns the cached key if it is non-empty; otherwise stores the result of
			// Licensing.lf(12, ...) in rtk, and returns "" rather than null when that result is
			// null or the call throws.
			get {
				if ((rtk != null) && (rtk.Length > 0)) return rtk;
				try {
					int dummy = 0;
					rtk = nsoftware.core.Licensing.lf(12, typeof(Ipdaemon), ref dummy);
				} catch (System.Exception) {
				}
				return (rtk == null) ? "" : rtk;
			}
			// Null and empty values are ignored, so a blank serialized value keeps the current
			// key; "-" is first stored, then cleared to null, so the next get calls Licensing.lf
			// again.
			set {
				if ((value != null) && (value.Length > 0))
					rtk = value;
				if (value == "-")
					rtk = null;
			}
		}

		/// <summary>
		///   Hook into dispose to ensure proper object shutdown.
		/// </summary>
		public override void Dispose() {
			// base.Dispose runs even when MyDispose throws.
			try {
				MyDispose();
			} finally {
				base.Dispose();
			}
		}

		/// <summary>
		/// Shared key for LicenseManager.LockContext and UnlockContext; both calls must pass this
		/// same object.
		/// </summary>
		private static readonly object licenseManagerLock = new object();

		/// <summary>
		///   Template for publishing
		/// </summary>
		private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";
		/// <summary>
		///   Renders the control as an HTML string.
		/// </summary>
		/// <param name="output">The HtmlTextWriter to render to.</param>
		protected override void Render(HtmlTextWriter output) {
			// Writes the boxed notice only when there is no current request; during a live request
			// the control renders nothing. {0} takes this object's ToString, {1} the control ID
			// and {2} a fixed notice string.
			if (HttpContext.Current == null)
			{
				output.Write(
					string.Format(
						aspxRenderTemplate,
						this,
						ID,
						"IP*Works! V8 from Vendor - <a href='http://www.vendor.example/'>www.vendor.example</a>."
						)
					);
			}
		}

		/// <summary>
		///   Information about the component. Click to visit the product web page.
		/// </summary>
		[DefaultValue("IP*Works! V8 - www.vendor.example")]
		[ParenthesizePropertyName(true)]
		[Description("Information about the component. Click to visit the product web page.")]
		[Editor(typeof(AboutIpdaemonTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string About {
			// Fixed text; the empty setter lets a designer assign the property with no effect.
			get { return "IP*Works! V8 - www.vendor.example"; }
			set {}
		}

		/// <summary>
		/// Each event below is raised only by its matching IAsyncSupport handler further down.
		/// </summary>
		[Description("Fired immediately after a connection completes (or fails).")]
		public event OnConnectedHandler OnConnected;
		public delegate void OnConnectedHandler(object sender, IpdaemonConnectedEventArgs e);

		[Description("Fired when a request for connection comes from a remote host.")]
		public event OnConnectionRequestHandler OnConnectionRequest;
		public delegate void OnConnectionRequestHandler(object sender, IpdaemonConnectionRequestEventArgs e);

		[Description("Fired when data (complete lines) comes in.")]
		public event OnDataInHandler OnDataIn;
		public delegate void OnDataInHandler(object sender, IpdaemonDataInEventArgs e);

		[Description("Fired when a connection is closed.")]
		public event OnDisconnectedHandler OnDisconnected;
		public delegate void OnDisconnectedHandler(object sender, IpdaemonDisconnectedEventArgs e);

		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		public delegate void OnErrorHandler(object sender, IpdaemonErrorEventArgs e);

		[Description("Fired when the component is ready to send data.")]
		public event OnReadyToSendHandler OnReadyToSend;
		public delegate void OnReadyToSendHandler(object sender, IpdaemonReadyToSendEventArgs e);

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		public object SyncRoot {
			// The lock object is kept on the core as target, so reads and writes go straight
			// through to obj.
			get { return obj.target; }
			set { obj.target = value; }
		}
		/// <summary>
		/// With no subscribers, no event args are built and nothing else happens.
		/// </summary>
		void nsoftware.core.IAsyncSupport.BaseOnConnected(string connectionId, int statusCode, string description) {
			if (OnConnected != null) {
				IpdaemonConnectedEventArgs e = new IpdaemonConnectedEventArgs();
				e._ConnectionId = connectionId;
				e._StatusCode = statusCode;
				e._Description = description;

				// A subscriber exception is wrapped with code -1 and the text "External
				// application error: " plus its message, passed to the core with FireError, then
				// raised as OnError; it is not rethrown to the core.
				try { OnConnected(this, e); } catch (System.Exception ex) {
					nsoftware.core.BribeNexAsyncException ee = new nsoftware.core.BribeNexAsyncException(ex, -1, "External application error: " + ex.Message);
					obj.FireError(ee);
					if (OnError != null) {
						IpdaemonErrorEventArgs ee2 = new IpdaemonErrorEventArgs();
						ee2._ErrorCode = -1;
						ee2._Description = ee.Message;
						OnError(this, ee2);
					}
				}
			}
		}
		/// <summary>
		/// accept works as a one-element out parameter: accept[0] seeds e.Accept and receives the
		/// handler's final choice; with no subscribers it keeps the value the core set.
		/// </summary>
		void nsoftware.core.IAsyncSupport.BaseOnConnectionRequest(string address, int port, bool[] accept) {
			if (OnConnectionRequest != null) {
				IpdaemonConnectionRequestEventArgs e = new IpdaemonConnectionRequestEventArgs();
				e._Address = address;
				e._Port = port;
				e._Accept = accept[0];

				try { OnConnectionRequest(this, e); } catch (System.Exception ex) {
					nsoftware.core.BribeNexAsyncException ee = new nsoftware.core.BribeNexAsyncException(ex, -1, "External application error: " + ex.Message);
					obj.FireError(ee);
					if (OnError != null) {
						IpdaemonErrorEventArgs ee2 = new IpdaemonErrorEventArgs();
						ee2._ErrorCode = -1;
						ee2._Description = ee.Message;
						OnError(this, ee2);
					}
				}
				// Written back even after a handler exception, so a change made before the throw
				// still takes effect.
				accept[0] = e._Accept;
			}
		}
		/// <summary>
		/// The same byte array from the core reaches subscribers through TextB, with no copy made
		/// here.
		/// </summary>
		void nsoftware.core.IAsyncSupport.BaseOnDataIn(string connectionId, byte[] text, bool EOL) {
			if (OnDataIn != null) {
				IpdaemonDataInEventArgs e = new IpdaemonDataInEventArgs();
				e._ConnectionId = connectionId;
				e._TextB = text;
				e._EOL = EOL;

				try { OnDataIn(this, e); } catch (System.Exception ex) {
					nsoftware.core.BribeNexAsyncException ee = new nsoftware.core.BribeNexAsyncException(ex, -1, "External application error: " + ex.Message);
					obj.FireError(ee);
					if (OnError != null) {
						IpdaemonErrorEventArgs ee2 = new IpdaemonErrorEventArgs();
						ee2._ErrorCode = -1;
						ee2._Description = ee.Message;
						OnError(this, ee2);
					}
				}
			}
		}
		void nsoftware.core.IAsyncSupport.BaseOnDisconnected(string connectionId, int statusCode, string description) {
			if (OnDisconnected != null) {
				IpdaemonDisconnectedEventArgs e = new IpdaemonDisconnectedEventArgs();
				e._ConnectionId = connectionId;
				e._StatusCode = statusCode;
				e._Description = description;

				try { OnDisconnected(this, e); } catch (System.Exception ex) {
					nsoftware.core.BribeNexAsyncException ee = new nsoftware.core.BribeNexAsyncException(ex, -1, "External application error: " + ex.Message);
					obj.FireError(ee);
					if (OnError != null) {
						IpdaemonErrorEventArgs ee2 = new IpdaemonErrorEventArgs();
						ee2._ErrorCode = -1;
						ee2._Description = ee.Message;
						OnError(this, ee2);
					}
				}
			}
		}
		/// <summary>
		/// Unlike the other handlers, a subscriber exception here goes only to FireError, so
		/// OnError is not raised from inside itself.
		/// </summary>
		void nsoftware.core.IAsyncSupport.BaseOnError(int errorCode, string description) {
			if (OnError != null) {
				IpdaemonErrorEventArgs e = new IpdaemonErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;

				try { OnError(this, e); } catch (System.Exception ex) {
					nsoftware.core.BribeNexAsyncException ee = new nsoftware.core.BribeNexAsyncException(ex, -1, "External application error: " + ex.Message);
					obj.FireError(ee);
				}
			}
		}			
		void nsoftware.core.IAsyncSupport.BaseOnReadyToSend(string connectionId) {
			if (OnReadyToSend != null) {
				IpdaemonReadyToSendEventArgs e = new IpdaemonReadyToSendEventArgs();
				e._ConnectionId = connectionId;

				try { OnReadyToSend(this, e); } catch (System.Exception ex) {
					nsoftware.core.BribeNexAsyncException ee = new nsoftware.core.BribeNexAsyncException(ex, -1, "External application error: " + ex.Message);
					obj.FireError(ee);
					if (OnError != null) {
						IpdaemonErrorEventArgs ee2 = new IpdaemonErrorEventArgs();
						ee2._ErrorCode = -1;
						ee2._Description = ee.Message;
						OnError(this, ee2);
					}
				}
			}
		}
		/// <summary>
		///   A collection of currently connected clients.
		/// </summary>
		[Browsable(true)]
		[Category("IPDaemon")]
		[Description("A collection of currently connected clients.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ConnectionMap Connections {
			// Each read wraps the core's collection in a new ConnectionMap.
			get { return new ConnectionMap(obj.get_Connections()); }
		}

		/// <summary>
		///   The maximum number of pending connections maintained by the TCP/IP subsystem.
		/// </summary>
		[Category("IPDaemon")]
		[Description("The maximum number of pending connections maintained by the TCP/IP subsystem.")]
		[Browsable(false)]
		[DefaultValue(5)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ConnectionBacklog {
			// Hidden from the designer; a bad value comes back from the core as
			// BribeNexIpdaemonException.
			get { return obj.get_ConnectionBacklog(); }
			set {
				try {
					obj.set_ConnectionBacklog(value);
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}
		}

		/// <summary>
		///   A default EOL value to be used by incoming connections.
		/// </summary>
		[Category("IPDaemon")]
		[Description("A default EOL value to be used by incoming connections.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte[] DefaultEOLB {
			get { return obj.get_DefaultEOLB(); }
			set {
				try {
					// The core gets a copy of the array, so later changes by the caller do not
					// reach it; null is passed as null.
					obj.set_DefaultEOLB((value != null) ? (byte[])value.Clone():null);
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}
		}

		/// <summary>
		///   A default EOL value to be used by incoming connections.
		/// </summary>
		[Category("IPDaemon")]
		[Description("A default EOL value to be used by incoming connections.")]
		[DefaultValue("")]
		[Browsable(true)]
		public string DefaultEOL {
			get {
				// String view of the same core bytes, converted by StringUtil.B2S and S2B, so
				// setting DefaultEOL or DefaultEOLB changes what the other reads.
				return nsoftware.core.j2cs.StringUtil.B2S(obj.get_DefaultEOLB());
			}
			set {
				try {
					obj.set_DefaultEOLB(nsoftware.core.j2cs.StringUtil.S2B(value));
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}
		}

		/// <summary>
		/// Sets the default EOL from the result of Utils.cpByte over value, offset and length; core
		/// errors are rewrapped like the property setters.
		/// </summary>
		public void SetDefaultEOL(byte[] value, int offset, int length) {
				try {
					obj.set_DefaultEOLB(nsoftware.core.Utils.cpByte(value, offset, length));
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}


		/// <summary>
		///   The default maximum line length value for inbound connections.
		/// </summary>
		[Category("IPDaemon")]
		[Description("The default maximum line length value for inbound connections.")]
		[DefaultValue(2048)]
		[Browsable(true)]
		public int DefaultMaxLineLength {
			get { return obj.get_DefaultMaxLineLength(); }
			set {
				try {
					obj.set_DefaultMaxLineLength(value);
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}
		}

		/// <summary>
		///   Tells the component whether or not to treat new connections as line-oriented.
		/// </summary>
		[Category("IPDaemon")]
		[Description("Tells the component whether or not to treat new connections as line-oriented.")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool DefaultSingleLineMode {
			get { return obj.get_DefaultSingleLineMode(); }
			set {
				try {
					obj.set_DefaultSingleLineMode(value);
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}
		}

		/// <summary>
		///   An initial timeout value to be used by incoming connections.
		/// </summary>
		[Category("IPDaemon")]
		[Description("An initial timeout value to be used by incoming connections.")]
		[DefaultValue(0)]
		[Browsable(true)]
		public int DefaultTimeout {
			get { return obj.get_DefaultTimeout(); }
			set {
				try {
					obj.set_DefaultTimeout(value);
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}
		}

		/// <summary>
		///   When True, KEEPALIVE packets are enabled (for long connections).
		/// </summary>
		[Category("IPDaemon")]
		[Description("When True, KEEPALIVE packets are enabled (for long connections).")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool KeepAlive {
			get { return obj.get_KeepAlive(); }
			set {
				try {
					obj.set_KeepAlive(value);
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}
		}

		/// <summary>
		///   When set to True, connections are terminated gracefully.
		/// </summary>
		[Category("IPDaemon")]
		[Description("When set to True, connections are terminated gracefully.")]
		[DefaultValue(true)]
		[Browsable(true)]
		public bool Linger {
			get { return obj.get_Linger(); }
			set {
				try {
					obj.set_Linger(value);
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}
		}

		/// <summary>
		///   If True, the component accepts incoming connections on LocalPort.
		/// </summary>
		[Category("IPDaemon")]
		[Description("If True, the component accepts incoming connections on LocalPort.")]
		[DefaultValue(false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Listening {
			// Hidden from the property grid and designer serialization, so listening starts only
			// when code sets it.
			get { return obj.get_Listening(); }
			set {
				try {
					obj.set_Listening(value);
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}
		}

		/// <summary>
		///   The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
		/// </summary>
		[Category("IPDaemon")]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		[DefaultValue("")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LocalHost {
			// Shown in the property grid but not written by designer serialization.
			get { return obj.get_LocalHost(); }
			set {
				try {
					obj.set_LocalHost(value);
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}
		}

		/// <summary>
		///   The TCP port in the local host where the component listens.
		/// </summary>
		[Category("IPDaemon")]
		[Description("The TCP port in the local host where the component listens.")]
		[DefaultValue(0)]
		[Browsable(true)]
		public int LocalPort {
			// The constructor sets 0 here, matching the DefaultValue attribute.
			get { return obj.get_LocalPort(); }
			set {
				try {
					obj.set_LocalPort(value);
				} catch (nsoftware.core.BribeNexAsyncException ex) {
					throw new BribeNexIpdaemonException(ex);
				}
			}
		}

		/// <summary>
		///   Use this method to set or retrieve configuration settings.
		/// </summary>
		public string Config(string configurationString) {
			// On first use Licensing.lf runs before the core call; an exception from it reaches
			// the caller unwrapped, since it sits outside the try.
			if (!rtk_pass) {nsoftware.core.Licensing.lf(12, typeof(Ipdaemon), rtk);rtk_pass = true;}
			try {
				return obj.Config(configurationString);
			} catch (nsoftware.core.BribeNexAsyncException ex) {
				throw new BribeNexIpdaemonException(ex);
			}
		}


		/// <summary>
		///   Shuts down the connection identified by the connectionId argument.
		/// </summary>
		public void Disconnect(string connectionId) {
			// Same first-use Licensing.lf step as Config, then the core is given the connection id
			// unchanged.
			if (!rtk_pass) {nsoftware.core.Licensing.lf(12, typeof(Ipdaemon), rtk);rtk_pass = true;}
			try {
				// Failures come back as BribeNexIpdaemonException, as in the other methods.
				obj.Disconnect(connectionId);
			} catch (nsoftware.core.BribeNexAsyncException ex) {
				throw new BribeNexIpdaemonException(ex);
			}
		}


		/// <summary>
		///   Process Ipdaemon messages that are in the queue.
		/// </summary>
		public void DoEvents() {
			// Same first-use step; any core error raised while processing comes back as
			// BribeNexIpdaemonException.
			if (!rtk_pass) {nsoftware.core.Licensing.lf(12, typeof(Ipdaemon), rtk);rtk_pass = true;}
			try {
				obj.DoEvents();
			} catch (nsoftware.core.BribeNexAsyncException ex) {
				throw new BribeNexIpdaemonException(ex);
			}
		}


		/// <summary>
		///   Sends an array of bytes through a particular connection.
		/// </summary>
		public void Send(string connectionId, byte[] text) {
			// The byte array is handed to the core without the copy that DefaultEOLB's setter
			// makes.
			if (!rtk_pass) {nsoftware.core.Licensing.lf(12, typeof(Ipdaemon), rtk);rtk_pass = true;}
			try {
				obj.Send(connectionId, text);
			} catch (nsoftware.core.BribeNexAsyncException ex) {
				throw new BribeNexIpdaemonException(ex);
			}
		}


		/// <summary>
		///   Sends an arbitrary file through a particular connection.
		/// </summary>
		public void SendFile(string connectionId, string fileName) {
			// The file name goes to the core unchanged, and the core does the file access.
			if (!rtk_pass) {nsoftware.core.Licensing.lf(12, typeof(Ipdaemon), rtk);rtk_pass = true;}
			try {
				obj.SendFile(connectionId, fileName);
			} catch (nsoftware.core.BribeNexAsyncException ex) {
				throw new BribeNexIpdaemonException(ex);
			}
		}


		/// <summary>
		///   Sends a line of text along with the default EOL marker.
		/// </summary>
		public void SendLine(string connectionId, string text) {
			// text is passed as a string, and the core appends the line ending.
			if (!rtk_pass) {nsoftware.core.Licensing.lf(12, typeof(Ipdaemon), rtk);rtk_pass = true;}
			try {
				obj.SendLine(connectionId, text);
			} catch (nsoftware.core.BribeNexAsyncException ex) {
				throw new BribeNexIpdaemonException(ex);
			}
		}


		/// <summary>
		///   Stop the daemon, stop listening.
		/// </summary>
		public void Shutdown() {
			// Same first-use Licensing.lf step before the core stops.
			if (!rtk_pass) {nsoftware.core.Licensing.lf(12, typeof(Ipdaemon), rtk);rtk_pass = true;}
			try {
				obj.Shutdown();
			} catch (nsoftware.core.BribeNexAsyncException ex) {
				throw new BribeNexIpdaemonException(ex);
			}
		}

	}
	/// <summary>
	/// Same logic as the Imap provider but with code 12 and an Ipdaemon cast: at runtime a saved
	/// key becomes an ipw80c and is copied into RuntimeLicense; otherwise any key from Licensing.lf
	/// is saved and an ipw80c built from null is returned.
	/// </summary>
	internal class IpdaemonExtraValues : LicenseProvider {
		public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
			int dummy = 0;
			ipw80c license = null;
			if (null != context) {
				if (context.UsageMode == LicenseUsageMode.Runtime) {
					string key = context.GetSavedLicenseKey(type, null);
					if (null!= key) {
						// Hexkey gets the key with a NUL appended, while RuntimeLicense gets it
						// without.
						license = new ipw80c(nsoftware.core.Utils.Hexkey(key + "\0"));
						// instance must be an Ipdaemon, as the cast requires.
						Ipdaemon cont = (Ipdaemon)instance;
						cont.RuntimeLicense = key;
					}
					if (null != license) return license;
				}
				// Reached when not in runtime mode, or at runtime when no key was saved for the
				// type.
				if (null == license) {
					string key = null;
					try {
						key = nsoftware.core.Licensing.lf(12, type, ref dummy);
					} catch (Exception) { }
					// A null or thrown result leaves the context unchanged for this type.
					if (null != key) context.SetSavedLicenseKey(type, key);
				}
				return new ipw80c(null);
			} else return null;
		}
	}
}
