/*
 * Exposes a UDP send-and-receive endpoint as an ASP.NET server control. Every property and method
 * forwards to one inner ipw80a5 object, and any ipw80dh it throws is rethrown as
 * BribeNexUdpportException. The inner object calls back through the three ipw80b0.a overloads,
 * which raise OnDataIn, OnError and OnReadyToSend and pass handler exceptions back to it. The
 * constructor validates a license through UdpportExtraValues, and Config, DoEvents and Send hand
 * the runtime key over once per instance before their first use.
 */
namespace nsoftware.BribeNex {
	using System;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.UI;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Runtime.CompilerServices;
using nsoftware.BribeNex;
	using nsoftware.core;
	using nsoftware.core.j2cs;

	/// <summary>
	/// The license provider attribute makes LicenseManager.Validate in the constructor go through
	/// UdpportExtraValues.GetLicense.
	/// </summary>
	[LicenseProviderAttribute(typeof(nsoftware.BribeNex.UdpportExtraValues))]
	[DefaultEvent("OnReadyToSend")]
	public class Udpport : System.Web.UI.Control, ipw80b0 {
		/// <summary>
		/// Created in the constructor; it receives this instance twice, so it can call back through
		/// ipw80b0. Nearly every member below reads or writes it.
		/// </summary>
		internal ipw80a5 obj;
		/// <summary>
		/// Cached runtime key, filled lazily by the RuntimeLicense getter or by GetLicense. Null
		/// means not yet known.
		/// </summary>
		private string rtk;
		public Udpport():this((IContainer)null)  {
		}
		/// <summary>
		/// Becomes true once ipw80d9.a has accepted rtk in Config, DoEvents or Send. If that call
		/// throws, the flag stays false and the next call retries.
		/// </summary>
		private bool rtk_pass = false;
		public Udpport(IContainer container)  {
			LicenseContext previouscontext;
			if (container != null) container.Add(this);
			try {
				// The four calls below are the same setters that LocalPort, RemoteHost, RemotePort
				// and TimeToLive use. They reset the inner object to 0, "", 0 and 0.
				obj = new ipw80a5(this, this);
				obj.o(0);
				obj.f("");
				obj.l(0);
				obj.b9(0);
			}
			catch(ipw80dh ipwe) {
			}
				// Outside an HTTP request, or at design time, validation runs normally and the
				// returned license is kept in lob. Inside a request at runtime, validation runs
				// under a temporary license context instead.
				if (!(GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime))
					lob = LicenseManager.Validate(typeof(Udpport), this);
		else
		{
			// Taking the lock on the LicenseManager type serialises swaps of the process-wide
			// CurrentContext. Without it, two controls built at once could restore each other's
			// context.
			lock(typeof(LicenseManager)) 
			{
				previouscontext = LicenseManager.CurrentContext;
				try 
				{
					// The ipw80av context stays in place only for this one Validate call. The
					// finally block restores the previous context even when validation throws.
					LicenseManager.CurrentContext = new ipw80av();
					LicenseManager.LockContext(licenseManagerLock);
					LicenseManager.Validate(typeof(Udpport), this);
				}
				catch(System.Exception eee2214)
				{ 
				}
				finally
				{
					LicenseManager.UnlockContext(licenseManagerLock);
					LicenseManager.CurrentContext = previouscontext;
				}
			}
		}
		}
		/// <summary>
		/// Only set on the non-request branch of the constructor. MyDispose releases it.
		/// </summary>
		private License lob;

		/// <summary>
		/// Disposes the license first, then the inner object. lob is nulled so that a second
		/// Dispose does not dispose it again.
		/// </summary>
		private void MyDispose()  {
			if (lob != null) {
					lob.Dispose();
					lob = null;
			}

			obj.Dispose();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("UDPPort")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[Browsable(false), DefaultValue("")]
		public string RuntimeLicense
		{
			get
			{
				// A non-empty cached key short-circuits the lookup. An empty string counts as
				// missing, so it is looked up again.
				if (rtk != null && rtk.Length > 0)
					return rtk;
				try
				{
					int status = 0;
					rtk = ipw80d9.a(13,typeof(Udpport),ref status);
				}
				catch(System.Exception eee2997)
				{
				}
				// Callers never see null. A failed or null lookup returns "" and leaves rtk null,
				// so the next read tries again.
				return rtk == null ? "" : rtk;		}
			set
			{
				// Null and "" leave the key unchanged. "-" is stored and then cleared at once, so
				// rtk ends as null. Any other value, say "abc", replaces the cached key.
				if (value != null && value.Length > 0)
					rtk = value;
				if (value == "-")
					rtk = null;
			}
		}
		public override void Dispose() {
			// base.Dispose runs in the finally block, so the control is still torn down if
			// disposing the inner object throws.
			try {
				MyDispose();
			} finally {
				base.Dispose();
			}
		}


		/// <summary>
		/// Renders the placeholder box only when there is no current HTTP request, as on a design
		/// surface. During real requests the control emits no markup.
		/// </summary>
		protected override void Render(HtmlTextWriter output) {

			if (HttpContext.Current == null)
			{output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
			}
		}
		private static object GetHttpContextBase()
		{
			return HttpContext.Current;
		}
		/// <summary>
		/// Any exception from reading HttpContext.Current becomes null, so the constructor then
		/// treats the call as having no HTTP context.
		/// </summary>
		private static object GetHttpContext()
		{
			try
			{
				return GetHttpContextBase();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Information about the component.
		/// </summary>
		 [Editor(typeof(nsoftware.BribeNex.AboutUdpportTypeEditor), typeof(UITypeEditor))]
		[ParenthesizePropertyName(true),Description("Information about the component. Click to visit the product web page.")]
		[DefaultValue("IP*Works! V8 - www.nsoftware.com")]
		public string About {
			// The fixed getter and ignored setter keep designer-serialised values from changing
			// the text.
			get { return "IP*Works! V8 - www.nsoftware.com"; }
			set { }
		}

/// This event is fired when data is received.
[Description("Fired when data is received.")]
public event OnDataInHandler OnDataIn;
public delegate void OnDataInHandler(object sender, UdpportDataInEventArgs e);

/// Information about errors during data delivery.
[Description("Information about errors during data delivery.")]
public event OnErrorHandler OnError;
public delegate void OnErrorHandler(object sender, UdpportErrorEventArgs e);

/// This event is fired when the component is ready to send data.
[Description("Fired when the component is ready to send data.")]
public event OnReadyToSendHandler OnReadyToSend;
public delegate void OnReadyToSendHandler(object sender, UdpportReadyToSendEventArgs e);

		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot { get { return obj.dj(); } set { obj.d(value); } }
		/// <summary>
		/// Callback for a received datagram. The event args are built only when OnDataIn has
		/// subscribers.
		/// </summary>
		void ipw80b0.a(byte[] datagram, string sourceAddress, int sourcePort)  {
			if (this.OnDataIn != null) {
				UdpportDataInEventArgs e = new UdpportDataInEventArgs();
				
				e._DatagramB = datagram;
				e._SourceAddress = sourceAddress;
				e._SourcePort = sourcePort;

				try {
					OnDataIn(this, e);
				} catch (Exception ex_e) {
					// A handler failure is wrapped with code -1 and the prefixed message, and
					// handed to the inner object. OnError is then raised with the same code and
					// text.
					ipw80dh ex = new ipw80dh(ex_e, -1, "External application error: " + ex_e.Message);
					obj.ag(ex);
					if (this.OnError != null) {
						UdpportErrorEventArgs e_OnError = new UdpportErrorEventArgs();
						e_OnError._ErrorCode = -1;
						e_OnError._Description = ex.Message;
						OnError(this, e_OnError);
					}
				}
			}
		}

		/// <summary>
		/// Callback for an error report from the inner object.
		/// </summary>
		void ipw80b0.a(int errorCode, string description) {

			if (this.OnError != null) {
				UdpportErrorEventArgs e = new UdpportErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;

				try {
					OnError(this, e);
				} catch (Exception ex_e) {
					// An exception from an OnError handler goes only to the inner object. OnError
					// is not raised again, which avoids re-entering the failing handler.
					ipw80dh ex = new ipw80dh(ex_e, -1, "External application error: " + ex_e.Message);
					obj.ag(ex);
				}
			}
		}

		/// <summary>
		/// Callback raised when sending is possible. Handler failures follow the same wrap, ag and
		/// OnError path as in the OnDataIn callback.
		/// </summary>
		void ipw80b0.a()  {
			if (this.OnReadyToSend != null) {
				UdpportReadyToSendEventArgs e = new UdpportReadyToSendEventArgs();
				try {
					OnReadyToSend(this, e);
				} catch (Exception ex_e) {
					ipw80dh ex = new ipw80dh(ex_e, -1, "External application error: " + ex_e.Message);
					obj.ag(ex);
					if (this.OnError != null) {
						UdpportErrorEventArgs e_OnError = new UdpportErrorEventArgs();
						e_OnError._ErrorCode = -1;
						e_OnError._Description = ex.Message;
						OnError(this, e_OnError);
					}
				}
			}
		}


/// Enables or disables data reception (the DataIn event).
[Description("Enables or disables data reception (the DataIn event).")]
[Category("UDPPort")]
[Browsable(false)]		
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
[DefaultValue(true)]		public bool AcceptData { 
			get {
				return obj.am();
			}			
			set {
				try {
					obj.g(value);

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
			}
		}
 

/// Enables or disables sending and receiving of data.
[Description("Enables or disables sending and receiving of data.")]
[Category("UDPPort")]
[Browsable(false)]		
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
[DefaultValue(false)]		public bool Active { 
			get {
				return obj.j();
			}			
			set {
				try {
					obj.e(value);

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
			}
		}
 

/// A string of data to be sent to the remote host.  Write-only property.
[Description("A string of data to be sent to the remote host.  Write-only property.")]
[Category("UDPPort")]
[Browsable(false)]		
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public byte[] DataToSendB { 
			// Write-only in practice: the getter ignores any stored data and returns a fresh empty
			// array.
			get { return new byte[0]; }			
			set {
				try {
					// The array is cloned, so later changes to the caller's array do not reach the
					// inner object. Null is passed on as null.
					obj.a(value!= null ? (byte[])value.Clone() : null);

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
			}
		}
		
		/// A string of data to be sent to the remote host.  Write-only property.
		[Description("A string of data to be sent to the remote host.  Write-only property.")]
		[Category("UDPPort")]
		[Browsable(false)]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		[DefaultValue("")]		public string DataToSend { 
			// Write-only like DataToSendB. The setter converts the string with ipw80f.a and then
			// takes the same path as a byte array.
			get { return ""; }			
			set {
				try {
					obj.a(ipw80f.a(value));

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
			}
		}

		public void SetDataToSend(byte[] value, int offset, int length) {try {
					// Sends only the slice starting at offset with the given length. ipw80fa.j
					// builds that slice before it reaches the inner object.
					obj.a(ipw80fa.j(value, offset, length));

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
			}
 

/// If set to True, forces the socket to send data directly to interface (no routing).
[Description("If set to True, forces the socket to send data directly to interface (no routing).")]
[Category("UDPPort")]
[Browsable(false)]		
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
[DefaultValue(false)]		public bool DontRoute { 
			get {
				return obj.ac();
			}			
			set {
				try {
					obj.d(value);

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
			}
		}
 

/// The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
[Category("UDPPort")]
[Browsable(true)]		
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
[DefaultValue("")]		public string LocalHost { 
			get {
				return obj.t();
			}			
			set {
				try {
					obj.h(value);

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
			}
		}
 

/// The UDP port in the local host where UDPPort binds.
[Description("The UDP port in the local host where UDPPort binds.")]
[Category("UDPPort")]
[Browsable(true)]		
[DefaultValue(0)]		public int LocalPort { 
			get {
				return obj.aa();
			}			
			set {
				try {
					obj.o(value);

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
			}
		}
 

/// The address of the remote host.  Domain names are resolved to IP addresses.
[Description("The address of the remote host.  Domain names are resolved to IP addresses.")]
[Category("UDPPort")]
[Browsable(true)]		
[DefaultValue("")]		public string RemoteHost { 
			get {
				return obj.u();
			}			
			set {
				try {
					obj.f(value);

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
			}
		}
 

/// The UDP port in the remote host.
[Description("The UDP port in the remote host.")]
[Category("UDPPort")]
[Browsable(true)]		
[DefaultValue(0)]		public int RemotePort { 
			get {
				return obj.v();
			}			
			set {
				try {
					obj.l(value);

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
			}
		}
 

/// The maximum number of subnets that a datagram can traverse.
[Description("The maximum number of subnets that a datagram can traverse.")]
[Category("UDPPort")]
[Browsable(true)]		
[DefaultValue(0)]		public int TimeToLive { 
			get {
				return obj.b8();
			}			
			set {
				try {
					obj.b9(value);

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
			}
		}

		/// <summary>
		/// Returns whatever the inner object returns for the configuration string. The key hand-off
		/// happens first.
		/// </summary>
		public string Config(string configurationString) {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(13, typeof(Udpport), rtk);
				rtk_pass = true;
			}
	
				try {
					return obj.a2(configurationString);

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
		}


		/// <summary>
		/// Lets the inner object process pending work. Callbacks, and so events, may fire during
		/// this call.
		/// </summary>
		public void DoEvents() {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(13, typeof(Udpport), rtk);
				rtk_pass = true;
			}
	
				try {
					obj.c9();

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
		}


		/// <summary>
		/// Any ipw80dh from the inner object reaches callers as BribeNexUdpportException, like every
		/// other member here.
		/// </summary>
		public void Send(byte[] text) {
			// The runtime key is passed before the first send of this instance. Only after the
			// call succeeds does rtk_pass stop the hand-off from repeating.
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(13, typeof(Udpport), rtk);
				rtk_pass = true;
			}
	
				try {
					obj.b(text);

				}
				catch(ipw80dh e) {
	
					throw (new BribeNexUdpportException(e));
				}
		}


		/// <summary>
		/// One lock token shared by all instances for LockContext and UnlockContext. The unlock
		/// must use this same object.
		/// </summary>
		static readonly object licenseManagerLock = new object();
		
		/// <summary>
		/// Placeholders: {0} is the control formatted as a string, {1} its ID and {2} the caption
		/// passed from Render.
		/// </summary>
		private static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n              <tr><td>{2}</td></tr>\r\n            </table>";
	}

	internal class UdpportExtraValues : LicenseProvider {
		/// <summary>
		/// Always returns a non-null ipw80c unless the context is null. At runtime a saved key
		/// gives a keyed ipw80c. Otherwise a key is looked up, saved into the context and an
		/// unkeyed ipw80c is returned.
		/// </summary>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
			int status= 0;
			ipw80c lic = null;
			string tmp;

			if (null == context) return null; 
			
			if (context.UsageMode == LicenseUsageMode.Runtime) {
				tmp = context.GetSavedLicenseKey(type, null);
				if (tmp != null) {
					// The saved key is passed with a trailing null character appended. The same
					// key is also copied into the control's RuntimeLicense, so Config, DoEvents
					// and Send can hand it on later.
					lic = new ipw80c(ipw80fa.d(tmp + '\0'));
					Udpport ctl = (Udpport)instance;
					ctl.RuntimeLicense = tmp;
				}

				if (lic != null) return lic;
			}
			if (lic == null) {
				tmp = null;
				try {
					tmp = ipw80d9.a(13, type, ref status);
				}
				catch (Exception) {}
				// A non-null looked-up key is saved in the context. Later runtime contexts can
				// then return it from GetSavedLicenseKey.
				if (tmp != null) context.SetSavedLicenseKey(type, tmp);
			}
			return new ipw80c(null);
		}
	} 

	/// <summary>
	/// Designer editor for the About property. EditValue passes 13, the same first argument used in
	/// the license calls, to the base editor's a method.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AboutUdpportTypeEditor : nsoftware.core.ipw80e0  {
		/// <summary /> 
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)  {
			return a(13, context, provider, value);
		}
}
}
