using nsoftware.core;
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Runtime.CompilerServices;

namespace nsoftware.BribeNex {
	/// <summary>
	///   The Icmpport control provides a self-contained Internet Control Message Protocol client for sending and receiving ICMP messages.
	/// </summary>
	/// <remarks><para>
	///   The Icmpport control provides basic functionality for sending and receiving ICMP messages. The control is responsible for packaging outgoing 
	///   data in an ICMP message format, and for unpacking the data from incoming messages.
	///   </para>
	///   <para>
	///   This is a simple datagram components as is shown in <a href="udp.htm">IP*Works! UDP or Internet Standard RFC 0768</a>. However, here the application layer has been moved down one 
	///   level, so that the component will accept or deliver raw information, without concerning itself with port numbers etc. A client/Server relationship 
	///   is not formed.
	///   </para>
	///   <para>
	///   Operation is simple: The sender sends information to the datagram service, and the receiver pulls information from the datagram service. The client and 
	///   server each sit at a well-known address, which is a combination of IP address and port number. Any number of independent datagram operations may 
	///   be conducted simultaneously, each tied to a different port number.
	///   </para></remarks>
#pragma warning disable 1591
	[LicenseProvider(typeof(IcmpportExtraValues))]
#pragma warning restore 1591
    [DefaultEvent("OnReadyToSend")]
    public class Icmpport : System.Web.UI.Control, ipw80eh

    {
#region Shared
		/// <summary>
		/// A private lock object passed to LockContext and UnlockContext. The same object must be
		/// used for both calls.
		/// </summary>
		private static readonly Object licenseManagerLock = new Object();
		
		/// <summary>
		/// Placeholders: {0} is the control, {1} its ID, and {2} the product text.
		/// </summary>
		private static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n              <tr><td>{2}</td></tr>\r\n            </table>";
		
		private static object GetHttpContextBase() {
			return System.Web.HttpContext.Current;
		}
		
		/// <summary>
		/// Swallows any exception from reading the current context and returns null, so the
		/// constructor can run outside a web request.
		/// </summary>
		private static object GetHttpContext() {
			try {
				return GetHttpContextBase();
			} catch {
				return null;
			}
		}
#endregion
#region Member Fields
		
		/// <summary>
		/// The core engine. All properties and methods delegate to it.
		/// </summary>
		internal ipw80ai obj;
		
		private string rtk;
		
		private System.ComponentModel.License lob;
		
		/// <summary>
		/// Handler fields for DataIn, Error and ReadyToSend. They change only inside the
		/// synchronized add and remove accessors.
		/// </summary>
		private OnDataInHandler axw;
		private OnErrorHandler axx;
		private OnReadyToSendHandler axy;
#endregion
#region Construction

		public Icmpport() : this(null) {}

		/// <summary>
		/// Set after the first runtime-key check in Config, DoEvents or Send, so the check runs
		/// only once per instance.
		/// </summary>
		private bool rtk_pass = false;
		public Icmpport(System.ComponentModel.IContainer container) {
			// Required for Windows.Forms Class Composition Designer support
			if (container != null) container.Add(this);
			
			try {
				// Engine setup resets the subtype and type to 0 and the remote host to empty. An
				// engine error here is swallowed, which leaves obj possibly unusable.
				obj = new ipw80ai(this, this);
				obj.e(0);
				obj.f(0);
				obj.f("");
			} catch (ipw80dh) {
			}
			// Inside a web request at runtime, validation runs under a substitute license context.
			// The result is discarded and lob stays null. Any failure is ignored.
			if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime) {
				// the licenseManagerLock object will avoid deadlocking when licensing gets invoked on multiple threads.
				//License contexts are thread specific.  Setting the CurrentContext property will cause 
				//the LicenseManager for the thread to switch to whatever license context is being assigned.
				lock(typeof(System.ComponentModel.LicenseManager)) {
					// The original context is saved so the finally block can restore it even if
					// validation throws.
					System.ComponentModel.LicenseContext originalCurrentContext = System.ComponentModel.LicenseManager.CurrentContext;
					try {
						System.ComponentModel.LicenseManager.CurrentContext = new ipw80av();
						System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.Validate(typeof(Icmpport), this);
					} catch (Exception) {
					} finally {
						// Unlock comes before the restore. Changing CurrentContext while the
						// context is locked with another object fails.
						System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.CurrentContext = originalCurrentContext;
					}
				} 
			} else
				lob = System.ComponentModel.LicenseManager.Validate(typeof(Icmpport), this);
		}

		/// <summary>
		/// Releases the license and then the engine. If the engine was never created, obj is null
		/// and this throws.
		/// </summary>
		void MyDispose() {
			// Clean up the LicenseManager's reference to us.
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
		}
#endregion
#region External Runtime Key
		// this is just needed if the runtime key is being set from an ASPX page.
		// if a command line arg is being set jit, getLicense might need to refresh it.
		/// <summary>
		/// Runtime license key (derived automatically from the development license).
		/// </summary>
		/// <remarks>
		/// 	Runtime license key (derived automatically from the development license).
		/// </remarks>
		[Category("ICMPPort")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		public string RuntimeLicense {
			// Returns the cached key, or falls back to the deliverable key for code 16. Never
			// returns null.
			get {
				if (rtk != null && rtk.Length > 0)
					return rtk;
				try { int code = 0; rtk = ipw80d9.a((int)16, typeof(Icmpport), ref code); } catch (Exception) {}
				return (rtk == null) ? "" : rtk;
			}
			// Null or empty values are ignored. Setting "-" clears the key, so the next read
			// derives it again.
			set {
				if (value != null && value.Length > 0)
					rtk = value;
				if (value == "-")
					rtk = null;
			}
		}
#endregion
#region Runtime-Visible Properties
		/// <summary>
		/// base.Dispose runs even if MyDispose throws.
		/// </summary>
		public override void Dispose() {
			try {
				MyDispose();
			} finally {
				base.Dispose();
			}
		}

		/// <summary>
		/// Draws the placeholder box only when there is no HTTP context, for example on a design
		/// surface. It renders nothing inside a live request.
		/// </summary>
		protected override void Render(HtmlTextWriter output) {
			if (System.Web.HttpContext.Current == null)
				output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from Example Vendor - <a href='http://www.vendor.example/'>www.vendor.example</a>."));
		}

		/// <summary>
		///   About information
		/// </summary>
		/// <remarks>
		///   Informational only. Click for more information.
		/// </remarks>
		[Description("Information about the component. Click to visit the product web page.")]
		[Editor(typeof(AboutIcmpportTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("IP*Works! V8 - www.vendor.example")]
		[ParenthesizePropertyName(true)]
		public string About {
			get { return "IP*Works! V8 - www.vendor.example"; }
			// Ignored on purpose, so the fixed text cannot be changed.
			set {}
		}
#endregion
#region Delegates
		public delegate void OnDataInHandler(object sender, IcmpportDataInEventArgs e);
		public delegate void OnErrorHandler(object sender, IcmpportErrorEventArgs e);
		public delegate void OnReadyToSendHandler(object sender, IcmpportReadyToSendEventArgs e);
#endregion
#region Events
		/// <summary>
		///   Fired when new ICMP messages come in.
		/// </summary>
		[Description("Fired when new ICMP messages come in.")]
		public event OnDataInHandler OnDataIn {
			// Synchronized accessors lock the instance while combining or removing, so concurrent
			// subscriptions do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
					  add { axw = (OnDataInHandler)Delegate.Combine(axw, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
					  remove { axw = (OnDataInHandler)Delegate.Remove(axw, value); }
		}
		/// <summary>
		///   Information about errors during data delivery.
		/// </summary>
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError {
			[MethodImpl(MethodImplOptions.Synchronized)]
					  add { axx = (OnErrorHandler)Delegate.Combine(axx, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
					  remove { axx = (OnErrorHandler)Delegate.Remove(axx, value); }
		}
		/// <summary>
		///   Fired when the component is ready to send data.
		/// </summary>
		[Description("Fired when the component is ready to send data.")]
		public event OnReadyToSendHandler OnReadyToSend {
			[MethodImpl(MethodImplOptions.Synchronized)]
					  add { axy = (OnReadyToSendHandler)Delegate.Combine(axy, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
					  remove { axy = (OnReadyToSendHandler)Delegate.Remove(axy, value); }
		}
  
#region Event Invocation
		/// <summary>
		/// Engine callback for received data. The args are built only when there are handlers.
		/// </summary>
		void nsoftware.core.ipw80eh.a(int messageType, int messageSubType, byte[] messageData, int checksum, string sourceAddress) {
			if (axw != null) {
				IcmpportDataInEventArgs e = new IcmpportDataInEventArgs();
				e._MessageType = messageType; e._MessageSubType = messageSubType; e._MessageDataB = messageData; e._Checksum = checksum; e._SourceAddress = sourceAddress;
				try {
					axw(this, e);
				} catch (Exception exc) {
					// A handler exception is passed to the engine with code -1 and reported
					// through OnError. It is not rethrown to the engine caller.
					ipw80dh exv = new ipw80dh(exc, -1, "External application error: " + exc.Message);
					obj.ag(exv);
					if (axx != null) {
						IcmpportErrorEventArgs f = new IcmpportErrorEventArgs();
						f._ErrorCode = -1; f._Description = exv.Message;
						// An exception thrown from an OnError handler here is not caught.
						axx(this, f);
					}
				}
			}
		}

		/// <summary>
		/// Engine callback for errors. An exception from an error handler is handed to the engine
		/// only, not re-raised as an error event, which avoids recursion.
		/// </summary>
		void ipw80eh.a(int errorCode, string description) {
			if (axx != null) {
				IcmpportErrorEventArgs e = new IcmpportErrorEventArgs();
				e._ErrorCode = errorCode; e._Description = description;
				try {
					axx(this, e);
				} catch (Exception exc) {
					ipw80dh exv = new ipw80dh(exc, -1, "External application error: " + exc.Message);
					obj.ag(exv);
				}
			}
		}

		/// <summary>
		/// Engine callback for ready-to-send. Handler failures are reported the same way as in
		/// DataIn.
		/// </summary>
		void ipw80eh.nc989cbaf0fcd5f95f3d58103() {
			if (axy != null) {
				IcmpportReadyToSendEventArgs e = new IcmpportReadyToSendEventArgs();
				try {
					axy(this, e);
				} catch (Exception exc) {
					ipw80dh exv = new ipw80dh(exc, -1, "External application error: " + exc.Message);
					obj.ag(exv);
					if (axx != null) {
						IcmpportErrorEventArgs f = new IcmpportErrorEventArgs();
						f._ErrorCode = -1; f._Description = exv.Message;
						axx(this, f);
					}
				}
			}
		}
#endregion

#endregion
    
#region Agent-Based Properties
    /// <summary>Gets or sets an object that can be used to synchronize access to this component.</summary>
	/// <remarks>This property returns an object that is used internally to synchronize access to the component.  This object's methods can be used to create multiple 
	///  synchronization locks on the same object.</remarks>
    [Description("Gets or sets an object that can be used to synchronize access to this component.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public Object SyncRoot {
		// Setting a different object replaces the lock the engine uses from then on.
		get { return obj.dj(); }
		set { obj.d(value); }
	}

		/// <summary>Enables or disables data reception (the DataIn event).</summary>
		[Description("Enables or disables data reception (the DataIn event).")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ICMPPort")]
		public bool AcceptData {
			get { return obj.am(); }
			set { try { obj.g(value); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } }
		}
		
		/// <summary>Enables or disables sending and receiving of data.</summary>
		/// <remarks>
		///   This property allows the application to indicate that the component should 
		///   start or stop sending and receiving data.  When this property is true, the 
		///   component will send data queued using SetDataToSend, and will receive data from
		///   the remote host.  
		/// </remarks>
		[Description("Enables or disables sending and receiving of data.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(false)]
		[Category("ICMPPort")]
		public bool Active {
			get { return obj.j(); }
			// Both Active and DontRoute are set through the ipw80eb interface view of the engine.
			set { try { ((ipw80eb)obj).e(value); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } }
		}
		
		/// <summary>A string of data to be sent to the remote host.  Write-only property.</summary>
		[Description("A string of data to be sent to the remote host.  Write-only property.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Category("ICMPPort")]
		public byte[] DataToSendB {
			// Write-only: the getter always returns an empty array, whatever was set.
			get { return new byte[0]; }
			// Clones the array, so later changes by the caller do not affect the queued data. Null
			// is passed through unchanged.
			set { try { obj.a(value != null ? (byte[])value.Clone() : null); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } }
		}
	
		/// <summary>A string of data to be sent to the remote host.  Write-only property.</summary>
		[Description("A string of data to be sent to the remote host.  Write-only property.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue("")]
		[Category("ICMPPort")]
		public string DataToSend {
			// Write-only: the getter always returns "".
			get { return ""; }
			set { try { obj.a(nsoftware.core.j2cs.ipw80f.a(value)); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } }
		}

	
		/// <summary>
		/// Sends the slice from offset to offset+length. For example, offset 2 and length 3 of a
		/// 10-byte array sends bytes 2 to 4. The range is checked by the helper, not here.
		/// </summary>
		public void SetDataToSend(byte[] value, int offset, int length) {
			try { obj.a(ipw80fa.j(value, offset, length)); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } 
		}

		/// <summary>If set to True, forces the socket to send data directly to interface (no routing).</summary>
		[Description("If set to True, forces the socket to send data directly to interface (no routing).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(false)]
		[Category("ICMPPort")]
		public bool DontRoute {
			get { return obj.ac(); }
			set { try { ((ipw80eb)obj).d(value); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } }
		}
		
		/// <summary>The name of the local host or user-assigned IP interface through which connections are initiated or accepted.</summary>
		/// <remarks>
		///   This describes the local interface that is sending the datagram service packets. 
		///   This is not the addressee, which can receive outgoing messages. Under rare 
		///   circumstances, it may be desirable to set this value. For example, machines with 
		///   multiple IP addresses use this value to determine the source IP address for outgoing 
		///   packets. If omitted, the component will use whatever the system root interface is 
		///   (octet of 0). If specified, the octets must be valid.
		/// </remarks>
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(true)]
		[DefaultValue("")]
		[Category("ICMPPort")]
		public string LocalHost {
			get { return obj.t(); }
			set { try { obj.h(value); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } }
		}
		
		/// <summary>The subtype of the ICMP message (part of the ICMP header).</summary>
		/// <remarks>
		///   This property specifies the subtype of the ICMP message.  Check relevant RFCs (e.g-, RFC1700
		///   for DoD Internet numbers) for valid values for both Type and Subtype fields.
		///   </para>
		///   <para>
		///   The default value of 0 me an an Echo Response.
		/// </remarks>
		[Description("The subtype of the ICMP message (part of the ICMP header).")]
		[Browsable(true)]
		[DefaultValue(0)]
		[Category("ICMPPort")]
		public int MessageSubType {
			get { return obj.r(); }
			// The setter's overload takes an int, distinct from the string overload used by
			// RemoteHost.
			set { try { obj.e(value); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } }
		}
		
		/// <summary>The type of the ICMP message (part of the ICMP header).</summary>
		/// <remarks>
		///   This property specifies the type of the ICMP message.  Check relevant RFCs (e.g-, RFC1700
		///   for DoD Internet numbers) for valid values for both Type and Subtype fields.
		///   </para>
		///   <para>
		///   The default value of 0 me an an Echo Response.
		/// </remarks>
		[Description("The type of the ICMP message (part of the ICMP header).")]
		[Browsable(true)]
		[DefaultValue(0)]
		[Category("ICMPPort")]
		public int MessageType {
			get { return obj.q(); }
			set { try { obj.f(value); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } }
		}

		/// <summary>The address of the RemoteHost.  Domain names are resolved to IP addresses.</summary>
		/// <remarks>
		///   This property contains the ip address of the remote host.  Domain names are resolved to 
		///   IP addresses before connecting. This property is use to identify the remote address 
		///   with which to establish a datagram session and may be changed anytime prior to the session 
		///   being opened.
		/// </remarks>
		[Description("The address of the RemoteHost.  Domain names are resolved to IP addresses.")]
		[Browsable(true)]
		[DefaultValue("")]
		[Category("ICMPPort")]
		public string RemoteHost {
			get { return obj.u(); }
			// Uses the string overload of obj.f. MessageType uses the int overload.
			set { try { obj.f(value); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } }
		}
		
		/// <summary>The time to live (TTL) value for the ICMP packets sent by the component.</summary>
		/// <remarks>
		///   This property specifies the time to live (TTL) value for outgoing packets. 
		/// </remarks>
		[Description("The time to live (TTL) value for the ICMP packets sent by the component.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(0)]
		[Category("ICMPPort")]
		public int TimeToLive {
			get { return obj.b8(); }
			set { try { obj.b9(value); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } }
		}
#endregion

#region Public Methods
		/// <summary>Sets or retrieves a configuration setting.</summary>
		/// <remarks>
		///   Config is a generic method available in every class. It is used to set and retrieve 
		///   configuration settings for the component.  These settings are analogous to properties, but 
		///   would rarely be used.  For a list of configuration settings available for this component,
		///   search the Help file for "configuration settings." 
		/// </remarks>
		public string Config(string configurationString) {
			// The first call checks the stored runtime key for code 16. If that check throws,
			// rtk_pass stays false and the check repeats on the next call.
			if (!rtk_pass) {
				ipw80d9.a((int)16, typeof(Icmpport), rtk); rtk_pass = true;
			}
			try { return obj.a2(configurationString); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); }
		}
		 
		
		/// <summary>Processes events from the internal message queue.</summary>
		/// <remarks>
		///   When called, DoEvents processes messages from the internal message queue until 
		///   the queue is empty.  DoEvents is useful when the application needs to use a 
		///   blocking method, but needs to process events while waiting for the call to 
		///   complete.  
		/// </remarks>
		public void DoEvents() {
			if (!rtk_pass) {
				ipw80d9.a((int)16, typeof(Icmpport), rtk); rtk_pass = true;
			}
			try { obj.c9(); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); }
		}
  
		public void Send(byte[] text) {
			if (!rtk_pass) {
				ipw80d9.a((int)16, typeof(Icmpport), rtk); rtk_pass = true;
			}
			try { obj.b(text); } catch (ipw80dh e) { throw new BribeNexIcmpportException(e); } 
		}
#endregion

	}
}
