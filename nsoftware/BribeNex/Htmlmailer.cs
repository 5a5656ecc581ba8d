/*
 * Puts a core mail object, held in obj, behind a web control. The constructor builds obj and
 * passes it the values the properties declare as their DefaultValue, then validates a license
 * through LicenseManager. Each property getter reads from obj, and each setter forwards to obj
 * while turning ipw80dh into BribeNexHtmlmailerException. The class implements ipw80cc, whose
 * explicit members raise the public On* events; a handler's exception is passed to obj.ag and,
 * except from OnError itself, also reported through OnError. Every public method runs a runtime
 * key check once per instance, guarded by rtk_pass, before forwarding to obj, and Dispose releases
 * any license held and then obj.
 */
namespace nsoftware.BribeNex {
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Web;
using ComponentModel = System.ComponentModel;

	/// HTMLMailer
	///
	///  <p>The HTMLMailer component lets you compose and send fully customizable HTML emails.</p>
	[System.ComponentModel.LicenseProviderAttribute(typeof(HtmlmailerExtraValues))]
	[System.ComponentModel.DefaultEvent("OnTransfer")]
	public class Htmlmailer : System.Web.UI.Control, nsoftware.core.ipw80cc
	{
		/// <summary>
		/// Created once in the constructor and disposed in MyDispose. If its constructor throws
		/// ipw80dh, the catch in the constructor leaves this field null.
		/// </summary>
		internal nsoftware.core.ipw80fv obj;

		/// <summary>
		/// Cached runtime key, filled lazily by the RuntimeLicense getter or assigned through its
		/// setter. The per-method key check passes its current value, which is null unless the
		/// property was read or set.
		/// </summary>
		private string rtk;
		/// <summary>
		/// Holds the license returned by LicenseManager.Validate in the non-web branch of the
		/// constructor. The web branch discards the validated license, so this stays null there.
		/// MyDispose disposes and clears it.
		/// </summary>
		private System.ComponentModel.License lob = null;
		
		#region Constructors and Destructors
		

		/// <summary>
		/// HttpContext is referenced only in this separate method, so a failure to resolve it
		/// surfaces when this method is called, inside the try block of GetHttpContext.
		/// </summary>
		private static object GetHttpContextBase() 
		{
			return HttpContext.Current;
		}
		/// <summary>
		/// Returns HttpContext.Current, which is null outside a request, or null when the call
		/// fails for any reason. The constructor takes the web licensing path only on a non-null
		/// result.
		/// </summary>
		private static object GetHttpContext() 
		{
			try 
			{
				return GetHttpContextBase();
			} 
			catch 
			{
				// The web reference API is not available.
				return null;
			}
		}

		/// <summary>
		/// Passes a null container, so the component is not added to any container.
		/// </summary>
		public Htmlmailer() : this(null)
		{
		}

	/// <summary>
	/// Set after the first key check in any public method, so later calls skip the check. If that
	/// check throws, the flag stays false and the next call repeats it.
	/// </summary>
	private bool rtk_pass = false;
		/// <summary>
		/// obj is built and given its starting values before licensing runs, and
		/// LicenseManager.Validate receives this instance.
		/// </summary>
		public Htmlmailer(System.ComponentModel.IContainer container) 
		{
			// A Container disposes the components added to it when it is disposed itself.
			if (container != null) container.Add(this);
			
			// Any ipw80dh thrown while building obj or passing it values is swallowed, so
			// construction goes on from whatever state was reached.
			try {
				obj = new nsoftware.core.ipw80fv(this, this);
				
				// Each value below equals the matching property's DefaultValue and goes through
				// the same call that property's setter makes; for example, 60 goes through obj.aq,
				// as the Timeout setter does. MailPort, LocalHost, Password, User, MessageDate,
				// MessageId and OtherHeaders get no value here.
				obj.t((int) HtmlmailerAuthMechanisms.amUserPassword);
				obj.v((string) "");
				obj.ae((string) "");
				// obj.t has an int overload, used by AuthMechanism, and a string overload, used by
				// DeliveryNotificationTo. The cast picks which one runs.
				obj.t((string) "");
				obj.l((string) "");
				obj.j((string) "");
				obj.p((int) HtmlmailerImportances.miUnspecified);
				obj.m((string) "");
				obj.h((string) "");
				obj.d((string) "");
				obj.a((bool) true);
				obj.q((int) HtmlmailerPriorities.epUnspecified);
				obj.q((string) "");
				obj.o((string) "");
				obj.aa((string) "");
				obj.n((int) HtmlmailerSensitivities.esUnspecified);
				obj.p((string) "");
				obj.aq((int) 60);
			}
			catch (nsoftware.core.ipw80dh e) {
			}

			// The web path runs only when an HttpContext exists and the current license context is
			// in runtime mode. Design-time use, and use with no web context, take the plain
			// Validate call in the else branch.
			if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime)
			{
				// Serialises the threads that swap the process-wide LicenseManager.CurrentContext,
				// so one thread cannot restore its saved context while another is still
				// validating.
				lock (typeof(System.ComponentModel.LicenseManager))
				{
					// Saved so the finally block can put the previous context back after the
					// check.
					System.ComponentModel.LicenseContext oldCtx = System.ComponentModel.LicenseManager.CurrentContext;
					try 
					{
						try
						{
							//  We need to force a License query Here. Some Web servers do not call LicenseProvider except when creating the Control. 
							System.ComponentModel.LicenseManager.CurrentContext = new nsoftware.core.ipw80av();
							// Locking with licenseManagerLock stops other code from replacing
							// CurrentContext during Validate. It has to follow the assignment
							// above, because the CurrentContext setter is refused while the
							// context is locked.
							System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
							// The returned license is not stored in lob. Any exception, including
							// a LicenseException, is swallowed, so licensing never makes
							// construction fail on this path.
							System.ComponentModel.LicenseManager.Validate(typeof(Htmlmailer), this);
						}
						catch (System.Exception e)
						{
						}
					}
					finally
					{
						// Unlocks with the same key object before the restore below, because
						// CurrentContext cannot be assigned while it is locked.
						System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.CurrentContext = oldCtx;
					}
				}
			}
			else
			{
				// Here Validate throws LicenseException when no valid license is granted, so
				// construction fails. A granted license is kept so that MyDispose can release it.
				lob = System.ComponentModel.LicenseManager.Validate(typeof(Htmlmailer), this);
			}
		}
		
		/// <summary>
		/// Releases the license before obj. Dispose calls this.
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
		
		[System.ComponentModel.Description("Runtime license key (derived automatically from the development license).")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Category("HTMLMailer")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public string RuntimeLicense {
			// Returns the cached key when it is non-empty. Otherwise it derives a key through
			// ipw80d9.a and caches it, returning "" if the derivation yields null or throws.
			get {
				if (rtk != null && rtk.Length > 0) 
					return rtk;
				try {
					// sl is filled through the ref parameter and is not read afterwards.
					int sl = 0;
					rtk = nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), ref sl);
				}
				catch (Exception e) {
				}
				return (rtk==null) ? "" : rtk;
			}
			// Null or empty values leave the cache unchanged. "-" is first stored by the next line
			// and then cleared to null by the one after, so the next get derives the key again.
			set {
				if (value != null && value.Length > 0) rtk = value;
				if (value == "-") rtk = null;
			}
		}

		/// <summary>
		/// base.Dispose runs in the finally block, so the control is still disposed if releasing
		/// the license or obj throws.
		/// </summary>
		public override void Dispose() { try { MyDispose();} finally { base.Dispose(); } }

		#endregion

		#region RenderBeginTag/RenderEndTag implementation

		// Render(HtmlTextWriter output) is demand-called by Asp.Net in case the control is hosted in a web page.

		static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n              <tr><td>{2}</td></tr>\r\n            </table>";
		/// <summary>
		/// {0} receives the control's ToString text, {1} its ID and {2} a fixed note. When a
		/// request is in progress, nothing is written.
		/// </summary>
		protected override void Render(System.Web.UI.HtmlTextWriter output) 
		{
			//  This custom rendering code only fires when Visual Studio is hosting the control.
			if (System.Web.HttpContext.Current == null)
			{
				output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.example/'>www.nsoftware.example</a>."));
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// The setter discards any value, so a property grid can show this entry without changing
		/// it.
		/// </summary>
		[ComponentModel.Editor(typeof(AboutHtmlmailerTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ComponentModel.DefaultValue("IP*Works! V8 - www.nsoftware.example")]
		[ComponentModel.ParenthesizePropertyName(true)]
		[ComponentModel.Description("Information about the component. Click to visit the product web page.")]
		public string About {
			get { return "IP*Works! V8 - www.nsoftware.example"; }
			set { }
		}

		// OnConnectionStatus event member
		public delegate void OnConnectionStatusHandler(object sender, HtmlmailerConnectionStatusEventArgs e);
		[ComponentModel.Description("Fired to indicate changes in connection state.")]
		public event OnConnectionStatusHandler OnConnectionStatus;

		/// <summary>
		/// Copies the three values into event args and raises OnConnectionStatus only when a
		/// handler is attached. A handler's exception is not rethrown: it is wrapped as ipw80dh
		/// with code -1 and the prefix "External application error: ", passed to obj.ag, and then
		/// raised through OnError with code -1 and the wrapper's Message, if OnError has a handler.
		/// </summary>
		void nsoftware.core.ipw80cc.a(string connectionEvent, int statusCode, string description)
		{
			if (OnConnectionStatus != null)
			{
				HtmlmailerConnectionStatusEventArgs e = new HtmlmailerConnectionStatusEventArgs();
				e._ConnectionEvent = connectionEvent;
				e._StatusCode = statusCode;
				e._Description = description;
				try
				{
				OnConnectionStatus(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex_ = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex_);
					if (OnError != null)
					{
						HtmlmailerErrorEventArgs err = new HtmlmailerErrorEventArgs();
						err._ErrorCode = -1;
						err._Description = ex_.Message;
						OnError(this, err);
					}
				}
			}
		}
		// OnEndTransfer event member
		public delegate void OnEndTransferHandler(object sender, HtmlmailerEndTransferEventArgs e);
		[ComponentModel.Description("Fired when the message text completes transferring.")]
		public event OnEndTransferHandler OnEndTransfer;

		/// <summary>
		/// Raises OnEndTransfer with the direction value. A handler exception takes the same route
		/// as in the connection status member.
		/// </summary>
		void nsoftware.core.ipw80cc.b(int direction)
		{
			if (OnEndTransfer != null)
			{
				HtmlmailerEndTransferEventArgs e = new HtmlmailerEndTransferEventArgs();
				e._Direction = direction;
				try
				{
				OnEndTransfer(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex_ = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex_);
					if (OnError != null)
					{
						HtmlmailerErrorEventArgs err = new HtmlmailerErrorEventArgs();
						err._ErrorCode = -1;
						err._Description = ex_.Message;
						OnError(this, err);
					}
				}
			}
		}
		// OnError event member
		public delegate void OnErrorHandler(object sender, HtmlmailerErrorEventArgs e);
		[ComponentModel.Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;

		/// <summary>
		/// Raises OnError directly. A handler exception here goes to obj.ag but is not raised as
		/// another OnError, which would call the same failing handler again.
		/// </summary>
		void nsoftware.core.ipw80cc.a(int errorCode, string description)
		{
			if (OnError != null)
			{
				HtmlmailerErrorEventArgs e = new HtmlmailerErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try
				{
				OnError(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex_ = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex_);
				}
			}
		}
		// OnPITrail event member
		public delegate void OnPITrailHandler(object sender, HtmlmailerPITrailEventArgs e);
		[ComponentModel.Description("Traces the commands sent to the mail server, and the respective replies.")]
		public event OnPITrailHandler OnPITrail;

		/// <summary>
		/// Raises OnPITrail with a direction and the message text. Handler failures go to obj.ag
		/// and OnError, as in the other members.
		/// </summary>
		void nsoftware.core.ipw80cc.b(int direction, string message)
		{
			if (OnPITrail != null)
			{
				HtmlmailerPITrailEventArgs e = new HtmlmailerPITrailEventArgs();
				e._Direction = direction;
				e._Message = message;
				try
				{
				OnPITrail(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex_ = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex_);
					if (OnError != null)
					{
						HtmlmailerErrorEventArgs err = new HtmlmailerErrorEventArgs();
						err._ErrorCode = -1;
						err._Description = ex_.Message;
						OnError(this, err);
					}
				}
			}
		}
		// OnStartTransfer event member
		public delegate void OnStartTransferHandler(object sender, HtmlmailerStartTransferEventArgs e);
		[ComponentModel.Description("Fired when the message text starts transferring.")]
		public event OnStartTransferHandler OnStartTransfer;

		/// <summary>
		/// The one-int member a raises OnStartTransfer, while the one-int member b raises
		/// OnEndTransfer.
		/// </summary>
		void nsoftware.core.ipw80cc.a(int direction)
		{
			if (OnStartTransfer != null)
			{
				HtmlmailerStartTransferEventArgs e = new HtmlmailerStartTransferEventArgs();
				e._Direction = direction;
				try
				{
				OnStartTransfer(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex_ = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex_);
					if (OnError != null)
					{
						HtmlmailerErrorEventArgs err = new HtmlmailerErrorEventArgs();
						err._ErrorCode = -1;
						err._Description = ex_.Message;
						OnError(this, err);
					}
				}
			}
		}
		// OnTransfer event member
		public delegate void OnTransferHandler(object sender, HtmlmailerTransferEventArgs e);
		[ComponentModel.Description("Fired while the message text gets transferred to MailServer .")]
		public event OnTransferHandler OnTransfer;

		/// <summary>
		/// Values are copied unchanged; for example, 2048 bytes at 50 percent reach the handler as
		/// BytesTransferred 2048 and PercentDone 50.
		/// </summary>
		void nsoftware.core.ipw80cc.a(int direction, long bytesTransferred, int percentDone)
		{
			if (OnTransfer != null)
			{
				HtmlmailerTransferEventArgs e = new HtmlmailerTransferEventArgs();
				e._Direction = direction;
				e._BytesTransferred = bytesTransferred;
				e._PercentDone = percentDone;
				try
				{
				OnTransfer(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex_ = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex_);
					if (OnError != null)
					{
						HtmlmailerErrorEventArgs err = new HtmlmailerErrorEventArgs();
						err._ErrorCode = -1;
						err._Description = ex_.Message;
						OnError(this, err);
					}
				}
			}
		}
		#endregion

  #region Property Designers

		[ComponentModel.Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object SyncRoot {
			// The getter reads obj.dj(). The setter goes through a cast of obj to ipw80fk, so it
			// throws InvalidCastException if obj is not of that type.
			get { return obj.dj(); }
			set { ((nsoftware.core.ipw80fk) obj).d(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ComponentModel.Category("HTMLMailer")]
		[Browsable(false)]
		[ComponentModel.Description("The paths of files to attach to the message.")]
		public FileAttachmentList Attachments {
			// Every read builds a new FileAttachmentList around obj.o(), so two reads return
			// different wrapper instances. The Images and MessageRecipients getters below work the
			// same way.
			get {
				return new FileAttachmentList(obj.o(), false);
			}
		}

		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.Description("A set of properties related to firewall access.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(true)]
		public Firewall Firewall {
			get {
				// A null from obj.cz() yields a null Firewall rather than an empty wrapper.
				nsoftware.core.ipw80ae ext = obj.cz();
				return ((ext == null) ? null : new Firewall(ext));
			}
			set {
				try {
					// Forwards null for null, and otherwise the wrapper's Unwrap result.
					obj.a((value == null) ? null : value.Unwrap());
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private bool ShouldSerializeFirewall() {
			return (Firewall == null ? false : true);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ComponentModel.Category("HTMLMailer")]
		[Browsable(true)]
		[ComponentModel.Description("The embedded images in the HTML message.")]
		public HTMLImageList Images {
			get {
				return new HTMLImageList(obj.q(), false);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ComponentModel.Category("HTMLMailer")]
		[Browsable(true)]
		[ComponentModel.Description("The collection of recipients of the message.")]
		public MessageRecipientList MessageRecipients {
			get {
				return new MessageRecipientList(obj.av(), false);
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue(HtmlmailerAuthMechanisms.amUserPassword)]
		[ComponentModel.Description("The authentication mechanism to be used when connecting to the mail server.")]
		public HtmlmailerAuthMechanisms AuthMechanism {
			// The int from obj.cb() is cast without a range check, so a value outside
			// HtmlmailerAuthMechanisms still comes back typed as that enum. The same holds for
			// Importance, Priority and Sensitivity.
			get { return (HtmlmailerAuthMechanisms) obj.cb(); }
			set {
				// Each setter in this region translates ipw80dh into BribeNexHtmlmailerException.
				// Getters do no translation, so an ipw80dh thrown by a getter reaches the caller
				// unchanged.
				try {
					obj.t((int) value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("A comma separated list of addresses for blind carbon copies (optional).")]
		public string BCc {
			get { return obj.at(); }
			set {
				try {
					obj.v(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("A comma separated list of addresses for carbon copies (optional).")]
		public string Cc {
			get { return obj.r(); }
			set {
				try {
					obj.ae(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("Can be used to send additional commands directly to the server.")]
		public string Command {
			// Reading always returns "", whatever was last assigned; only the setter passes
			// anything to obj.
			get { return ""; }
			set {
				try {
					obj.r(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Description("Shows whether the component is connected.")]
		public bool Connected {
			// The setter reaches obj through a cast to ipw80cr instead of a direct member call.
			get { return obj.cu(); }
			set {
				try {
					((nsoftware.core.ipw80cr) obj).d(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("Email address to send a delivery notification to.")]
		public string DeliveryNotificationTo {
			get { return obj.w(); }
			set {
				try {
					obj.t(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("The email address of the sender (required).")]
		public string From {
			get { return obj.ad(); }
			set {
				try {
					obj.l(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("The path to a local HTML file.")]
		public string HTMLFile {
			get { return obj.f(); }
			set {
				try {
					obj.j(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(true)]
		[ComponentModel.ReadOnly(true)]
		[ComponentModel.Description("The current status of the component.")]
		public bool Idle {
			// Has no setter, in line with the ReadOnly attribute.
			get { return obj.h(); }
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue(HtmlmailerImportances.miUnspecified)]
		[ComponentModel.Description("Importance of the mail message (optional).")]
		public HtmlmailerImportances Importance {
			get { return (HtmlmailerImportances) obj.af(); }
			set {
				try {
					obj.p((int) value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.ReadOnly(true)]
		[ComponentModel.Description("The last reply from the server.")]
		public string LastReply {
			get { return obj.ch(); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		public string LocalHost {
			get { return obj.z(); }
			set {
				try {
					obj.ap(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue(25)]
		[ComponentModel.Description("The server port for SMTP (default 25).")]
		public int MailPort {
			// The constructor passes no value here, so the starting value is whatever obj.ac()
			// reports.
			get { return obj.ac(); }
			set {
				try {
					obj.l(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("The name or address of a mail server (mail relay).")]
		public string MailServer {
			get { return obj.t(); }
			set {
				try {
					obj.m(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("The Date of the mail message (optional).")]
		public string MessageDate {
			get { return obj.a3(); }
			set {
				try {
					obj.u(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("The HTML version of the message.")]
		public string MessageHTML {
			get { return obj.g(); }
			set {
				try {
					obj.h(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("The MessageId for the message.")]
		public string MessageId {
			get { return obj.ah(); }
			set {
				try {
					obj.ah(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("The plain text version of the message.")]
		public string MessageText {
			get { return obj.e(); }
			set {
				try {
					obj.d(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("An RFC 822 compliant string consisting of extra headers.")]
		public string OtherHeaders {
			get { return obj.ce(); }
			set {
				try {
					obj.x(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue(true)]
		[ComponentModel.Description("Controls the behavior of the MessageHTML property.")]
		public bool ParseHTML {
			get { return obj.d(); }
			set {
				try {
					obj.a(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		/// <summary>
		/// Browsable(false) together with Hidden serialization keeps the password out of the
		/// property grid and out of designer-generated code. User is marked the same way.
		/// </summary>
		[Browsable(false)]
		[ComponentModel.Category("HTMLMailer")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("A login password to login with in the MailServer .")]
		public string Password {
			get { return obj.aa(); }
			set {
				try {
					obj.ab(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue(HtmlmailerPriorities.epUnspecified)]
		[ComponentModel.Description("Priority of the mail message (optional).")]
		public HtmlmailerPriorities Priority {
			// @as escapes the C# keyword as, which is the name of the member on obj.
			get { return (HtmlmailerPriorities) obj.@as(); }
			set {
				try {
					obj.q((int) value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("Email address to send a read receipt to.")]
		public string ReadReceiptTo {
			get { return obj.v(); }
			set {
				try {
					obj.q(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("A mail address to reply to (optional).")]
		public string ReplyTo {
			get { return obj.s(); }
			set {
				try {
					obj.o(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("A comma separated list of addresses for destinations (required).")]
		public string SendTo {
			get { return obj.aj(); }
			set {
				try {
					obj.aa(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue(HtmlmailerSensitivities.esUnspecified)]
		[ComponentModel.Description("Sensitivity of the mail message (optional).")]
		public HtmlmailerSensitivities Sensitivity {
			get { return (HtmlmailerSensitivities) obj.am(); }
			set {
				try {
					obj.n((int) value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("The subject of the mail message (optional).")]
		public string Subject {
			get { return obj.ao(); }
			set {
				try {
					obj.p(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(true)]
		[ComponentModel.Category("HTMLMailer")]
		[ComponentModel.DefaultValue(60)]
		[ComponentModel.Description("A timeout for the component.")]
		public int Timeout {
			get { return obj.da(); }
			set {
				try {
					obj.aq(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		[Browsable(false)]
		[ComponentModel.Category("HTMLMailer")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Description("A user id to login as in the MailServer .")]
		public string User {
			get { return obj.ar(); }
			set {
				try {
					obj.z(value);
				}
				catch (nsoftware.core.ipw80dh e) {
					throw new BribeNexHtmlmailerException(e);
				}
			}
		}

		#endregion

		#region Methods

		public void AddAttachment(string fileName) {
			// The runtime key check passes the cached rtk, which may be null. The same guarded
			// block opens every public method below.
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), rtk);
				rtk_pass = true;
			}
			try {
				obj.g(fileName);
			}
			catch (nsoftware.core.ipw80dh e) {
				throw new BribeNexHtmlmailerException(e);
			}
		}

		/// <summary>
		/// Returns the string that obj.a2 produces for the configuration string.
		/// </summary>
		public string Config(string configurationString) {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), rtk);
				rtk_pass = true;
			}
			try {
				return obj.a2(configurationString);
			}
			catch (nsoftware.core.ipw80dh e) {
				throw new BribeNexHtmlmailerException(e);
			}
		}

		public void Connect() {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), rtk);
				rtk_pass = true;
			}
			try {
				obj.ag();
			}
			catch (nsoftware.core.ipw80dh e) {
				throw new BribeNexHtmlmailerException(e);
			}
		}

		public void Disconnect() {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), rtk);
				rtk_pass = true;
			}
			try {
				obj.aq();
			}
			catch (nsoftware.core.ipw80dh e) {
				throw new BribeNexHtmlmailerException(e);
			}
		}

		public void DoEvents() {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), rtk);
				rtk_pass = true;
			}
			try {
				obj.c9();
			}
			catch (nsoftware.core.ipw80dh e) {
				throw new BribeNexHtmlmailerException(e);
			}
		}

		public void Interrupt() {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), rtk);
				rtk_pass = true;
			}
			try {
				obj.a0();
			}
			catch (nsoftware.core.ipw80dh e) {
				throw new BribeNexHtmlmailerException(e);
			}
		}

		/// <summary>
		/// queueDir is forwarded unchanged. The one-string obj.ad is a different overload from the
		/// parameterless one the From getter reads.
		/// </summary>
		public void ProcessQueue(string queueDir) {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), rtk);
				rtk_pass = true;
			}
			try {
				obj.ad(queueDir);
			}
			catch (nsoftware.core.ipw80dh e) {
				throw new BribeNexHtmlmailerException(e);
			}
		}

		/// <summary>
		/// Returns the string that obj.n produces for the queue directory.
		/// </summary>
		public string Queue(string queueDir) {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), rtk);
				rtk_pass = true;
			}
			try {
				return obj.n(queueDir);
			}
			catch (nsoftware.core.ipw80dh e) {
				throw new BribeNexHtmlmailerException(e);
			}
		}

		public void ResetHeaders() {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), rtk);
				rtk_pass = true;
			}
			try {
				obj.an();
			}
			catch (nsoftware.core.ipw80dh e) {
				throw new BribeNexHtmlmailerException(e);
			}
		}

		public void Send() {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), rtk);
				rtk_pass = true;
			}
			try {
				obj.cd();
			}
			catch (nsoftware.core.ipw80dh e) {
				throw new BribeNexHtmlmailerException(e);
			}
		}

		/// <summary>
		/// The stream is converted by ipw80w.a before it is forwarded. This obj.a overload is
		/// separate from the bool overload used by ParseHTML and the one used by the Firewall
		/// setter.
		/// </summary>
		public void SetMessageHTMLStream(System.IO.Stream messageStream) {
			if (!rtk_pass) {
				nsoftware.core.ipw80d9.a(0x2a, typeof(Htmlmailer), rtk);
				rtk_pass = true;
			}
			try {
				obj.a(nsoftware.core.j2cs.ipw80w.a(messageStream));
			}
			catch (nsoftware.core.ipw80dh e) {
				throw new BribeNexHtmlmailerException(e);
			}
		}

		#endregion

		#region Shared EI implementation


		/// <summary>
		/// Static key object for LicenseManager.LockContext and UnlockContext in the constructor;
		/// both calls must receive this same instance. As a static field, it is initialised before
		/// any constructor runs.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		#endregion
	}
}
