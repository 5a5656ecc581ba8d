using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Web.UI;

using nsoftware.BribeNex;
using nsoftware.core;

namespace nsoftware.BribeNex{
	/// <summary>
	/// The Netclock component is used to get the time from a time server dynamically.
	/// </summary>
	[DefaultEvent("OnError")]
	[LicenseProvider(typeof(nsoftware.BribeNex.NetclockExtraValues))]
	public class Netclock : System.Web.UI.Control, nsoftware.core.INetclockEvents {
		/// <summary>
		/// Wrapped core object; every member forwards to it. It stays null if the core constructor
		/// throws CoreException.
		/// </summary>
		internal nsoftware.core.NetclockCore obj;

		/// <summary>
		/// Cached runtime licence key; null or empty means it has not been resolved yet.
		/// </summary>
		private string rtk;

		private License lob;

		/// <summary>
		/// Kept as its own method so that any failure reaching HttpContext surfaces in the caller's
		/// try block below.
		/// </summary>
		private static object GetHttpContextBase(){
			return System.Web.HttpContext.Current; 
		}

		/// <summary>
		/// Returns null outside a web request, or when the context cannot be read at all.
		/// </summary>
		private static object GetHttpContext(){
			try { 
				return GetHttpContextBase();
			} catch { 
				return null;
			}
		}

		/// <summary>
		/// Netclock default constructor
		/// </summary>
		public Netclock():this(null){
		}

		/// <summary>
		/// Set after the first call that passes rtk to ProcessStateData, so that call happens only
		/// once per instance.
		/// </summary>
		private bool rtk_pass = false;
		/// <summary>
		/// Netclock constructor
		/// </summary>
		/// <param name="container">The container Form or UserControl of this component</param>
		public Netclock(System.ComponentModel.IContainer container){
			// Holds the caller's licence context so it can be put back after validation.
			LicenseContext prev;
			if (container!=null) 
				container.Add(this);
			try {
				// These values match the DefaultValue attributes on Protocol (tpTime is 0),
				// Timeout and TimeServer.
				obj=new nsoftware.core.NetclockCore(this, this);
				obj.set_Protocol(0);
				obj.set_Timeout(60);
				obj.set_TimeServer("clock.nist.gov");
			} catch (nsoftware.core.CoreException) { 
			}

			// In a live web request, validation runs under a WebLicenseContext. Elsewhere a failed
			// check throws out of the constructor.
			if (GetHttpContext()!=null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime){
				// LicenseManager.CurrentContext is process-wide, so swapping it is serialized
				// across threads.
				lock( typeof( LicenseManager ) ) {
					prev = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new WebLicenseContext();
						LicenseManager.LockContext(licenseManagerLock);
						LicenseManager.Validate(typeof(Netclock), this);
					} catch (Exception) {
                    }finally{
						// Unlock comes before restoring prev, because setting CurrentContext while
						// it is locked would throw.
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = prev; 
					}
				} 
			}else{
				lob = LicenseManager.Validate(typeof(Netclock), this);
			}
		}

		/// <summary>
		/// Releases the licence before disposing the core object.
		/// </summary>
		private void MyDispose(){
			if (lob != null){
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
		}

		//attributes
		/// <summary>
		/// Runtime license key (derived automatically from the development license).
		/// </summary>
		[Category("NetClock")]
		[Browsable(false)]
		[DefaultValue("")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string RuntimeLicense {
			get {
				if(rtk != null && rtk.Length>0) return rtk;
				try {
					int stateField=0;
					// Any failure while deriving the key is swallowed, and the getter then returns
					// an empty string.
					rtk = CoreUtilsWeb.ProcessStateData(43,typeof(Netclock),ref stateField);
				} catch {}
				if(rtk == null) return "";
				return rtk;
			}

			set {
				// Null or empty values are ignored, so a key that is already set is not cleared by
				// them.
				if(value != null && value.Length > 0) rtk=value;
				// "-" is the one value that clears the cached key, so the next get derives it
				// again.
				if(value == "-") rtk=null;
			}
		}

		/// <summary>
		/// Clean up resources.
		/// </summary>
		public override void Dispose() {
			// base.Dispose runs even if releasing the core object throws.
			try { MyDispose(); }
			finally { base.Dispose(); }
		}

		protected override void Render(HtmlTextWriter output) {
			// The banner is drawn only at design time; inside a request nothing is rendered.
			if (System.Web.HttpContext.Current!=null) return;
			output.Write(string.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
		}

		static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

		[DefaultValue("IP*Works! V8 - www.nsoftware.com")]
		[Description("Information about the component. Click to visit the product web page.")]
		[Editor(typeof(AboutNetclockTypeEditor), typeof(UITypeEditor))]
		[ParenthesizePropertyName(true)]
		/// <exclude/>
		public string About {
			get { 
				return "IP*Works! V8 - www.nsoftware.com";
			}
			// The setter is empty so designers can serialize the property without changing the
			// fixed text.
			set {}
		}

		[Description("Information about errors during data delivery.")]
			public event OnErrorHandler OnError;

		/// <summary>
		/// Gets or sets an object that can be used to synchronize access to this component.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		public object SyncRoot{
			get { return obj.get_SyncObject(); }
			set { obj.set_SyncObject(value); }
		}

		/// <summary>
		/// An exception thrown by the handler is passed back to the core as error -1 rather than
		/// escaping here.
		/// </summary>
		void nsoftware.core.INetclockEvents.FireOnError(int errorCode, string description){
			if (OnError != null) {
				NetclockErrorEventArgs e=new NetclockErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try {
					OnError(this, e);
				} catch (Exception ex) {
					nsoftware.core.CoreException fex = new nsoftware.core.CoreException(ex, -1, "External application error: "+ ex.Message);
					obj.RaiseError(fex);
				}
			}
		}

		/// <summary>
		/// Reports the current status of the component.
		/// </summary>
		[Category("NetClock")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue(true)]
		[Description("The current status of the component.")]
		public bool Idle {
			get {
				return obj.get_Idle();
			}
		}

		/// <summary>
		/// Reads or sets the name of the local host or user-assigned IP interface through which connections are initiated or accepted.
		/// <para>Use this property to specify a local interface through which to initiate or accept connections. The property may be set to the name of the local host or to the IP address of a network interface.</para>
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("NetClock")]
		[Browsable(true)]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		[DefaultValue("")]
		public string LocalHost {
			get {
				return obj.get_LocalHost();
			}
			set {
				try { 
					obj.set_LocalHost(value);
				} catch (nsoftware.core.CoreException e) { 
					throw new BribeNexNetclockException(e);
				}
			}
		}

		/// <summary>
		/// The time returned by the TimeServer converted to local time.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[Category("NetClock")]
		[Browsable(false)]
		[Description("The time returned by the TimeServer converted to local time.")]
		[DefaultValue("")]
		public string LocalTime {
			get {
				return obj.get_LocalTime();
			}
		}

		/// <summary>
		/// Reads or sets the protocol used by the component.
		/// </summary>
		[Category("NetClock")]
		[Browsable(true)]
		[DefaultValue(NetclockProtocols.tpTime)]
		[Description("The protocol used by the component.")]
		public NetclockProtocols Protocol {
			get {
				// The enum is converted to and from the core's int, so enum values must match the
				// core's numbering.
				return (NetclockProtocols) obj.get_Protocol();
			}
			set {
				try { 
					obj.set_Protocol((int) value);
				} catch (nsoftware.core.CoreException e) { 
					throw new BribeNexNetclockException(e);
				}
			}
		}

		/// <summary>
		/// The time returned by the TimeServer .
		/// </summary>
		[Category("NetClock")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ReadOnly(true)]
		[DefaultValue("")]
		[Description("The time returned by the TimeServer .")]
		public string ServerTime {
			get {
				return obj.get_ServerTime();
			}
		}

		/// <summary>
		/// Reads or sets a timeout for the component.
		/// <para>This property is used to set a timeout for the component. If the timeout expires and the operation has not yet completed, the component fires Error and returns control to the caller.  The timeout is chosen by setting the Timeout property to a positive integer, which represents the length of the timeout in seconds.  If this property is set to 0, the component will not timeout.</para>
		/// </summary>
		[Category("NetClock")]
		[Browsable(true)]
		[DefaultValue(60)]
		[Description("A timeout for the component.")]
		public int Timeout {
			get {
				return obj.get_Timeout();
			}
			set {
				try { 
					obj.set_Timeout(value);
				} catch (nsoftware.core.CoreException e) { 
					throw new BribeNexNetclockException(e);
				}
			}
		}

		/// <summary>
		/// Reads or sets the UDP port where the time server is listening.
		/// <para>This property is used to specify the port where the time server is listening. The default port is 37.</para>
		/// </summary>
		[Category("NetClock")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The UDP port where the remote Time server is listening.")]
		[DefaultValue(37)]
		public int TimePort {
			get {
				return obj.get_TimePort();
			}
			set {
				try { 
					obj.set_TimePort(value);
				} catch (nsoftware.core.CoreException e) { 
					throw new BribeNexNetclockException(e);
				}
			}
		}

		/// <summary>
		/// Reads or sets the time server to request the time from.
		/// <para>This property is used to specify the IP address of the time server to request the time from.</para>
		/// </summary>
		[Category("NetClock")]
		[Browsable(true)]
		[Description("The time server to request the time from.")]
		[DefaultValue("clock.nist.gov")]
		public string TimeServer {
			get {
				return obj.get_TimeServer();
			}
			set {
				try { 
					obj.set_TimeServer(value);
				} catch (nsoftware.core.CoreException e) { 
					throw new BribeNexNetclockException(e);
				}
			}
		}
		/// <summary>
		/// Sets or retrieves a configuration setting.
		/// <para>This method is called by the application to set the value of a configuration setting.  </para>
		/// <para>Configuration settings are similar to properties, except that they are not intended to be used in common programming situations.  Rather, they are rarely-used settings that allow access to new or special-case features.</para>
		/// </summary>
		/// <param name="configurationString">The configuration setting to be set or retrieved.  Please see the Remarks for a list of valid configurations.</param>
		public string Config(string configurationString) {
			// Hands the stored runtime key to ProcessStateData once, before the first call reaches
			// the core. Every public method repeats this guard.
			if(!rtk_pass) {
				CoreUtilsWeb.ProcessStateData(43,typeof(Netclock),rtk);
				rtk_pass = true;
			}
			try { return obj.SetConfig(configurationString); } 
			catch (nsoftware.core.CoreException e) { 
				throw new BribeNexNetclockException(e);
			}
		}

		/// <summary>
		/// This method performs any pending events, but does not block.
		/// <para>If no events are pending, it returns immediately.</para>
		/// <para>To break from the thread blocking, developers should use the <see cref="Interrupt" qualify="true"/> method.</para>
		/// </summary>
		public void DoEvents() {
			if(!rtk_pass) {
				CoreUtilsWeb.ProcessStateData(43,typeof(Netclock),rtk);
				rtk_pass = true;
			}
			try { obj.DoEvents(); }
			catch (nsoftware.core.CoreException e) { 
				throw new BribeNexNetclockException(e);
			}
		}

		/// <summary>
		/// Actively gets the current date and time from the server and set it on the machine running the component.
		/// </summary>
		public void GetAndSetTime() {
			// Changes the clock of the machine running this code, not only the reported time.
			if(!rtk_pass) {
				CoreUtilsWeb.ProcessStateData(43,typeof(Netclock),rtk);
				rtk_pass = true;
			}
			try { obj.GetAndSetTime(); }
			catch (nsoftware.core.CoreException e) { 
				throw new BribeNexNetclockException(e);
			}
		}

		/// <summary>
		/// Actively gets the current date and time from the server.
		/// </summary>
		public void GetTime() {
			if(!rtk_pass) {
				CoreUtilsWeb.ProcessStateData(43,typeof(Netclock),rtk);
				rtk_pass = true;
			}
			try { obj.GetTime(); }
			catch (nsoftware.core.CoreException e) { 
				throw new BribeNexNetclockException(e);
			}
		}

		/// <summary>
		/// Interrupt the current method.
		/// <para>This method will interrupt any lengthy operation currently in progress or cause the next lengthy operation that is called to exit immediately. Any lengthy method or property can be interrupted. The method that was interrupted will exit silently. If the interrupt method is called when no method is in progress, it will cause the next lengthy method to exit immediately.</para>
		/// </summary>
		public void Interrupt() {
			if(!rtk_pass) {
				CoreUtilsWeb.ProcessStateData(43,typeof(Netclock),rtk);
				rtk_pass = true;
			}
			try { obj.Interrupt(); }
			catch (nsoftware.core.CoreException e) { 
				throw new BribeNexNetclockException(e);
			}
		}

		/// <summary>
		/// Private token for LockContext and UnlockContext, so outside code cannot unlock the
		/// context.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		public delegate void OnErrorHandler(object sender, NetclockErrorEventArgs e);
	}
}
