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
	/// The Mx component allows the user to query the DNS for Mail Exchangers responsible for a given domain.
	/// </summary>
	[DefaultEvent("OnResponse")]
	[LicenseProvider(typeof(nsoftware.BribeNex.MxExtraValues))]
	public class Mx : System.Web.UI.Control, nsoftware.core.IMxEvents {
		/// <summary>
		/// Wrapped core object; every property and method forwards to it. It stays null if the core
		/// constructor throws CoreException, and later member access then fails.
		/// </summary>
		internal nsoftware.core.MxCore obj;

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
		/// Mx default constructor
		/// </summary>
		public Mx():this(null){
		}

		/// <summary>
		/// Set after the first call that passes rtk to ProcessStateData, so that call happens only
		/// once per instance.
		/// </summary>
		private bool rtk_pass = false;
		/// <summary>
		/// Mx constructor
		/// </summary>
		/// <param name="container">The container Form or UserControl of this component</param>
		public Mx(System.ComponentModel.IContainer container){
			// Holds the caller's licence context so it can be put back after validation.
			LicenseContext prev;
			// Joins the designer container so the container disposes this component with the form.
			if (container!=null) 
				container.Add(this);
			try {
				// Timeout is set here so the core matches the DefaultValue(60) attribute on
				// Timeout.
				obj=new nsoftware.core.MxCore(this, this);
				obj.set_Timeout(60);
			} catch (nsoftware.core.CoreException) { 
			}

			// In a live web request, validation runs under a WebLicenseContext. Elsewhere it uses
			// the current context, and a failed check there throws out of the constructor.
			if (GetHttpContext()!=null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime){
				// LicenseManager.CurrentContext is process-wide, so swapping it is serialized
				// across threads.
				lock( typeof( LicenseManager ) ) {
					prev = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new WebLicenseContext();
						// LockContext stops other code from changing CurrentContext until
						// UnlockContext is called with the same object.
						LicenseManager.LockContext(licenseManagerLock);
						LicenseManager.Validate(typeof(Mx), this);
					} catch (Exception) {
                    }finally{
						// Unlock comes before restoring prev, because setting CurrentContext while
						// it is locked would throw.
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = prev; 
					}
				} 
			}else{
				// Only this path keeps the licence, and MyDispose releases it.
				lob = LicenseManager.Validate(typeof(Mx), this);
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
		[Category("MX")]
		[Browsable(false)]
		[DefaultValue("")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string RuntimeLicense {
			get {
				// A key that is already set or cached wins over deriving one.
				if(rtk != null && rtk.Length>0) return rtk;
				try {
					int stateField=0;
					// Any failure while deriving the key is swallowed, and the getter then returns
					// an empty string rather than null.
					rtk = CoreUtilsWeb.ProcessStateData(29,typeof(Mx),ref stateField);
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

		/// <summary>
		/// Placeholders: {0} is the control, {1} its ID, {2} the product line.
		/// </summary>
		static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

		[DefaultValue("IP*Works! V8 - www.nsoftware.com")]
		[Description("Information about the component. Click to visit the product web page.")]
		[Editor(typeof(AboutMxTypeEditor), typeof(UITypeEditor))]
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
		[Description("Fired for each MailServer accepting email for the domain.")]
			public event OnResponseHandler OnResponse;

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
		/// Runs when the core reports an error. An exception thrown by the handler is passed back
		/// to the core as error -1 rather than escaping here.
		/// </summary>
		void nsoftware.core.IMxEvents.FireOnError(int errorCode, string description){
			if (OnError != null) {
				MxErrorEventArgs e=new MxErrorEventArgs();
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
		/// Called once for each mail server found for the resolved domain.
		/// </summary>
		void nsoftware.core.IMxEvents.FireOnResponse(int requestId, string domain, string mailServer, int precedence, int timeToLive, int statusCode, string description, bool authoritative){
			if (OnResponse != null) {
				MxResponseEventArgs e=new MxResponseEventArgs();
				e._RequestId = requestId;
				e._Domain = domain;
				e._MailServer = mailServer;
				e._Precedence = precedence;
				e._TimeToLive = timeToLive;
				e._StatusCode = statusCode;
				e._Description = description;
				e._Authoritative = authoritative;
				try {
					// If the handler throws, the failure is sent to the core as error -1 and also
					// raised as OnError with the same message.
					OnResponse(this, e);
				} catch (Exception ex) {
					nsoftware.core.CoreException fex = new nsoftware.core.CoreException(ex, -1, "External application error: "+ ex.Message);
					obj.RaiseError(fex);
					if (OnError != null) {
						MxErrorEventArgs er=new MxErrorEventArgs();
						er._ErrorCode = -1;
						er._Description = fex.Message;
						OnError(this, er);
					}
				}
			}
		}

		/// <summary>
		/// Reads or sets the port where the DNS server is listening.
		/// <para>The port where the DNS server is listening. The default port is 53.</para>
		/// </summary>
		[Category("MX")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The port where the DNS server is listening.")]
		[DefaultValue(53)]
		public int DNSPort {
			get {
				return obj.get_DNSPort();
			}
			set {
				try { 
					obj.set_DNSPort(value);
				} catch (nsoftware.core.CoreException e) { 
					throw new BribeNexMxException(e);
				}
			}
		}

		/// <summary>
		/// Reads or sets the address of the DNS Server.
		/// <para>This property is used to specify the address of the DNS server if the server is not automatically determined. Some components automatically determine the correct DNS server by querying your router or ISP. You can use the <see cref="DNSServer" qualify="true"/> property to override the address the component has obtained or to provide a DNS server address when the component is not able to determine it (for example in offline situations).</para>
		/// </summary>
		[Category("MX")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The address of the DNS Server.")]
		[DefaultValue("")]
		public string DNSServer {
			get {
				return obj.get_DNSServer();
			}
			set {
				try { 
					obj.set_DNSServer(value);
				} catch (nsoftware.core.CoreException e) { 
					throw new BribeNexMxException(e);
				}
			}
		}

		/// <summary>
		/// Reports the current status of the component.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("MX")]
		[Browsable(true)]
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
		[Category("MX")]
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
					throw new BribeNexMxException(e);
				}
			}
		}

		/// <summary>
		/// Mail server with lowest precedence value (lowest cost to reach).
		/// </summary>
		[Category("MX")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue("")]
		[Description("Mail server with lowest precedence value (lowest cost to reach).")]
		public string MailServer {
			get {
				return obj.get_MailServer();
			}
		}

		/// <summary>
		/// Reads or sets identifies each request.
		/// </summary>
		[Category("MX")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Identifies each request.")]
		[DefaultValue(0)]
		public int RequestId {
			get {
				return obj.get_RequestId();
			}
			set {
				try { 
					obj.set_RequestId(value);
				} catch (nsoftware.core.CoreException e) { 
					throw new BribeNexMxException(e);
				}
			}
		}

		/// <summary>
		/// The Status property contains the status of the request.
		/// <para>The status of the request is empty while the request is in progress. Upon successful completion of the request the status is updated to "OK". If an error is encountered, the status is updated to contain the encountered error message.</para>
		/// </summary>
		[Category("MX")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue("")]
		[Description("Status of the request: empty while in progress, 'OK' or error message upon completition.")]
		public string Status {
			get {
				return obj.get_Status();
			}
		}

		/// <summary>
		/// Reads or sets a timeout for the component.
		/// <para>This property is used to set a timeout for the component. If the timeout expires and the operation has not yet completed, the component fires Error and returns control to the caller.  The timeout is chosen by setting the Timeout property to a positive integer, which represents the length of the timeout in seconds.  If this property is set to 0, the component will not timeout.</para>
		/// </summary>
		[Category("MX")]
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
					throw new BribeNexMxException(e);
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
				CoreUtilsWeb.ProcessStateData(29,typeof(Mx),rtk);
				rtk_pass = true;
			}
			try { return obj.SetConfig(configurationString); } 
			catch (nsoftware.core.CoreException e) { 
				throw new BribeNexMxException(e);
			}
		}

		/// <summary>
		/// This method performs any pending events, but does not block.
		/// <para>If no events are pending, it returns immediately.</para>
		/// <para>To break from the thread blocking, developers should use the <see cref="Interrupt" qualify="true"/> method.</para>
		/// </summary>
		public void DoEvents() {
			if(!rtk_pass) {
				CoreUtilsWeb.ProcessStateData(29,typeof(Mx),rtk);
				rtk_pass = true;
			}
			try { obj.DoEvents(); }
			catch (nsoftware.core.CoreException e) { 
				throw new BribeNexMxException(e);
			}
		}

		/// <summary>
		/// Interrupt the current method.
		/// <para>This method will interrupt any lengthy operation currently in progress or cause the next lengthy operation that is called to exit immediately. Any lengthy method or property can be interrupted. The method that was interrupted will exit silently. If the interrupt method is called when no method is in progress, it will cause the next lengthy method to exit immediately.</para>
		/// </summary>
		public void Interrupt() {
			if(!rtk_pass) {
				CoreUtilsWeb.ProcessStateData(29,typeof(Mx),rtk);
				rtk_pass = true;
			}
			try { obj.Interrupt(); }
			catch (nsoftware.core.CoreException e) { 
				throw new BribeNexMxException(e);
			}
		}

		/// <summary>
		/// Resolves an email address to a list of host names where email is accepted.
		/// <para>The component attempts to resolve an email address into a list of host names which represent the servers that accept email for the given email address. [<i>Note: The information presented here requires some understanding of the structure of an email address. Please see <a href="mailbox">RFC 822 -- 6.1</a> for more information.</i>]</para>
		/// <para>First an email address is composed of a Local Part and a Domain. For example user@example.com is a valid email address. The local part is user while the domain is example.com. So how is the email delivered to example.com? If we just perform a regular name lookup on example.com, the host is either not found, or the IP address returned is of a host that does not accept email. Instead, we perform a special lookup on example.com to determine the host or hosts responsible for accepting email for example.com. This special lookup is an MX record lookup. MX records contain the name of a host as well as an associated precedence.  The precedence is used to sort the hosts from most important to least important. The qualifier is a 16 bit literal value which is associated with each exchange host.  Given a set of (Qualifier, HostName) pairs, exchange hosts are tried in order of lowest precedence to highest, so that exchanges of equal precedence may be selected randomly.</para>
		/// <para>This component discovers the set of (Qualifier, HostName) pairs for a given domain. See the events that the component fires for details.</para>
		/// </summary>
		/// <param name="emailAddress">The email address to resolve to a group of hosts.</param>
		public void Resolve(string emailAddress) {
			if(!rtk_pass) {
				CoreUtilsWeb.ProcessStateData(29,typeof(Mx),rtk);
				rtk_pass = true;
			}
			// A failure in the core is rethrown as BribeNexMxException, so callers only have to
			// catch one type.
			try { obj.Resolve(emailAddress); }
			catch (nsoftware.core.CoreException e) { 
				throw new BribeNexMxException(e);
			}
		}

		/// <summary>
		/// Private token passed to LockContext and UnlockContext. No outside code holds it, so no
		/// outside code can unlock the context.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		public delegate void OnErrorHandler(object sender, MxErrorEventArgs e);
		public delegate void OnResponseHandler(object sender, MxResponseEventArgs e);
	}
}
