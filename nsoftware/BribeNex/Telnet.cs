using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using nsoftware.core;
using System.Web;
using System.Web.UI;

namespace nsoftware.BribeNex {
	/// <summary>The Telnet Control allows you to send and receive data to and from a Telnet server using the Telnet protocol.</summary>
	[DefaultEvent("OnWont")]
	[LicenseProvider(typeof(TelnetExtraValues))]
	public class Telnet : System.Web.UI.Control, core.ipw80cf
	{
		/// <summary>
		/// The properties below read and write this object directly. Apart from the licence key and
		/// the event handlers, the wrapper keeps no state of its own.
		/// </summary>
		internal core.ipw80ei obj;
		/// <summary>
		/// One static object, because UnlockContext has to receive the same object that LockContext
		/// was given.
		/// </summary>
		private static readonly Object licenseManagerLock = new Object();
		/// <summary>
		/// Placeholders are {0} the control itself, {1} its ID and {2} a line of HTML. The template
		/// is shared by all instances and used only at design time.
		/// </summary>
		private static string aspxRenderTemplate = 
			@"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

		/// <summary>
		/// Cached runtime key. Null and "" both mean it has not been obtained yet.
		/// </summary>
		private string rtk;
		/// <summary>
		/// Becomes true after the first licence check in Config, Connect, Disconnect, DoEvents or
		/// Send.
		/// </summary>
		private bool rtk_pass = false;

		#region Member Fields

		/// <summary>
		/// Filled only in the non-web branch of the constructor. It stays null when validation ran
		/// under an HTTP request.
		/// </summary>
		private License lob;
		/// <summary>
		/// Handler fields are changed only inside the synchronized add and remove accessors below.
		/// </summary>
		private OnCommandHandler onCommand;
		private OnConnectedHandler onConnected;
		private OnConnectionStatusHandler onConnectionStatus;
		private OnDataInHandler onDataIn;
		private OnDisconnectedHandler onDisconnected;
		private OnDoHandler onDo;
		private OnDontHandler onDont;
		private OnErrorHandler onError;
		private OnReadyToSendHandler onReadyToSend;
		private OnSubOptionHandler onSubOption;
		private OnWillHandler onWill;
		private OnWontHandler onWont;
		
		#endregion
		
		#region Object Life Cycle

		#region "HttpContext Helpers"

		private static object GetHttpContextBase()
		{
			return HttpContext.Current;
		}

		/// <summary>
		/// Any exception while reading the current context counts as "no web context", so the
		/// constructor takes the non-web licence path instead of failing.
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

		#endregion

		/// <summary>Creates an instance of Telnet.</summary>
		public Telnet()
			: this(null)
		{
		}

		/// <summary>Creates an instance of Telnet.</summary>
		public Telnet(System.ComponentModel.IContainer container)
		{
			// Registering with the container lets the container dispose this control along with
			// itself.
			if (container != null) container.Add(this);

			// An ipw80dh thrown during this setup is dropped. The values after the failing call
			// are then not applied, and construction still goes on to the licence check.
			try 
			{
				// These calls set KeepAlive (false), Linger (true), LocalPort (0), RemoteHost
				// (""), Timeout (0) and Transparent (false), judging by the core call each
				// property setter makes. The values match those properties' DefaultValue
				// attributes. The designer leaves a property out of markup when it equals its
				// DefaultValue, so a value here and its attribute must change together.
				obj = new core.ipw80ei(this, this);
				((core.ipw80cr)obj).e(false);
				((core.ipw80cr)obj).j(true);
				obj.s(0);
				obj.a0("");
				obj.aq(0);
				obj.a(false);
			}
			catch (core.ipw80dh) {}

			// The substituted licence context is used only at runtime while a web request is
			// active. Design time, or no HttpContext, falls through to the plain Validate below.
			if ((GetHttpContext() != null) && ((System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime)))
			{
				// CurrentContext is static. Locking on the LicenseManager type object makes the
				// swap, validate and restore sequence one step at a time across all instances in
				// the process.
				lock(typeof(System.ComponentModel.LicenseManager))
				{
					// Saved so that the finally block can put the caller's context back.
					System.ComponentModel.LicenseContext licenseContext = System.ComponentModel.LicenseManager.CurrentContext;
					try
					{
						System.ComponentModel.LicenseManager.CurrentContext = new core.ipw80av();
						// Locking the context stops other code from replacing it while Validate
						// runs. UnlockContext must be given this same object.
						System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.Validate(typeof(Telnet), this);
					}
					catch (Exception)
					{
					}
					finally
					{
						// Unlock has to come before the restore, because LicenseManager will not
						// set CurrentContext while the context is locked.
						System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.CurrentContext = licenseContext;
					}
				}
			}
			else
			{
				// Validate throws LicenseException when no licence is granted, so construction
				// fails here. The returned License is held so that it can be disposed later.
				lob =  System.ComponentModel.LicenseManager.Validate(typeof(Telnet), this);
			}
		}

		/// <summary>
		/// lob is cleared after disposal so that a second call does not dispose it again.
		/// </summary>
		private void MyDispose()
		{
			if (lob != null)
			{
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
		}

		/// <summary>Runtime license key (derived automatically from the development license).</summary>
		[Browsable(false)]
		[DefaultValue("")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[Category("Telnet")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string RuntimeLicense
		{
			get
			{
				// A cached non-empty key is returned without fetching it again.
				if (rtk != null && rtk.Length > 0)
					return rtk;
				
				try
				{
					int tempInt = 0;
					// If this throws, rtk keeps its old value (null or ""). The getter then
					// returns "".
					rtk = core.ipw80d9.a(19, typeof(Telnet), ref tempInt);					
				}
				catch (Exception)
				{
				}	
				// Callers never receive null.
				return rtk ==  null ? "" : rtk;
			}
			// Null and "" are ignored and keep the current key. "-" has length 1, so it is first
			// stored and then cleared by the next test. Assigning "-" therefore resets the key,
			// and the next read fetches it again.
			set
			{
				if (null != value && value.Length > 0)
					rtk = value;
				if ("-" == value)
					rtk = null;
			}
		}

		/// <summary>Called by the .NET framework to destroy this component.</summary>
		public override void Dispose()
		{
			// base.Dispose runs even when MyDispose throws, so the Control's own cleanup is not
			// skipped.
			try
			{
				MyDispose();
			} 
			finally 
			{
				base.Dispose();
			}
		}
		
		/// <summary>Called by ASP.NET to produce a design-time rendering of the control.</summary>
		protected override void Render(HtmlTextWriter output) 
		{
			// The box is written only when there is no HttpContext, which is the design surface.
			// At runtime the control renders nothing.
			if (HttpContext.Current == null)
			{
				output.Write(string.Format(aspxRenderTemplate, this, this.ID, "Network Components V8 from Example Vendor - <a href='http://www.vendor.example/'>www.vendor.example</a>."));
			}
		}

		#endregion

		#region Properties
		/// <summary>Information about the component. Click to visit the product web page.</summary>
		[ParenthesizePropertyName(true)]
		[Description("Information about the component. Click to visit the product web page.")]
		[Editor(typeof(AboutTelnetTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("Network Components V8 - www.vendor.example")]
		public string About
		{
			get
			{
				// Constant text equal to the DefaultValue attribute, so the designer never writes
				// it to markup.
				return "Network Components V8 - www.vendor.example";
			}
			// Assignments are ignored.
			set 
			{
			}
		}

		#endregion
		
		#region Events

		/// <summary>Fired when a Telnet command comes from the Telnet server.</summary>
		[Description("Fired when a Telnet command comes from the Telnet server.")]
		public event OnCommandHandler OnCommand
		{
			// Synchronized on an instance accessor locks on this instance, so concurrent subscribe
			// and unsubscribe calls cannot lose a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onCommand += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onCommand -= value; }
		}
		
		/// <summary>Fired immediately after a connection completes (or fails).</summary>
		[Description("Fired immediately after a connection completes (or fails).")]
		public event OnConnectedHandler OnConnected
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onConnected += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onConnected -= value; }
		}
		
		/// <summary>Fired to indicate changes in connection state.</summary>
		[Description("Fired to indicate changes in connection state.")]
		public event OnConnectionStatusHandler OnConnectionStatus
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onConnectionStatus += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onConnectionStatus -= value; }
		}
		
		/// <summary>Fired when data is received from the remote host.</summary>
		[Description("Fired when data is received from the remote host.")]
		public event OnDataInHandler OnDataIn
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onDataIn += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onDataIn -= value; }
		}
		
		/// <summary>Fired when a connection is closed.</summary>
		[Description("Fired when a connection is closed.")]
		public event OnDisconnectedHandler OnDisconnected
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onDisconnected += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onDisconnected -= value; }
		}
		
		/// <summary>Fired when a Telnet DO OPTION command comes from the Telnet server.</summary>
		[Description("Fired when a Telnet DO OPTION command comes from the Telnet server.")]
		public event OnDoHandler OnDo
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onDo += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onDo -= value; }
		}
		
		/// <summary>Fired when a Telnet DONT OPTION command comes from the Telnet server.</summary>
		[Description("Fired when a Telnet DONT OPTION command comes from the Telnet server.")]
		public event OnDontHandler OnDont
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onDont += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onDont -= value; }
		}
		
		/// <summary>Information about errors during data delivery.</summary>
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onError += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onError -= value; }
		}
		
		/// <summary>Fired when the component is ready to send data.</summary>
		[Description("Fired when the component is ready to send data.")]
		public event OnReadyToSendHandler OnReadyToSend
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onReadyToSend += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onReadyToSend -= value; }
		}
		
		/// <summary>Fired when a Telnet suboption command comes from the Telnet server.</summary>
		[Description("Fired when a Telnet suboption command comes from the Telnet server.")]
		public event OnSubOptionHandler OnSubOption
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onSubOption += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onSubOption -= value; }
		}
		
		/// <summary>Fired when a Telnet WILL OPTION command comes from the Telnet server.</summary>
		[Description("Fired when a Telnet WILL OPTION command comes from the Telnet server.")]
		public event OnWillHandler OnWill
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onWill += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onWill -= value; }
		}
		
		/// <summary>Fired when a Telnet WONT OPTION command comes from the Telnet server.</summary>
		[Description("Fired when a Telnet WONT OPTION command comes from the Telnet server.")]
		public event OnWontHandler OnWont
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onWont += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onWont -= value; }
		}

		/// <summary>Gets or sets an object that can be used to synchronize access to this component.</summary>
		[Browsable(false)]
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot
		{
			get { return obj.dj(); }
			set { ((core.ipw80fk)obj).d(value); }
		}
		
		
		/// <summary>
		/// Callbacks from the core object. The event each one raises depends on the overload's name
		/// and parameter list, not on its argument names. a(int) raises OnCommand, b(int) OnDo,
		/// c(int) OnDont, d(int) OnWill and e(int) OnWont. Every dispatcher does nothing when its
		/// event has no subscriber.
		/// </summary>
		void core.ipw80cf.a(int commandCode) {
			if (onCommand != null) { 
				TelnetCommandEventArgs e = new TelnetCommandEventArgs();
				e._CommandCode = commandCode;
				// An exception from a handler does not escape into the core. It is wrapped with
				// error code -1 and the message prefixed "External application error: ", passed to
				// obj.ag, and then reported through OnError.
				try { onCommand(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (onError != null) { 
						TelnetErrorEventArgs e2 = new TelnetErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						onError(this, e2);
					}
				}
			}
		}
		void core.ipw80cf.a(int statusCode, string description) {
			if (onConnected != null) { 
				TelnetConnectedEventArgs e = new TelnetConnectedEventArgs();
				e._StatusCode = statusCode;
				e._Description = description;
				try { onConnected(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (onError != null) { 
						TelnetErrorEventArgs e2 = new TelnetErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						onError(this, e2);
					}
				}
			}
		}
		void core.ipw80cf.a(string connectionEvent, int statusCode, string description) {
			if (onConnectionStatus != null) { 
				TelnetConnectionStatusEventArgs e = new TelnetConnectionStatusEventArgs();
				e._ConnectionEvent = connectionEvent;
				e._StatusCode = statusCode;
				e._Description = description;
				try { onConnectionStatus(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (onError != null) { 
						TelnetErrorEventArgs e2 = new TelnetErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						onError(this, e2);
					}
				}
			}
		}
		/// <summary>
		/// The handler gets the array exactly as the core passed it, with no copy made here.
		/// </summary>
		void core.ipw80cf.a(byte[] text) {
			if (onDataIn != null) { 
				TelnetDataInEventArgs e = new TelnetDataInEventArgs();
				e._TextB = text;
				try { onDataIn(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (onError != null) { 
						TelnetErrorEventArgs e2 = new TelnetErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						onError(this, e2);
					}
				}
			}
		}
		void core.ipw80cf.b(int statusCode, string description) {
			if (onDisconnected != null) { 
				TelnetDisconnectedEventArgs e = new TelnetDisconnectedEventArgs();
				e._StatusCode = statusCode;
				e._Description = description;
				try { onDisconnected(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (onError != null) { 
						TelnetErrorEventArgs e2 = new TelnetErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						onError(this, e2);
					}
				}
			}
		}
		void core.ipw80cf.b(int optionCode) {
			if (onDo != null) { 
				TelnetDoEventArgs e = new TelnetDoEventArgs();
				e._OptionCode = optionCode;
				try { onDo(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (onError != null) { 
						TelnetErrorEventArgs e2 = new TelnetErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						onError(this, e2);
					}
				}
			}
		}
		void core.ipw80cf.c(int optionCode) {
			if (onDont != null) { 
				TelnetDontEventArgs e = new TelnetDontEventArgs();
				e._OptionCode = optionCode;
				try { onDont(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (onError != null) { 
						TelnetErrorEventArgs e2 = new TelnetErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						onError(this, e2);
					}
				}
			}
		}
		/// <summary>
		/// A failing error handler is not reported through OnError again, since that would re-enter
		/// this same method. The wrapped exception only goes to obj.ag.
		/// </summary>
		void core.ipw80cf.c(int errorCode, string description) {
			if (onError != null) { 
				TelnetErrorEventArgs e = new TelnetErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try { onError(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
				}
			}
		}
		/// <summary>
		/// OnReadyToSend carries no data, so its args object stays empty.
		/// </summary>
		void core.ipw80cf.a() {
			if (onReadyToSend != null) { 
				TelnetReadyToSendEventArgs e = new TelnetReadyToSendEventArgs();
				try { onReadyToSend(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (onError != null) { 
						TelnetErrorEventArgs e2 = new TelnetErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						onError(this, e2);
					}
				}
			}
		}
		void core.ipw80cf.b(byte[] subOption) {
			if (onSubOption != null) { 
				TelnetSubOptionEventArgs e = new TelnetSubOptionEventArgs();
				e._SubOptionB = subOption;
				try { onSubOption(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (onError != null) { 
						TelnetErrorEventArgs e2 = new TelnetErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						onError(this, e2);
					}
				}
			}
		}
		void core.ipw80cf.d(int optionCode) {
			if (onWill != null) { 
				TelnetWillEventArgs e = new TelnetWillEventArgs();
				e._OptionCode = optionCode;
				try { onWill(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (onError != null) { 
						TelnetErrorEventArgs e2 = new TelnetErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						onError(this, e2);
					}
				}
			}
		}
		void core.ipw80cf.e(int optionCode) {
			if (onWont != null) { 
				TelnetWontEventArgs e = new TelnetWontEventArgs();
				e._OptionCode = optionCode;
				try { onWont(this, e); } catch (Exception ex) {
					core.ipw80dh ex2 = new core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (onError != null) { 
						TelnetErrorEventArgs e2 = new TelnetErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						onError(this, e2);
					}
				}
			}
		}

			#endregion

		#region Properties for Config 

		/// <summary>A set of properties related to firewall access.</summary>
		/// <remarks><para>If SOCKSServer is left unassigned, system settings may be used if SOCKSSystem is let at the default value of <b>true</b>.</para></remarks>
		[Description("A set of properties related to firewall access.")]
		[Browsable(true)]
		[Category("Telnet")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Firewall Firewall
		{
			get
			{
			    {
					// Every read returns a new Firewall wrapper, or null when the core has none.
					// Compare values, not references.
					core.ipw80ae t = obj.cz();
					return (t == null ? null : new Firewall(t));
				}
			}
			set
			{
				// A null value is passed on as null. Core errors of type ipw80dh surface as
				// BribeNexTelnetException, as in every setter and method here. Other exception
				// types pass through unwrapped.
				try
				{	
					((core.ipw80cr)obj).a(value == null ? null : value.Unwrap());
				}
				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}
		
		/// <summary>
		/// The designer's serializer finds this method by its name, so it can stay private.
		/// Firewall is written to markup only when it is non-null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeFirewall() {
			return (this.Firewall != null);
		}


			/// <summary>Enables or disables data reception (the DataIn event).</summary>
		/// <remarks><para>The component will accept data from the remote host only when this property is set to <b>true</b>. The component will still be able to send data to the server regardless of the value of this property. In addition, the component will not accept data from the server after this property is set to <b>false</b>, but before the disconnection process is complete. In such a case, the data is discarded instead of being fired in the DataIn event.</para></remarks>
		[DefaultValue(true)]
		[Browsable(false)]
		[Category("Telnet")]
		[Description("Enables or disables data reception (the DataIn event).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AcceptData {
			get {
				return obj.cn();
			}
			set {
				try { ((core.ipw80cr)obj).f(value); }
				catch (core.ipw80dh ex) { throw new BribeNexTelnetException(ex); }
			}
		}

		/// <summary>The number of bytes actually sent after an assignment to DataToSend .</summary>
		/// <remarks><para>This property may not indicate the total number of bytes sent by a specific action.</para><para>This is a read-only property.</para></remarks>
		[Category("Telnet")]
		[DefaultValue(0)]
		[Description("The number of bytes actually sent after an assignment to DataToSend .")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int BytesSent {
			get {
				return obj.cw();
			}
		}

		/// <summary>A single character Telnet command code to be sent to the server.</summary>
		/// <remarks><para>This property specifies the character code to be sent to the server when the SendCommand method is called. Please see the Telnet Commands table in Technical Information for the valid ranges for this and the other Telnet codes.</para></remarks>
		[Category("Telnet")]
		[Browsable(false)]
		[Description("A single character Telnet command code to be sent to the server.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(0)]
		public int Command
		{
			get
			{
				// The setter hands the code to the core, and the getter always returns 0, never
				// what was assigned. 0 matches DefaultValue, so the designer never writes it.
				// DoOption, DontOption, WillOption and WontOption behave the same way.
				return 0;
			}
			set
			{
				try
				{
					obj.j(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>Triggers a connection or disconnection.</summary>
		/// <remarks><para>At design time, set this property to <b>true</b> to connect at runtime.</para><para>At runtime, if this property is set to <b>true</b>, the component will attempt to connect to the remote host using the remote host, remote port, and local port values as set by the RemoteHost, RemotePort, and LocalPort properties. If the connection is already established, setting this property to <b>true</b> will have no effect. </para><para>If this property is set to <b>false</b> during run time, the component will attempt to disconnect</para><para>This property is not available at design time.</para></remarks>
		[Category("Telnet")]
		[DefaultValue(false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Triggers a connection or disconnection.")]
		public bool Connected
		{
			get
			{
				return obj.cu();
			}
			set
			{
				try
				{
					((core.ipw80cr)obj).d(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>A string of data to be sent to the remote host.</summary>
		/// <remarks>If a string is assigned to this property, the component will attempt to send it to the remote host. If the component is not connected, it will return an error. If a component is sending data when called it will return an error.</remarks>
		[Browsable(false)]
		[Category("Telnet")]
		[Description("A string of data to be sent to the remote host.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte[] DataToSendB 
		{
			get
			{
				// Always an empty array, never what was assigned. The string counterparts likewise
				// always read back "".
				return new byte[0];
			}
			set
			{
				try
				{
					// Cloned so that changing the caller's array after assignment does not change
					// what was handed to the core. Null passes through as null.
					obj.h(value == null ? null : (byte[])value.Clone());
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Telnet")]
		[Description("A string of data to be sent to the remote host.")]
		[DefaultValue("")]
		public string DataToSend
		{
			get
			{
				return "";
			}
			set
			{
				try
				{
					// The string goes through core.j2cs.ipw80f before reaching the same core call
					// as DataToSendB. DoSubOption and UrgentData use the same conversion.
					obj.h(core.j2cs.ipw80f.a(value));
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}
		/// <summary>
		/// Passes the array, offset and length to ipw80fa.j instead of cloning. It ends in the same
		/// core call as DataToSendB.
		/// </summary>
		public void SetDataToSend(byte[] value, int offset, int length) {
			try { obj.h(core.ipw80fa.j(value, offset, length)); }
			catch (core.ipw80dh ex) { throw new BribeNexTelnetException(ex); }
		}

		/// <summary>A single character Telnet option code to be sent to the server with the Telnet DONT command.</summary>
		/// <remarks><para>This property specifies the character code to be sent to the server when the SendDontOption method is called. Please see the Telnet Commands table in Technical Information for most common commands and options.</para></remarks>
		[Category("Telnet")]
		[Browsable(false)]
		[DefaultValue(0)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("A single character Telnet option code to be sent to the server with the Telnet DONT command.")]
		public int DontOption
		{
			get
			{
				return 0;
			}
			set
			{
				try
				{
					obj.d(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>A single character Telnet option code to be sent to the server with the Telnet DO command.</summary>
		/// <remarks><para>This property specifies the character code to be sent to the server when the SendDoOption method is called. Please see the Telnet Commands table in Technical Information for most common commands and options.</para></remarks>
		[Category("Telnet")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(0)]
		[Description("A single character Telnet option code to be sent to the server with the Telnet DO command.")]
		public int DoOption
		{
			get
			{
				return 0;
			}
			set
			{
				try
				{
					obj.c(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>A Telnet suboption to send to the server with the suboption command.</summary>
		/// <remarks><para>The subnegotiation message is sent using this property when the SendSubOption method is called.</para></remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Category("Telnet")]
		[Description("A Telnet suboption to send to the server with the suboption command.")]
		public byte[] DoSubOptionB
		{
			get
			{
				return new byte[0];
			}
			set
			{
				try
				{
					obj.b(value == null ? null : (byte[])value.Clone());
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}
		[Browsable(false)]
		[Category("Telnet")]
		[Description("A Telnet suboption to send to the server with the suboption command.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public string DoSubOption
		{
			get
			{
				return "";
			}
			set
			{
				try
				{
					obj.b(core.j2cs.ipw80f.a(value));
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}
		public void SetDoSubOption(byte[] value, int offset, int length) {
			try { obj.b(core.ipw80fa.j(value, offset, length)); }
			catch (core.ipw80dh ex) { throw new BribeNexTelnetException(ex); }
		}

		/// <summary>When True, KEEPALIVE packets are enabled (for long connections).</summary>
		/// <remarks><para>When this property is set to true, the KEEPALIVE socket option is enabled, and periodic KEEPALIVE packets are sent to the remote host. Set this property to True when maintaining long connections.</para></remarks>
		[DefaultValue(false)]
		[Category("Telnet")]
		[Browsable(true)]
		[Description("When True, KEEPALIVE packets are enabled (for long connections).")]
		public bool KeepAlive
		{
			get
			{
				return obj.bw();
			}
			set
			{
				try
				{
					((core.ipw80cr)obj).e(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>When set to True, connections are terminated gracefully.</summary>
		/// <remarks>If set to True (default), pending data in the send queue will be sent before the connection is terminated.</remarks>
		[Category("Telnet")]
		[DefaultValue(true)]
		[Browsable(true)]
		[Description("When set to True, connections are terminated gracefully.")]
		public bool Linger
		{
			get
			{
				return obj.cx();
			}
			set
			{
				try
				{
					((core.ipw80cr)obj).j(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>The name of the local host or user-assigned IP interface through which connections are initiated or accepted.</summary>
		/// <remarks><para>This property, which contains the local host name or IP from which the component is sending packets, can be set at any time prior to connection.  If using a host name it will be resolved to the corresponding IP address, for the local machine.  Use LocalHostList to determine the list of possible local addresses.</para><para>An error will be thrown at connection time if the address is assigned by a method that is not valid.  It is possible for the local IP to be reported incorrectly when connected through certain firewall types (mostly SOCKS firewalls). The local port in such cases will be correctly assigned based on the assignment from the firewall server however, and is not affected.</para></remarks>
		[Browsable(true)]
		[Category("Telnet")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		public string LocalHost
		{
			get
			{
				return obj.z();
			}
			set
			{
				try
				{
					obj.ap(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>The TCP port in the local host where IPPort binds.</summary>
		/// <remarks>The TCP port in the local host used by the component. A value of 0 (default) indicates that the system must select a port.</remarks>
		[DefaultValue(0)]
		[Category("Telnet")]
		[Browsable(true)]
		[Description("The TCP port in the local host where IPPort binds.")]
		public int LocalPort
		{
			get
			{
				return obj.y();
			}
			set
			{
				try
				{
					obj.s(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>The address of the remote host.  Domain names are resolved to IP addresses.</summary>
		/// <remarks><para>RemoteHost identifies the remote host (Telnet server) that the component will send data to and receive data from.  It may be a domain name or an IP address.</para></remarks>
		[Browsable(true)]
		[Category("Telnet")]
		[DefaultValue("")]
		[Description("The address of the remote host.  Domain names are resolved to IP addresses.")]
		public string RemoteHost
		{
			get
			{
				return obj.cy();
			}
			set
			{
				try
				{
					obj.a0(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>The Telnet port in the remote host (default is 23).</summary>
		/// <remarks>The remote port for Telnet connections (default is 23). This property should be set by the user if the Telnet server listens on a non-standard port.</remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Telnet")]
		[DefaultValue(23)]
		[Description("The Telnet port in the remote host (default is 23).")]
		public int RemotePort
		{
			get
			{
				return obj.c2();
			}
			set
			{
				try
				{
					obj.v(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>A timeout for the component.</summary>
		/// <remarks>If it is set to a non-zero value, the control will allow the specified amount of time for the requested action to complete. If the component can not complete the action in the allotted time it will generate an error.</remarks>
		[DefaultValue(0)]
		[Browsable(true)]
		[Category("Telnet")]
		[Description("A timeout for the component.")]
		public int Timeout
		{
			get
			{
				return obj.da();
			}
			set
			{
				try
				{
					obj.aq(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>When True, Telnet command processing is disabled.</summary>
		/// <remarks>By default the component parses the incoming data for Telnet commands. If this property is set to True, no Telnet command processing takes place.</remarks>
		[DefaultValue(false)]
		[Browsable(true)]
		[Category("Telnet")]
		[Description("When True, Telnet command processing is disabled.")]
		public bool Transparent
		{
			get
			{
				return obj.b();
			}
			set
			{
				try
				{
					obj.a(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>A string of data to be sent urgently (out-of-band) to the remote host.</summary>
		/// <remarks><para>If a string is assigned to this property, the component will attempt to send it to the remote host. If the component is not connected, it will return an error. If the component is sending data when called, it will return an error.</para></remarks>
		[Browsable(false)]
		[Category("Telnet")]
		[Description("A string of data to be sent urgently (out-of-band) to the remote host.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte[] UrgentDataB 
		{
			get
			{
				return new byte[0];
			}
			set
			{
				try
				{
					obj.e(value == null ? null : (byte[])value.Clone());
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}
		[Browsable(false)]
		[Category("Telnet")]
		[Description("A string of data to be sent urgently (out-of-band) to the remote host.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public string UrgentData
		{
			get
			{
				return "";
			}
			set
			{
				try
				{
					obj.e(core.j2cs.ipw80f.a(value));
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}
		public void SetUrgentData(byte[] value, int offset, int length) {
			try { obj.e(core.ipw80fa.j(value, offset, length)); }
			catch (core.ipw80dh ex) { throw new BribeNexTelnetException(ex); }
		}

		/// <summary>A single character Telnet option code to be sent to the server with the Telnet WILL command.</summary>
		/// <remarks><para>This property specifies the character code to be sent to the server when the SendWillOption method is called. Please see the Telnet Commands table in Technical Information for most common commands and options.</para></remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Category("Telnet")]
		[Description("A single character Telnet option code to be sent to the server with the Telnet WILL command.")]
		[DefaultValue(0)]
		public int WillOption
		{
			get
			{
				return 0;
			}
			set
			{
				try
				{
					obj.f(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		/// <summary>A single character Telnet option code to be sent to the server with the Telnet WONT command.</summary>
		/// <remarks><para>This property specifies the character code to be sent to the server when the SendWontOption method is called. Please see the Telnet Commands table in Technical Information for most common commands and options.</para></remarks>
		[Category("Telnet")]
		[Description("A single character Telnet option code to be sent to the server with the Telnet WONT command.")]
		[DefaultValue(0)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int WontOption
		{
			get
			{
				return 0;
			}
			set
			{
				try
				{
					obj.m(value);
				}

				catch (core.ipw80dh ex)
				{
					throw new BribeNexTelnetException(ex);
				}
			}
		}

		#endregion
		#region Methods


		/// <summary>Sets or retrieves a configuration setting.</summary>
		/// <remarks>
		/// Config is a generic method available in every BribeNex component.  It is used to set and retrieve
		///       configuration settings for the component.
		///       These settings are similar to properties, but time constraints or space considerations prevent them
		///       from being implemented as regular properties.
		///       See each component's Config Settings section for a list of configuration settings supported by that component. 
		/// </remarks>
		public string Config(string configurationString)
		{
			if (! rtk_pass)
			{
				// Runs once per instance. rtk_pass is set only after this call returns, so if the
				// call throws, the flag stays false and the next method call repeats the check.
				// Connect, Disconnect, DoEvents and Send open with the same block.
				core.ipw80d9.a(19, typeof(Telnet), rtk);
				rtk_pass = true;
			}

			try
			{
				return obj.a2(configurationString);
			}
			catch (core.ipw80dh ex)
			{
				throw new BribeNexTelnetException(ex);
			}
		}

		/// <summary>Establishes a connection to a remote host.</summary>
		/// <remarks>Performs the connection attempt.  The end result of this action is a connection to the Host.  When this method returns, connection attempt has completed.  If there is an error, an exception/error will occur.  If it succeeds, the connection will become available.</remarks>
		/// <param name="host">The host to connect to.</param>
		public void Connect(string host)
		{
			if (! rtk_pass)
			{
				core.ipw80d9.a(19, typeof(Telnet), rtk);
				rtk_pass = true;
			}

			try
			{
				obj.a(host);
			}

			catch (core.ipw80dh ex)
			{
				throw new BribeNexTelnetException(ex);
			}
		}

		/// <summary>Closes the connection.</summary>
		/// <remarks>Makes sure any open socket is properly closed.  If no socket is open, this method will do nothing.</remarks>
		public void Disconnect()
		{
			if (! rtk_pass)
			{
				core.ipw80d9.a(19, typeof(Telnet), rtk);
				rtk_pass = true;
			}

			try
			{
				obj.aq();
			}

			catch (core.ipw80dh ex)
			{
				throw new BribeNexTelnetException(ex);
			}
		}

		/// <summary>Processes events from the internal message queue.</summary>
		public void DoEvents()
		{
			if (! rtk_pass)
			{
				core.ipw80d9.a(19, typeof(Telnet), rtk);
				rtk_pass = true;
			}

			try
			{
				obj.c9();
			}

			catch (core.ipw80dh ex)
			{
				throw new BribeNexTelnetException(ex);
			}
		}

		/// <summary>Sends a string over an established Telnet connection.</summary>
		/// <remarks><para>This method sends a string to the remote host over an established Telnet connection. The connection must be active before calling Send. Please see the Connected property for more details.</para></remarks>
		/// <param name="text">The data to send.</param>
		public void Send(byte[] text)
		{
			if (! rtk_pass)
			{
				core.ipw80d9.a(19, typeof(Telnet), rtk);
				rtk_pass = true;
			}

			try
			{
				obj.c(text);
			}

			catch (core.ipw80dh ex)
			{
				throw new BribeNexTelnetException(ex);
			}
		}



		#endregion

		#region Delegates

		/// <summary>
		/// The delegate types are nested in Telnet, so outside code names them as
		/// Telnet.OnDataInHandler and so on.
		/// </summary>
		public delegate void OnCommandHandler(object sender, TelnetCommandEventArgs e);
		public delegate void OnConnectedHandler(object sender, TelnetConnectedEventArgs e);
		public delegate void OnConnectionStatusHandler(object sender, TelnetConnectionStatusEventArgs e);
		public delegate void OnDataInHandler(object sender, TelnetDataInEventArgs e);
		public delegate void OnDisconnectedHandler(object sender, TelnetDisconnectedEventArgs e);
		public delegate void OnDoHandler(object sender, TelnetDoEventArgs e);
		public delegate void OnDontHandler(object sender, TelnetDontEventArgs e);
		public delegate void OnErrorHandler(object sender, TelnetErrorEventArgs e);
		public delegate void OnReadyToSendHandler(object sender, TelnetReadyToSendEventArgs e);
		public delegate void OnSubOptionHandler(object sender, TelnetSubOptionEventArgs e);
		public delegate void OnWillHandler(object sender, TelnetWillEventArgs e);
		public delegate void OnWontHandler(object sender, TelnetWontEventArgs e);

		#endregion
	}
}
