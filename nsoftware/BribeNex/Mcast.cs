using System;
using System.ComponentModel;
using System.Web.UI;
using System.Windows.Forms;
using System.Text;
using nsoftware.BribeNex; 

namespace nsoftware.BribeNex {
	///<summary>
	///	<para>The Mcast component provides TCP/IP multicasting capabilities.</para>
	///</summary>
	///<remarks>
	///   <para><b>Overview</b></para>

	///   <para>The Mcast component allows the application to send or receive data by multicast (both IPv4 and IPv6).</para>

	///   <para><b>Controlling Mcast</b></para>
	///   
	///   <para>It is recommended that the following <i>order of events</i> should be followed when using the control:</para>
	///   <para>1. Set the MulticastGroup property to all-hosts group (use 224.0.0.1 for IPv4 and ff02::1 for IPv6).</para>
	///   <para>2. Invoke the <see cref="Config">Config</see> method to set interface before joining group (optional).</para>
	///   <para>3. Set the <see cref="LocalPort">LocalPort</see> and/or <see cref="RemotePort">RemotePort</see> properties.</para>
	///   <para>4. Set the <see cref="AcceptData">AcceptData</see> property to true to enable reception.</para>
	///   <para>5. Set the <see cref="Active">Active</see> property to true.  This  will take care of joining the appropriate group and binding to the appropriate port specified in the <see cref="LocalPort">LocalPort</see> property.</para>
	///   <para>6. The <see cref="RemoteHost">RemoteHost</see> and <see cref="LocalHost">LocalHost</see> properties can be used for setting/getting the remote and local addresses, respectively.  </para>
	///   <para>7. When data is received the <see cref="OnDataIn">OnDataIn</see> event fires.  The data can be read from the Datagram parameter.</para>
	///   <para>8. Set the DataToSend property or call the <see cref="SetDataToSend">SetDataToSend</see> or <see cref="Send">Send</see> methods to send data.</para>
	///   <para>9. <see cref="Active">Active</see> property should be set to false when you are done sending/receiving.</para>
	///</remarks>

	

	[DefaultEvent("OnReadyToSend")]
	[LicenseProvider(typeof(McastExtraValues))]
	public class Mcast : System.Web.UI.Control, nsoftware.core.McastEventListener  {
		/// <summary>
		/// All property reads and writes delegate to this engine, which raises events back through
		/// the listener interface.
		/// </summary>
		internal nsoftware.core.McastEngine ipwmcast;

		private string _license;

		private System.ComponentModel.License lima;

		private static Object GetHttpContextBase() {
			return System.Web.HttpContext.Current;
		}

		/// <summary>
		/// Any exception reading HttpContext.Current is treated as "no HTTP context", which routes
		/// the constructor to plain validation.
		/// </summary>
		private static Object GetHttpContext() {
			try {
				return GetHttpContextBase();
			} catch {
				return null;
			}
		}


		/// <summary>
		/// Creates a new instance of Mcast.
		/// </summary>
		public Mcast() : this(null) {
		}

		/// <summary>
		/// Set once, by the first call to Config, DoEvents or Send. Later calls skip the license
		/// check.
		/// </summary>
		private bool rtkPassed = false;

		/// <summary>
		/// Engine defaults are set before license validation. If the engine throws here,
		/// construction continues without them.
		/// </summary>
		public Mcast(IContainer container) {
			
			if (container != null)
				container.Add(this);
			
			try {
				ipwmcast = new nsoftware.core.McastEngine(this, this);
				ipwmcast.setLocalPort(0);
				ipwmcast.setMulticastGroup("");
				ipwmcast.setRemoteHost("");
				ipwmcast.setRemotePort(0);
				// A time-to-live of 7 matches the DefaultValue declared on TimeToLive.
				ipwmcast.setTimeToLive(7);
			}
			catch(nsoftware.core.ComponentException)
			{}
			
			// Inside a live web request at runtime, validation runs under a WebLicenseContext
			// rather than the ambient one.
			bool doRegRuntime = ((GetHttpContext()!=null) && (LicenseManager.CurrentContext.UsageMode==LicenseUsageMode.Runtime));
			if (doRegRuntime)
			{
				// LicenseManager.CurrentContext is process-wide, so swapping it is serialized on
				// the LicenseManager type.
				lock(typeof(LicenseManager)){
					LicenseContext origContext = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new nsoftware.core.WebLicenseContext();
						LicenseManager.LockContext(licenseManagerLock);
						// Failures are swallowed, so construction in a web request never throws
						// for licensing.
						LicenseManager.Validate(typeof(nsoftware.BribeNex.Mcast), this);
					} catch(Exception) {  
					} finally {
						// The unlock and restore must run in finally. Otherwise later validations
						// in the process would see a locked or foreign context.
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = origContext;
					}
			
				}
			}
			else
			{

				// Outside a request this Validate can throw LicenseException, which fails the
				// constructor.
				lima = LicenseManager.Validate(typeof(Mcast), this);

			}
		}

		private void MyDispose() {
			if(lima != null) { lima.Dispose(); lima = null; }
			// Disposing the engine again after MyDispose has run would depend on the engine
			// tolerating a second Dispose.
			ipwmcast.Dispose();
		}

		[Browsable(false), Description("Runtime license key (derived automatically from the development license)."), DefaultValue(""), Category("MCast"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string RuntimeLicense {
			// If no key has been set, the getter tries to derive one each time it is read. It
			// returns "" rather than null when derivation fails.
			get {
				if((_license == null) || (_license.Length <= 0)) {
					try {int pi = 0;
					_license = nsoftware.core.LicenseHelper.LicenseInfo(26, typeof(Mcast), ref pi);} catch(Exception) {}
					return (_license == null? "" : _license);
				}
				else return _license;
			}
			// Null or empty input is ignored. The value "-" clears the stored key so that the next
			// read re-derives it.
			set { 
				if((value != null) && (value.Length > 0)) _license=value;
				if(value=="-") _license=null;
			}
		}

		public override void Dispose() {
			// base.Dispose runs even if MyDispose throws.
			try {MyDispose();} finally {base.Dispose();}
		}
		#region Overrides

		protected override void Render(HtmlTextWriter output) {
			// Output is only written when there is no HTTP context, which is the designer surface.
			// In a live page the control renders nothing.
			if(System.Web.HttpContext.Current == null) output.Write(string.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
		}

		#region McastBase Members

		///<summary>This property shows the details about the component. Click on it to view details!</summary>
		[Description("Information about the component. Click to visit the product web page."), Editor(typeof(AboutMcastTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), ParenthesizePropertyName(true), DefaultValue("IP*Works! V8 - www.nsoftware.com")]
		public string About {
			get { return "IP*Works! V8 - www.nsoftware.com"; }
			// The setter is intentionally empty, so the value stays constant even when the
			// designer writes it.
			set { ; }
		}

		///<summary>
		///	<para>Fired when data is received.</para>
		///</summary>
		///<remarks>
		///	<para>This event is fired when data is received in <i>datagram</i> mode. The data received can be processed within this event from <i>Datagram</i>.</para>
		///    </remarks>
		[Description("Fired when data is received.")]
		public event OnDataInHandler OnDataIn;

		///<summary>
		///	<para>Reports information about errors during data delivery.</para>
		///</summary>
		///<remarks>
		///	<para>The OnError event is fired in case of exceptions.</para>
		///    </remarks>
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;

		///<summary>
		///	<para>Fired when the outgoing data stream is ready to receive more data.</para>
		///</summary>
		[Description("Fired when the component is ready to send data.")]
		public event OnReadyToSendHandler OnReadyToSend;

		///<summary>
		///	<para>Gets or sets an object that can be used to synchronize access to this component.</para>
		///</summary>
		[Browsable(false), Description("Gets or sets an object that can be used to synchronize access to this component."), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Object SyncRoot {
			get { return ipwmcast.SyncRoot(); }
			set { ipwmcast.SetSyncRoot(value); }
		}

		///<summary>
		///	<para>Fires when a datagram is received in connectionless mode.</para>
		///</summary>
		///<remarks>
		///	<para>This event is fired when a datagram is received in connectionless mode. The data received can be processed within this event from the supplied parameter. </para>
		///    </remarks>
		void nsoftware.core.McastEventListener.FireDataIn(byte[] datagram, string sourceAddress, int sourcePort) {
			if (OnDataIn != null) {
				McastDataInEventArgs e = new McastDataInEventArgs();
				e._DatagramB = datagram;
				e._SourceAddress = sourceAddress;
				e._SourcePort = sourcePort;
				// A handler exception is recorded on the engine and reported through OnError with
				// code -1, instead of propagating into the engine.
				try {
					OnDataIn(this, e);
				} catch (Exception e_) {
					nsoftware.core.ComponentException ex_ = new nsoftware.core.ComponentException(e_, -1, "External application error: " + e_.Message);
					ipwmcast.SetError(ex_);
					if (OnError != null) {
						McastErrorEventArgs errorEvent = new McastErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = ex_.Message;
						OnError(this, errorEvent);
					}
				}
			}
		}

		///<summary>
		///	<para>Fires when errors are received from the Multicast group.</para>
		///</summary>
		///<remarks>
		///	<para>This event is fired whenever ICMP errors are returned after sending a message to either a multicast group or a host. </para>
		///    </remarks>
		void nsoftware.core.McastEventListener.FireError(int errorCode, string description) {
			if (OnError != null) {
				McastErrorEventArgs e = new McastErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try {
					OnError(this, e);
				} catch (Exception e_) {
					nsoftware.core.ComponentException ex_ = new nsoftware.core.ComponentException(e_, -1, "External application error: " + e_.Message);
					ipwmcast.SetError(ex_);
				}
			}
		}


		///<summary>
		///	<para>Fires when the component is ready to send data.</para>
		///</summary>
		void nsoftware.core.McastEventListener.FireReadyToSend() {
			if (OnReadyToSend != null) {
				McastReadyToSendEventArgs e = new McastReadyToSendEventArgs();
				try {
					OnReadyToSend(this, e);
				} catch (Exception e_) {
					nsoftware.core.ComponentException ex_ = new nsoftware.core.ComponentException(e_, -1, "External application error: " + e_.Message);
					ipwmcast.SetError(ex_);
					if (OnError != null) {
						McastErrorEventArgs errorEvent = new McastErrorEventArgs();
						errorEvent._ErrorCode = -1;
						errorEvent._Description = ex_.Message;
						OnError(this, errorEvent);
					}
				}
			}
		}

		#endregion

		#region Properties
		///<summary>
		///	<para>Enables or disables data reception (the <see cref="OnDataIn">OnDataIn</see> event).</para>
		///</summary>
		///<remarks>
		///	<para>If AcceptData is <c>true</c>, the control waits for incoming data and fires the <see cref="OnDataIn">OnDataIn</see> event when data is received. This event is fired in datagram mode.</para>
		///<para> The default value is <c>true</c>. </para>
		///    </remarks>
		[Browsable(false), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("MCast"), Description("Enables or disables data reception (the DataIn event).")]
		public bool AcceptData {
			get { return (bool)ipwmcast.getAcceptData(); }
			set {
				try {
					ipwmcast.setAcceptData(value);
				} 
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
	

		///<summary>
		///	<para>Enables or disables sending and receiving of data.</para>
		///</summary>
		///<remarks>
		///	<para>Set this property to <c>true</c> to activate the control (after setting all other property values).</para>
		///<para> Set it to <c>false</c> to end sending and receiving.  </para>
		///    </remarks>
		[Browsable(false), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("MCast"), Description("Enables or disables sending and receiving of data.")]
		public bool Active {
			get { return (bool)ipwmcast.getActive(); }
			set {
				try {
					ipwmcast.setActive(value);
				} 
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
	

		///<summary>
		///	<para>This is the content for the next outgoing packet.</para>
		///</summary>
		///<remarks>
		///	<para>Prior to sending any datagram (in datagram mode), the DataToSend property should be set to the data to be sent.</para>
		///    </remarks>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("MCast"), Description("A string of data to be sent to the remote host. Write-only property.")]
		public byte[] DataToSendB {
			// Reading is not supported: this getter always returns an empty array and does not
			// return the pending data.
			get { return new byte[0]; }
			set { 
				try {
					// A copy of the array is passed, so the caller can reuse its buffer after
					// setting.
					ipwmcast.setDataToSend((byte[])(value != null ? ((byte[])value.Clone()) : null)); 
				}
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}

		[DefaultValue(""), Description("A string of data to be sent to the remote host. Write-only property."), Browsable(false), Category("MCast"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string DataToSend {
			// Write-only: the getter always returns "".
			get { return ""; }
			set { 
				try {
					ipwmcast.setDataToSend(nsoftware.core.j2cs.StringBytes.GetBytes(value)); 
				}
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
		/// <summary>
		/// Only the given range is sent. For example, offset 2 and length 3 on a 10-byte array
		/// queues bytes 2 through 4.
		/// </summary>
		public void SetDataToSend(byte[] value, int offset, int length) {
			try {
				ipwmcast.setDataToSend(nsoftware.core.TextUtils.ByteArraySlice(value, offset, length));
			}
			catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
		}
	

		///<summary>
		///	<para>This property must contain the name of the local host or user-assigned IP interface through which connections are initiated or accepted.</para>
		///</summary>
		///<remarks>
		///	<para>The LocalHost property contains the name of the local host or user-assigned IP interface that is to be used for establishing a new connection.</para>
		///<para> When connecting to a remote host, an unspecified LocalHost property will cause an IP interface to be automatically selected.  </para>
		///    </remarks>
		[Browsable(true), DefaultValue(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("MCast"), Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		public string LocalHost {
			get { return ipwmcast.getLocalHost(); }
			set { 
				try {
					ipwmcast.setLocalHost(value); 
				}
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
	

		///<summary>
		///	<para>The UDP port in the local host where <see cref="Mcast">MCast</see> binds.</para>
		///</summary>
		///<remarks>
		///	<para>This filtering property directs network traffic.  Specifically, only UDP data to the port specified in LocalPort will be delivered to a given control instance. </para>
		///    </remarks>
		[Browsable(true), DefaultValue(0), Category("MCast"), Description("The UDP port in the local host where MCast binds.")]
		public int LocalPort {
			get { return ipwmcast.getLocalPort(); }
			set {
				try {
					ipwmcast.setLocalPort(value);
				} 
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
	

		///<summary>
		///	<para>Enables or disables loopback of data sent to the multicast group.</para>
		///</summary>
		///<remarks>
		///	<para>The Loopback property specifies whether data sent to the multicast group will be echoed back to the client.</para>
		///<para> Setting Loopback to TRUE echoes data back to the client. Setting Loopback to FALSE will prevent data from being echoed back to the client.  </para>
		///    </remarks>
		[Browsable(false), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("MCast"), Description("Enables or disables loopback of data sent to the multicast group.")]
		public bool Loopback {
			get { return (bool)ipwmcast.getLoopback(); }
			set { 
				try {
					ipwmcast.setLoopback(value); 
				}
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
	

		///<summary>
		///	<para>This property contains the multicast group to join or leave.</para>
		///</summary>
		///<remarks>
		///	<para>This property must be set to a valid IPv4 address in dot notation.  For example 222.1.2.3 is valid but 222.1.2.555 is not.  </para>
		///    </remarks>
		[Browsable(true), DefaultValue(""), Category("MCast"), Description("Multicast group to join or leave.")]
		public string MulticastGroup {
			get { return ipwmcast.getMulticastGroup(); }
			set { 
				try {
					ipwmcast.setMulticastGroup(value); 
				}
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
		///<summary>
		///	<para>This property specifies the interface to receive the multicast packets with.</para>
		///</summary>
		///<remarks>
		///	<para>This property specifies the interface to receive the multicast packets with.  For Unix systems, if left empty, all interfaces will be used.  For Windows systems, if left empty a function will be called to determine the 'default' interface.</para>
		///    </remarks>
		[Browsable(false), DefaultValue(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("MCast"), Description("The interface to receive multicast packets with. If empty, default is used.")]
		public string ReceiveInterface {
			get { return ipwmcast.getReceiveInterface(); }
			set { 
				try {
					ipwmcast.setReceiveInterface(value); 
				}
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
	

		///<summary>
		///	<para>This property contains the name of the remote host (multicast group).</para>
		///</summary>
		///<remarks>
		///	<para>This property must be set to the name of the host (multicast group) where data will be sent to.</para>
		///<para> Note that this value should be in <i>dotted</i> notation (e.g. 192.165.2.3 for IPv4 or fe80::215:ebff:fe2d:4103 for IPv6).  </para>
		///    </remarks>
		[Browsable(true), DefaultValue(""), Category("MCast"), Description("The address of the remote host (multicast group).")]
		public string RemoteHost {
			get { return ipwmcast.getRemoteHost(); }
			set { 
				try {
					ipwmcast.setRemoteHost(value); 
				}
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
	

		///<summary>
		///	<para>This specifies the UDP port in the remote host.</para>
		///</summary>
		///<remarks>
		///	<para>Contains the UDP port used by the remote host.  Data is sent to the remote host on this port.</para>
		///    </remarks>
		[Browsable(true), DefaultValue(0), Category("MCast"), Description("The UDP port in the remote host.")]
		public int RemotePort {
			get { return ipwmcast.getRemotePort(); }
			set {
				try {
					ipwmcast.setRemotePort(value);
				} 
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
	

		///<summary>
		///	<para>This property specifies the interface to send the multicast packets from.</para>
		///</summary>
		///<remarks>
		///	<para>This property specifies the interface to send multicast packets from.  For Unix systems, if left empty, the outgoing packets will be sent from any interface. For Windows systems, if left empty a method is called to determine the best 'default' interface.</para>
		///    </remarks>
		[Browsable(false), DefaultValue(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("MCast"), Description("The interface to send multicast packets from. If empty, default is used.")]
		public string SendInterface {
			get { return ipwmcast.getSendInterface(); }
			set { 
				try {
					ipwmcast.setSendInterface(value); 
				}
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
	

		///<summary>
		///	<para>This property contains the maximum number of subnets that a multicast datagram can traverse.</para>
		///</summary>
		///<remarks>
		///	<para>This property limits on the maximum number of subnets that a mulitcast datagram can traverse</para>
		///    </remarks>
		[Browsable(true), DefaultValue(7), Category("MCast"), Description("The maximum number of subnets that a multicast datagram can traverse.")]
		public int TimeToLive {
			get { return ipwmcast.getTimeToLive(); }
			set {
				try {
					ipwmcast.setTimeToLive(value);
				} 
				catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
			}
		}
	

		#endregion

		#region Methods

		///<summary>
		///	<para>Sets or retrieves a configuration setting.</para>
		///</summary>
		///<remarks>
		///	<para><b>Runtime only.</b></para>
		///<para> The method can be used to get or set a configuration value in string format.  </para>
		///    </remarks>
		public string Config(string configurationString) {
		// The first call to Config, DoEvents or Send checks the license using the stored key. It
		// may throw before the engine is touched.
		if(!rtkPassed) { nsoftware.core.LicenseHelper.LicenseInfo(26, typeof(Mcast), _license); rtkPassed = true; }
			try {
				return ipwmcast.config(configurationString);
			}
			catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
		}
	

		///<summary>
		///	<para>Processes events from the internal message queue.</para>
		///</summary>
		///<remarks>
		///	<para><b>Runtime only.</b></para>
		///<para> Normally the component is single-threaded.  This method allows the component to process events such as the <see cref="OnDataIn">OnDataIn</see>.  </para>
		///    </remarks>
		public void DoEvents() {
		if(!rtkPassed) { nsoftware.core.LicenseHelper.LicenseInfo(26, typeof(Mcast), _license); rtkPassed = true; }
			try {
				ipwmcast.doEvents();
			}
			catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
		}
	

		///<summary>
		///	<para>Sends a datagram to the remote host.</para>
		///</summary>
		///<remarks>
		///	<para><b>Runtime usage.</b></para>
		///<para> The Text parameter holds the bytes of the datagram to be sent to the remote host (multicast group).  </para>
		///    </remarks>
		public void Send(byte[] text) {
		// Engine errors are rethrown as BribeNexMcastException, as with the property setters.
		if(!rtkPassed) { nsoftware.core.LicenseHelper.LicenseInfo(26, typeof(Mcast), _license); rtkPassed = true; }
			try {
				ipwmcast.send(text);
			}
			catch(nsoftware.core.ComponentException ex) { throw new BribeNexMcastException(ex); }
		}
	

		#endregion
		#endregion

		/// <summary>
		/// This lock object pairs LockContext with UnlockContext in the constructor. Both calls
		/// must use the same object.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		/// <summary>
		/// Format slots: {0} is the control, {1} is its ID, and {2} is the message text.
		/// </summary>
		private static String aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

		#region Event Declarations

		public delegate void OnDataInHandler(object sender, McastDataInEventArgs e);

		public delegate void OnErrorHandler(object sender, McastErrorEventArgs e);

		public delegate void OnReadyToSendHandler(object sender, McastReadyToSendEventArgs e);

		#endregion		

	}
}
