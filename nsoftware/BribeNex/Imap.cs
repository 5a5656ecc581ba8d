namespace nsoftware.BribeNex {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Security.Permissions;
	using System.Web;
	using nsoftware.BribeNex;

	/// <summary>
	///   The Imap component is used to communicate with mail servers using IMAP.
	/// </summary>
	/// <remarks>
	///   Imap is a client-side component for the Internet Message Access Protocol (IMAP). It enables applications to retrieve and manage messages
	///   in mailboxes on remote messaging servers.  Note that many IMAP servers allow only one connection per mailbox. To avoid being locked out
	///   of such a mailbox, always call Disconnect after connecting.
	/// </remarks>
    [DefaultEvent("OnTransfer")]
	[LicenseProvider(typeof(ImapExtraValues))]
	public partial class Imap : System.Web.UI.Control, nsoftware.core.IImapEventSink
	{
		#region Constructor/Destructor

		/// <summary>
		/// Kept separate from GetHttpContext so that touching System.Web.HttpContext happens in its
		/// own method, and any exception it raises can be caught by the caller.
		/// </summary>
		private static object GetHttpContextBase()
		{
			return System.Web.HttpContext.Current;
		}

		/// <summary>
		/// Returns the current HTTP context, or null when there is none or when reading it throws.
		/// The constructor uses this to tell a live page request apart from other hosts.
		/// </summary>
		private static object GetHttpContext()
		{
			try
			{
				return GetHttpContextBase();
			} catch {
				return null;
			}
		}

		/// <summary>
		/// Parameterless form used by page markup; it delegates with no container.
		/// </summary>
		public Imap() : this(null)
		{
		}

		/// <summary>
		/// Set once the first public method has passed the runtime license check. Later calls skip
		/// the check for the life of this instance.
		/// </summary>
		private bool rtk_pass = false;
		/// <summary>
		/// Registers with the container when one is given, then creates the core object and sets
		/// its defaults. The defaults set here match the DefaultValue attributes on the properties
		/// (Inbox, a 60-second timeout, empty strings, AutoDecodeParts off). If they drift apart,
		/// designer serialization will skip or emit the wrong values.
		/// </summary>
		public Imap(System.ComponentModel.IContainer container)
		{
			if (container != null)
				container.Add(this);

			try {
				// The core object receives this instance twice: once as owner and once as the
				// event sink that the Fire* methods implement.
				this.obj = new nsoftware.core.Cimap(this, this);
				((nsoftware.core.Cimap)this.obj).setAuthMechanism(0);
				((nsoftware.core.Cimap)this.obj).setAutoDecodeParts(false);
				((nsoftware.core.Cimap)this.obj).setLocalFile("");
				((nsoftware.core.Cimap)this.obj).setMailbox("Inbox");
				((nsoftware.core.Cimap)this.obj).setMailServer("");
				((nsoftware.core.Cimap)this.obj).setMessageSet("");
				((nsoftware.core.Cimap)this.obj).setPassword("");
				((nsoftware.core.Cimap)this.obj).setSortCriteria("");
				((nsoftware.core.Cimap)this.obj).setTimeout(60);
				((nsoftware.core.Cimap)this.obj).setUser("");

				
			} catch (nsoftware.core.BribeNexW80Exception) {
				
			}

			// At runtime inside a request, validation runs under a substituted license context.
			// The lock and LockContext serialize the swap because LicenseManager.CurrentContext is
			// process-wide state shared by every request thread.
			if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
				lock(typeof(LicenseManager)) {
					// Saved so the finally block can restore the context that other code expects.
					LicenseContext oldContext = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new nsoftware.core.RuntimeLicenseContext();
						// LockContext stops other code from changing the context until
						// UnlockContext is called with the same key object.
						LicenseManager.LockContext(licenseManagerLock);
						LicenseManager.Validate(typeof(Imap), this); 
					} catch(Exception) {
					} finally 
					{
						// Unlock comes before the restore because the restore assigns
						// CurrentContext, and that assignment is refused while the context is
						// locked.
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = oldContext;
					}
				}
			} else {
				// Outside a request, or at design time, the license object is kept so MyDispose
				// can release it.
				lob = LicenseManager.Validate(typeof(Imap), this);
			}
		}

		/// <summary>
		/// Releases the license before the core object. lob is nulled so a second call does not
		/// dispose it again.
		/// </summary>
		private void MyDispose() {
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
			// obj is assigned in the constructor before any call that can throw, so it is not null
			// here.
			this.obj.Dispose();
		}

		#endregion

		#region Platform-Specific

		/// <summary>
		/// A single shared key for LockContext and UnlockContext. Every instance must use this same
		/// object for the unlock to match the lock.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		/// <summary>
		/// Format placeholders: {0} is the control, {1} is its ID, and {2} is the banner text. The
		/// doubled quotes are escapes inside the verbatim string.
		/// </summary>
		private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

		internal nsoftware.core.Cimap obj;
		private string rtk;
		private System.ComponentModel.License lob;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("IMAP"), Browsable(false), DefaultValue(""), Description("Runtime license key (derived automatically from the development license).")]
		public string RuntimeLicense {
			// Generates the key lazily on the first read and caches it. Later reads return the
			// cached value without generating it again.
			get 
			{
				// A null or empty field means no key is cached yet.
				if (!(rtk == null || rtk.Length <= 0)) return rtk;
				try
				{
					int ecfx = 0;
					rtk = nsoftware.core.RuntimeLicenser.Generate(31, typeof(Imap), ref ecfx);
				}
				catch(Exception) 
				{ }
				// Never returns null, so designer serialization always sees a string.
				return rtk == null ? "" : rtk;
			}
			// Null or empty input leaves the current key unchanged. A lone "-" clears the key so
			// the next read generates a fresh one.
			set {
				if(value != null && value.Length > 0) rtk = value;
				if (value == "-") rtk = null;

			}
		}

		/// <summary>
		///   Disposes of the Imap instance.
		/// </summary>
		public override void Dispose()
		{
			// base.Dispose runs even if releasing the license or the core object throws.
			try
			{
				MyDispose();
			}
			finally
			{
				base.Dispose();
			}

		}

		/// <summary>
		/// Draws the banner only when there is no HTTP context, which is the designer surface.
		/// During a real request this control renders nothing.
		/// </summary>
		protected override void Render(System.Web.UI.HtmlTextWriter output)
		{
			if (System.Web.HttpContext.Current == null)
			{
				output.Write(String.Format(aspxRenderTemplate, this, this.ID, @"IP*Works! V8 from Vendor - <a href='http://www.vendor.example/'>www.vendor.example</a>."));
			}
		}

		/// <summary>
		///   Information about the component. Click to visit the product web page.
		/// </summary>
		[Editor(typeof(AboutImapTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue("IP*Works! V8 - www.vendor.example"), Description("Information about the component. Click to visit the product web page."), ParenthesizePropertyName(true)]
		public string About {
			// The value is fixed. The empty setter only lets the designer treat the property as
			// writable for its editor.
			get { return "IP*Works! V8 - www.vendor.example"; } 
			set { } 
		}

		#endregion

		#region Events

		// OnConnectionStatus event

		/// <summary>
		///   Fired to indicate changes in connection state.
		/// </summary>
		/// <remarks>
		///   OnConnectionStatus reports nonerror status values Imap experiences
		///   in the process of connecting to or disconnecting from a remote host. The
		///   ConnectionEvent parameter will specify what occurred, with the statusCode
		///   and description providing further details.
		/// </remarks>
		[Description("Fired to indicate changes in connection state.")]
		public event OnConnectionStatusHandler OnConnectionStatus;

		/// <summary>
		/// Every Fire* method follows the same pattern. It builds the args only when a handler is
		/// attached. It catches any handler exception, records it in the core object as error -1,
		/// and reports it through OnError, so a failing page handler never unwinds into the
		/// protocol code.
		/// </summary>
		void nsoftware.core.IImapEventSink.FireConnectionStatus(string connectionEvent, int statusCode, string description)
		{
			if (OnConnectionStatus != null) {
				ImapConnectionStatusEventArgs e = new ImapConnectionStatusEventArgs();
				e._ConnectionEvent = connectionEvent;
				e._StatusCode = statusCode;
				e._Description = description;
				try
				{
					// Handlers run on whatever thread the core object fires from, inside the call
					// that triggered them.
					OnConnectionStatus(this, e);
				} catch(Exception ex) {
					nsoftware.core.BribeNexW80Exception ex2 = new nsoftware.core.BribeNexW80Exception(ex, -1, "External application error: " + ex.Message);
					((nsoftware.core.Cimap)this.obj).setLastError(ex2);
					if (OnError != null) {
						ImapErrorEventArgs e2 = new ImapErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						// OnError is invoked directly here, not through FireError. An exception
						// thrown by this OnError handler is therefore not caught in this method.
						OnError(this, e2);
					}
				}
			}
		}
		
		// OnEndTransfer event

		/// <summary>
		///   Fired when the message or the part data finishes transferring.
		/// </summary>
		/// <remarks>
		///   The OnEndTransfer  event is used to report the end of data transfer between
		///   Imap and the mail server. Direction will be 0 for downloading and 1
		///   for uploading messages.
		/// </remarks>
		[Description("Fired when the message or the part data finishes transferring.")]
		public event OnEndTransferHandler OnEndTransfer;

		/// <summary>
		/// Direction is 0 for download and 1 for upload.
		/// </summary>
		void nsoftware.core.IImapEventSink.FireEndTransfer(int direction)
		{
			if (OnEndTransfer != null) {
				ImapEndTransferEventArgs e = new ImapEndTransferEventArgs();
				e._Direction = direction;
				try
				{
					OnEndTransfer(this, e);
				} catch(Exception ex) {
					nsoftware.core.BribeNexW80Exception ex2 = new nsoftware.core.BribeNexW80Exception(ex, -1, "External application error: " + ex.Message);
					((nsoftware.core.Cimap)this.obj).setLastError(ex2);
					if (OnError != null) {
						ImapErrorEventArgs e2 = new ImapErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						OnError(this, e2);
					}
				}
			}
		}
		
		// OnError event

		/// <summary>
		///   Information about errors during data delivery.
		/// </summary>
		/// <remarks>
		///   The OnError event is fired in case of runtime exceptions, such as networking errors.
		///   The ErrorCode parameter contains error code and Description
		///   contains the textual description of the error.
		/// </remarks>
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;

		/// <summary>
		/// FireError does not report a handler's own failure back through OnError, which avoids
		/// recursing into the handler that just threw. The failure is only recorded as the last
		/// error.
		/// </summary>
		private void FireError(int errorCode, string description)
		{
			if(OnError != null) {
				ImapErrorEventArgs e = new ImapErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try
				{
					OnError(this, e);
				}
				catch(Exception ex)
				{
					nsoftware.core.BribeNexW80Exception ex2 = new nsoftware.core.BribeNexW80Exception(ex, -1, "External application error: " + ex.Message);
					((nsoftware.core.Cimap)this.obj).setLastError(ex2);
				}
			}
		}
		
		// OnHeader event

		/// <summary>
		///   Fired every time a header line comes in.
		/// </summary>
		/// <remarks>
		///   The OnHeader event is fired after a message header has been sent by the
		///   remote host. The Field parameter indicates the header name, and
		///   Value is the accompanying value.
		/// </remarks>
		[Description("Fired every time a header line comes in.")]
		public event OnHeaderHandler OnHeader;

		/// <summary>
		/// Called once per header line. For a message with many headers, expensive handlers
		/// multiply the cost.
		/// </summary>
		void nsoftware.core.IImapEventSink.FireHeader(string field, string value)
		{
			if (OnHeader != null) {
				ImapHeaderEventArgs e = new ImapHeaderEventArgs();
				e._Field = field;
				e._Value = value;
				try
				{
					OnHeader(this, e);
				} catch(Exception ex) {
					nsoftware.core.BribeNexW80Exception ex2 = new nsoftware.core.BribeNexW80Exception(ex, -1, "External application error: " + ex.Message);
					((nsoftware.core.Cimap)this.obj).setLastError(ex2);
					if (OnError != null) {
						ImapErrorEventArgs e2 = new ImapErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						OnError(this, e2);
					}
				}
			}
		}
		
		// OnMailboxACL event

		/// <summary>
		///   Fires for each set of access control rights returned by the server
		/// </summary>
		/// <remarks>
		///   The OnMailboxACL event is fired during GetMailboxACL execution;
		///   once per each element in the current access control list of the Mailbox .
		///   Mailbox is the mailbox name, User is the user name, and
		///   Rights is the corresponding set of rights for that mail box and user.
		/// </remarks>
		[Description("Fires for each set of access control rights returned by the server")]
		public event OnMailboxACLHandler OnMailboxACL;

		/// <summary>
		/// Called once per ACL entry during GetMailboxACL.
		/// </summary>
		void nsoftware.core.IImapEventSink.FireMailboxACL(string mailbox, string user, string rights)
		{
			if (OnMailboxACL != null) {
				ImapMailboxACLEventArgs e = new ImapMailboxACLEventArgs();
				e._Mailbox = mailbox;
				e._User = user;
				e._Rights = rights;
				try
				{
					OnMailboxACL(this, e);
				} catch(Exception ex) {
					nsoftware.core.BribeNexW80Exception ex2 = new nsoftware.core.BribeNexW80Exception(ex, -1, "External application error: " + ex.Message);
					((nsoftware.core.Cimap)this.obj).setLastError(ex2);
					if (OnError != null) {
						ImapErrorEventArgs e2 = new ImapErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						OnError(this, e2);
					}
				}
			}
		}
		
		// OnMailboxList event

		/// <summary>
		///   Fired for each mailbox received through the ListMailboxes and ListSubscribedMailboxes methods.
		/// </summary>
		/// <remarks>
		///   Mailbox is the name of the mailbox received FROM THE SERVER.
		///   Separator represents the hierarchy separator for the server.
		///   Flags represents a space-delimited set of mailbox flags sent from MailServer.
		/// </remarks>
		[Description("Fired for each mailbox received through the ListMailboxes and ListSubscribedMailboxes methods.")]
		public event OnMailboxListHandler OnMailboxList;

		/// <summary>
		/// Called once per mailbox during ListMailboxes or ListSubscribedMailboxes. The separator
		/// is the server's hierarchy delimiter, needed to build child mailbox names.
		/// </summary>
		void nsoftware.core.IImapEventSink.FireMailboxList(string mailbox, string separator, string flags)
		{
			if (OnMailboxList != null) {
				ImapMailboxListEventArgs e = new ImapMailboxListEventArgs();
				e._Mailbox = mailbox;
				e._Separator = separator;
				e._Flags = flags;
				try
				{
					OnMailboxList(this, e);
				} catch(Exception ex) {
					nsoftware.core.BribeNexW80Exception ex2 = new nsoftware.core.BribeNexW80Exception(ex, -1, "External application error: " + ex.Message);
					((nsoftware.core.Cimap)this.obj).setLastError(ex2);
					if (OnError != null) {
						ImapErrorEventArgs e2 = new ImapErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						OnError(this, e2);
					}
				}
			}
		}
		
		// OnMessageInfo event

		/// <summary>
		///   Fired with information for the message(s) retrieved by the server.
		/// </summary>
		/// <remarks>
		///   The OnMessageInfo  event is fired during FetchMessageInfo , once there is
		///   a message info collected in the MessageInfo  collection.
		/// </remarks>
		[Description("Fired with information for the message(s) retrieved by the server.")]
		public event OnMessageInfoHandler OnMessageInfo;

		/// <summary>
		/// Called during FetchMessageInfo for each message.
		/// </summary>
		void nsoftware.core.IImapEventSink.FireMessageInfo(string messageId, string subject, string messageDate, string from, string flags, int size)
		{
			if (OnMessageInfo != null) {
				ImapMessageInfoEventArgs e = new ImapMessageInfoEventArgs();
				e._MessageId = messageId;
				e._Subject = subject;
				e._MessageDate = messageDate;
				e._From = from;
				e._Flags = flags;
				e._Size = size;
				try
				{
					OnMessageInfo(this, e);
				} catch(Exception ex) {
					nsoftware.core.BribeNexW80Exception ex2 = new nsoftware.core.BribeNexW80Exception(ex, -1, "External application error: " + ex.Message);
					((nsoftware.core.Cimap)this.obj).setLastError(ex2);
					if (OnError != null) {
						ImapErrorEventArgs e2 = new ImapErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						OnError(this, e2);
					}
				}
			}
		}
		
		// OnMessagePart event

		/// <summary>
		///   Fired for each message part when FetchMessageInfo is called.
		/// </summary>
		/// <remarks>
		///   The OnMessagePart event is fired during FetchMessageInfo, once there is
		///   a message part collected in the MessageParts collection. PartId 
		///   specifies the part identifier; Size parameter specifies the part 
		///   size in bytes; ContentType parameter contains a MIME type of the part; 
		///   Filename parameter will contain a suggested filename for that part; 
		///   ContentEncoding parameter specifies the encoding used for that part; 
		///   Parameters parameter specifies additional parameters for the part;
		///   MultipartMode parameter will contain the nested multipart specification  
		///   for this part in case it is a nested multipart message.
		/// </remarks>
		[Description("Fired for each message part when FetchMessageInfo is called.")]
		public event OnMessagePartHandler OnMessagePart;

		/// <summary>
		/// Called during FetchMessageInfo for each part. multipartMode describes the nesting of
		/// parts inside nested multiparts.
		/// </summary>
		void nsoftware.core.IImapEventSink.FireMessagePart(string partId, int size, string contentType, string filename, string contentEncoding, string parameters, string multipartMode)
		{
			if (OnMessagePart != null) {
				ImapMessagePartEventArgs e = new ImapMessagePartEventArgs();
				e._PartId = partId;
				e._Size = size;
				e._ContentType = contentType;
				e._Filename = filename;
				e._ContentEncoding = contentEncoding;
				e._Parameters = parameters;
				e._MultipartMode = multipartMode;
				try
				{
					OnMessagePart(this, e);
				} catch(Exception ex) {
					nsoftware.core.BribeNexW80Exception ex2 = new nsoftware.core.BribeNexW80Exception(ex, -1, "External application error: " + ex.Message);
					((nsoftware.core.Cimap)this.obj).setLastError(ex2);
					if (OnError != null) {
						ImapErrorEventArgs e2 = new ImapErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						OnError(this, e2);
					}
				}
			}
		}
		
		// OnPITrail event

		/// <summary>
		///   Traces the commands sent to the mail server, and the respective replies.
		/// </summary>
		/// <remarks>
		///   PITrail logs every command that
		///   Imap sends to the mail server, as well as every
		///   reply that Imap receives.  Direction  will
		///   specify wether the Message value is an outgoing or an incomming 
		///   communication.  A Direction  value of zero means the communication
		///   is outgoing or being sent to the mail server; a Direction  value of
		///   one means the communication is incomming or being received from the
		///   mail server.
		/// </remarks>
		[Description("Traces the commands sent to the mail server, and the respective replies.")]
		public event OnPITrailHandler OnPITrail;

		/// <summary>
		/// Direction is 0 for a command sent and 1 for a reply received. The messages can include
		/// the login exchange.
		/// </summary>
		void nsoftware.core.IImapEventSink.FirePITrail(int direction, string message)
		{
			if (OnPITrail != null) {
				ImapPITrailEventArgs e = new ImapPITrailEventArgs();
				e._Direction = direction;
				e._Message = message;
				try
				{
					OnPITrail(this, e);
				} catch(Exception ex) {
					nsoftware.core.BribeNexW80Exception ex2 = new nsoftware.core.BribeNexW80Exception(ex, -1, "External application error: " + ex.Message);
					((nsoftware.core.Cimap)this.obj).setLastError(ex2);
					if (OnError != null) {
						ImapErrorEventArgs e2 = new ImapErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						OnError(this, e2);
					}
				}
			}
		}
		
		// OnStartTransfer event

		/// <summary>
		///   Fired when the message or the part data starts transferring.
		/// </summary>
		/// <remarks>
		///   The OnStartTransfer  event is used to report the beginning of data transfer
		///   between Imap and the mail server. Direction will be 0 for
		///   downloading and 1 for uploading messages.
		/// </remarks>
		[Description("Fired when the message or the part data starts transferring.")]
		public event OnStartTransferHandler OnStartTransfer;

		/// <summary>
		/// Direction is 0 for download and 1 for upload.
		/// </summary>
		void nsoftware.core.IImapEventSink.FireStartTransfer(int direction)
		{
			if (OnStartTransfer != null) {
				ImapStartTransferEventArgs e = new ImapStartTransferEventArgs();
				e._Direction = direction;
				try
				{
					OnStartTransfer(this, e);
				} catch(Exception ex) {
					nsoftware.core.BribeNexW80Exception ex2 = new nsoftware.core.BribeNexW80Exception(ex, -1, "External application error: " + ex.Message);
					((nsoftware.core.Cimap)this.obj).setLastError(ex2);
					if (OnError != null) {
						ImapErrorEventArgs e2 = new ImapErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						OnError(this, e2);
					}
				}
			}
		}
		
		// OnTransfer event

		/// <summary>
		///   Fired while the message gets transferred from the MailServer .
		/// </summary>
		/// <remarks>
		///   This event is fired while downloading/uploading the message or the message part data. BytesTransferred
		///   reports the total number of bytes downloaded so far. This event can be used to update the
		///   user interface for GUI programs.
		/// </remarks>
		[Description("Fired while the message gets transferred from the MailServer .")]
		public event OnTransferHandler OnTransfer;

		/// <summary>
		/// bytesTransferred is a running total for the current transfer, not the size of the latest
		/// chunk.
		/// </summary>
		void nsoftware.core.IImapEventSink.FireTransfer(int direction, long bytesTransferred, int percentDone, string text)
		{
			if (OnTransfer != null) {
				ImapTransferEventArgs e = new ImapTransferEventArgs();
				e._Direction = direction;
				e._BytesTransferred = bytesTransferred;
				e._PercentDone = percentDone;
				e._Text = text;
				try
				{
					OnTransfer(this, e);
				} catch(Exception ex) {
					nsoftware.core.BribeNexW80Exception ex2 = new nsoftware.core.BribeNexW80Exception(ex, -1, "External application error: " + ex.Message);
					((nsoftware.core.Cimap)this.obj).setLastError(ex2);
					if (OnError != null) {
						ImapErrorEventArgs e2 = new ImapErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						OnError(this, e2);
					}
				}
			}
		}


		#endregion

		#region Delegates

		/// <summary>
		/// Every handler receives this control as the sender.
		/// </summary>
		public delegate void OnConnectionStatusHandler(object sender, ImapConnectionStatusEventArgs e);
		public delegate void OnEndTransferHandler(object sender, ImapEndTransferEventArgs e);
		public delegate void OnErrorHandler(object sender, ImapErrorEventArgs e);
		public delegate void OnHeaderHandler(object sender, ImapHeaderEventArgs e);
		public delegate void OnMailboxACLHandler(object sender, ImapMailboxACLEventArgs e);
		public delegate void OnMailboxListHandler(object sender, ImapMailboxListEventArgs e);
		public delegate void OnMessageInfoHandler(object sender, ImapMessageInfoEventArgs e);
		public delegate void OnMessagePartHandler(object sender, ImapMessagePartEventArgs e);
		public delegate void OnPITrailHandler(object sender, ImapPITrailEventArgs e);
		public delegate void OnStartTransferHandler(object sender, ImapStartTransferEventArgs e);
		public delegate void OnTransferHandler(object sender, ImapTransferEventArgs e);

		#endregion
	}

}	
