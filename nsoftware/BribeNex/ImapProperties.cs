using System;
using System.ComponentModel;
using System.Security.Permissions;
namespace nsoftware.BribeNex {
public partial class Imap
{
	/// <summary>
	///   Gets or sets an object that can be used to synchronize access to this component.
	/// </summary>
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
 	[Browsable(false)]
	[Description("Gets or sets an object that can be used to synchronize access to this component.")]
	public object SyncRoot
	{
		// The getter and setter pass straight to the core object, so the sync object is shared
		// with it.
		get {
			return ((nsoftware.core.Cimap)this.obj).getSyncRoot();
		}
		set {
			((nsoftware.core.Cimap)this.obj).setSyncRoot(value);
		}
	}

	/// <summary>
	///   A set of properties related to firewall access.
	/// </summary>
  	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  	[Browsable(true)]
  	[Description("A set of properties related to firewall access.")]
  	[Category("IMAP")]
  	public Firewall Firewall
  	{
		// Each read wraps the core firewall object in a new Firewall instance, or returns null
		// when the core object has none.
		get {
			nsoftware.core.FirewallBase val = ((nsoftware.core.Cimap)this.obj).getFirewall();
			return val != null ? new Firewall(val) : null;
		}
		// A null value clears the firewall settings in the core object.
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setFirewall(value != null ? value.Unwrap() : null);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
  	}

  	/// <summary>
  	/// Called by the designer through reflection. It serializes the firewall settings only when the
  	/// core object has some.
  	/// </summary>
  	[EditorBrowsable(EditorBrowsableState.Never)]
  	private bool ShouldSerializeFirewall()
  	{
  		return !(this.Firewall == null);
  	}

	/// <summary>
	///   Collection of mailboxes listed by the server.
	/// </summary>
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
 	[Browsable(false)]   
 	[Description("Collection of mailboxes listed by the server.")]
	[Category("IMAP")]
	public MailboxList MailboxList
	{
		// Each read builds a new wrapper over the core list. Cache the result when iterating
		// rather than reading the property in a loop.
		get {
			return new MailboxList(((nsoftware.core.Cimap)this.obj).getMailboxList(), true);
		}
	}

	/// <summary>
	///   Collection of RFC822-encoded headers of the message.
	/// </summary>
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
 	[Browsable(false)]   
	[Category("IMAP")]
 	[Description("Collection of RFC822-encoded headers of the message.")]
	public HeaderList MessageHeaders
	{
		// Also a new wrapper on every read. The false flag differs from the other lists, which
		// pass true.
		get {
			return new HeaderList(((nsoftware.core.Cimap)this.obj).getMessageHeaders(), false);
		}
	}

	/// <summary>
	///   Collection of messages retrieved by FetchMessageInfo .
	/// </summary>
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
 	[Browsable(false)]   
 	[Description("Collection of messages retrieved by FetchMessageInfo .")]
	[Category("IMAP")]
	public MessageInfoList MessageInfo
	{
		// Filled by FetchMessageInfo. Each read builds a new wrapper.
		get {
			return new MessageInfoList(((nsoftware.core.Cimap)this.obj).getMessageInfo(), true);
		}
	}

	/// <summary>
	///   Collection of message parts collected by FetchMessageInfo .
	/// </summary>
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
 	[Browsable(false)]   
 	[Description("Collection of message parts collected by FetchMessageInfo .")]
	[Category("IMAP")]
	public MessagePartList MessageParts
	{
		// Filled by FetchMessageInfo. Each read builds a new wrapper.
		get {
			return new MessagePartList(((nsoftware.core.Cimap)this.obj).getMessageParts(), true);
		}
	}

	/// <summary>
	///   Collection of recipients for the current message.
	/// </summary>
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
 	[Browsable(false)]   
 	[Description("Collection of recipients for the current message.")]
	[Category("IMAP")]
	public MessageRecipientList MessageRecipients
	{
		// Each read builds a new wrapper over the core recipient list.
		get {
			return new MessageRecipientList(((nsoftware.core.Cimap)this.obj).getMessageRecipients(), true);
		}
	}

	/// <summary>
	///   The authentication mechanism to be used when connecting to the mail server.
	/// </summary>
	[Browsable(true)]
	[DefaultValue(ImapAuthMechanisms.amUserPassword)]
	[Description("The authentication mechanism to be used when connecting to the mail server.")]
	[Category("IMAP")]
	public ImapAuthMechanisms AuthMechanism
	{
		// Casts the core integer to the enum. The constructor sets 0, which is why amUserPassword
		// is the declared default.
		get {
			return (ImapAuthMechanisms) ((nsoftware.core.Cimap)this.obj).getAuthMechanism();
		}
		// Every setter in this file converts the core exception into BribeNexImapException, so
		// callers only need to catch that one type.
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setAuthMechanism((int) value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   Determines whether to automatically decode message parts.
	/// </summary>
	[Browsable(true)]
	[DefaultValue(false)]
	[Description("Determines whether to automatically decode message parts.")]
	[Category("IMAP")]
	public bool AutoDecodeParts
	{
		// The constructor sets this to false, matching the attribute.
		get {
			return ((nsoftware.core.Cimap)this.obj).getAutoDecodeParts();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setAutoDecodeParts(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}
	
	/// <summary>
	///   Can be used to send additional commands directly to the server.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("Can be used to send additional commands directly to the server.")]
	[Category("IMAP")]
	public string Command
	{
		// Write-only in effect. Reads always return an empty string, and each assignment is handed
		// to the core object.
		get {
			return "";
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setCommand(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   Shows whether the component is connected.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(false)]
	[Description("Shows whether the component is connected.")]
	[Category("IMAP")]
	public bool Connected
	{
		// Reads the core object's state each time, not a cached copy.
		get {
			return ((nsoftware.core.Cimap)this.obj).getConnected();
		}
		// Assigning the value drives the connection through the core object rather than only
		// recording it.
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setConnected(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   The byte index of the position where the transfer should end.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(0)]
	[Description("The byte index of the position where the transfer should end.")]
	[Category("IMAP")]
	public int EndByte
	{
		// Used together with StartByte to limit a transfer to a byte range.
		get {
			return ((nsoftware.core.Cimap)this.obj).getEndByte();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setEndByte(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   The current status of the component.
	/// </summary>
	[Browsable(true)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(true)]
	[ReadOnly(true)]
	[Description("The current status of the component.")]
	[Category("IMAP")]
	public bool Idle
	{
		// Reads the core object's state each time it is called.
		get {
			return ((nsoftware.core.Cimap)this.obj).getIdle();
		}
	}

	/// <summary>
	///   The last reply from the server.
	/// </summary>
	[Browsable(true)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[ReadOnly(true)]
	[Description("The last reply from the server.")]
	[Category("IMAP")]
	public string LastReply
	{
		// Holds the most recent server reply as reported by the core object.
		get {
			return ((nsoftware.core.Cimap)this.obj).getLastReply();
		}
	}

	/// <summary>
	///   The path to a local file for downloading the message body.  If the file exists, it is overwritten (optional).
	/// </summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The path to a local file for downloading the message body.  If the file exists, it is overwritten (optional).")]
	[Category("IMAP")]
	public string LocalFile
	{
		// The constructor sets an empty string, matching the DefaultValue attribute.
		get {
			return ((nsoftware.core.Cimap)this.obj).getLocalFile();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setLocalFile(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
	/// </summary>
	[Browsable(true)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
	[Category("IMAP")]
	public string LocalHost
	{
		// Passed to the core object and read back from it on each access.
		get {
			return ((nsoftware.core.Cimap)this.obj).getLocalHost();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setLocalHost(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   Name of the mailbox selected on the server.
	/// </summary>
	[Browsable(true)]
	[DefaultValue("Inbox")]
	[Description("Name of the mailbox selected on the server.")]
	[Category("IMAP")]
	public string Mailbox
	{
		// The constructor sets "Inbox", which must stay equal to the DefaultValue attribute.
		get {
			return ((nsoftware.core.Cimap)this.obj).getMailbox();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setMailbox(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   Defined flags in the selected mailbox.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[ReadOnly(true)]
	[Description("Defined flags in the selected mailbox.")]
	[Category("IMAP")]
	public string MailboxFlags
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMailboxFlags();
		}
	}

	/// <summary>
	///   The port of the IMAP server (default is 143).
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(143)]
	[Description("The port of the IMAP server (default is 143).")]
	[Category("IMAP")]
	public int MailPort
	{
		// The value 143 stated in the attribute is the standard IMAP port. The constructor does
		// not set it, so the default comes from the core object.
		get {
			return ((nsoftware.core.Cimap)this.obj).getMailPort();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setMailPort(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}
		
	/// <summary>
	///   The name or address of the mail server (IMAP server).
	/// </summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The name or address of the mail server (IMAP server).")]
	[Category("IMAP")]
	public string MailServer
	{
		// The constructor sets an empty string, so a server has to be assigned before connecting.
		get {
			return ((nsoftware.core.Cimap)this.obj).getMailServer();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setMailServer(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   The ContentEncoding of the selected message.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The ContentEncoding of the selected message.")]
	[ReadOnly(true)]
	[Category("IMAP")]
	public string MessageContentEncoding
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageContentEncoding();
		}
	}

	/// <summary>
	///   The ContentType of the message.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The ContentType of the message.")]
	[ReadOnly(true)]
	[Category("IMAP")]
	public string MessageContentType
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageContentType();
		}
	}

	/// <summary>
	///   The total number of messages on the Mailbox .
	/// </summary>
	[Browsable(true)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(0)]
	[ReadOnly(true)]
	[Description("The total number of messages on the Mailbox .")]
	[Category("IMAP")]
	public int MessageCount
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageCount();
		}
	}

	/// <summary>
	///   The time the message was created.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The time the message was created.")]
	[ReadOnly(true)]
	[Category("IMAP")]
	public string MessageDate
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageDate();
		}
	}

	/// <summary>
	///   The time the message was delivered to the mail server.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The time the message was delivered to the mail server.")]
	[ReadOnly(true)]
	[Category("IMAP")]
	public string MessageDeliveryTime
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageDeliveryTime();
		}
	}

	/// <summary>
	///   Contains the flags of the current message.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("Contains the flags of the current message.")]
	[Category("IMAP")]
	public string MessageFlags
	{
		// Unlike most message fields this one is writable, and the value is stored in the core
		// object.
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageFlags();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setMessageFlags(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}
	
	/// <summary>
	///   The address of the author of the message.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The address of the author of the message.")]
	[ReadOnly(true)]
	[Category("IMAP")]
	public string MessageFrom
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageFrom();
		}
	}

	/// <summary>
	///   String version of RFC822-encoded headers of the message.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("String version of RFC822-encoded headers of the message.")]
	[Category("IMAP")]
	public string MessageHeadersString
	{
		// Writable, and the value is stored in the core object.
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageHeadersString();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setMessageHeadersString(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   The message id of the current message.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The message id of the current message.")]
	[ReadOnly(true)]
	[Category("IMAP")]
	public string MessageId
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageId();
		}
	}

	/// <summary>
	///   The unique message ID of the message this one is in reply to.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The unique message ID of the message this one is in reply to.")]
	[ReadOnly(true)]
	[Category("IMAP")]
	public string MessageInReplyTo
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageInReplyTo();
		}
	}

	/// <summary>
	///   The globally unique id of the message.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The globally unique id of the message.")]
	[ReadOnly(true)]
	[Category("IMAP")]
	public string MessageNetId
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageNetId();
		}
	}

	/// <summary>
	///   Email address(s) where replies to the message should be sent.
	/// </summary>
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
 	[Browsable(false)]   
	[ReadOnly(true)]
	[DefaultValue("")]
	[Description("Email address(s) where replies to the message should be sent.")]
	[Category("IMAP")]
	public string MessageReplyTo
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageReplyTo();
		}
	}

	/// <summary>
	///   The address of the sender of the message.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[ReadOnly(true)]
	[Description("The address of the sender of the message.")]
	[Category("IMAP")]
	public string MessageSender
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageSender();
		}
	}

	/// <summary>
	///   The set of messages to operate on.
	/// </summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The set of messages to operate on.")]
	[Category("IMAP")]
	public string MessageSet
	{
		// Selects the messages that message operations act on. The constructor sets it to empty.
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageSet();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setMessageSet(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   The size of the selected message.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(0)]
	[ReadOnly(true)]
	[Description("The size of the selected message.")]
	[Category("IMAP")]
	public int MessageSize
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageSize();
		}
	}

	/// <summary>
	///   The subject of the message.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[ReadOnly(true)]
	[Description("The subject of the message.")]
	[Category("IMAP")]
	public string MessageSubject
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageSubject();
		}
	}

	/// <summary>
	///   The body of the retrieved message
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The body of the retrieved message")]
	[Category("IMAP")]
	public string MessageText
	{
		// Writable, and the value is stored in the core object.
		get {
			return ((nsoftware.core.Cimap)this.obj).getMessageText();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setMessageText(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   The password used to authenticate to the MailServer .
	/// </summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The password used to authenticate to the MailServer .")]
	[Category("IMAP")]
	public string Password
	{
		// Returns the value stored in the core object, so the password can be read back in plain
		// text.
		get {
			return ((nsoftware.core.Cimap)this.obj).getPassword();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setPassword(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   When set to True, the message Seen flag is not changed during reading.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(false)]
	[Description("When set to True, the message Seen flag is not changed during reading.")]
	[Category("IMAP")]
	public bool PeekMode
	{
		// Stored in the core object and used by later fetches.
		get {
			return ((nsoftware.core.Cimap)this.obj).getPeekMode();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setPeekMode(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   Number of new messages on the Mailbox .
	/// </summary>
	[Browsable(true)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(0)]
	[ReadOnly(true)]
	[Description("Number of new messages on the Mailbox .")]
	[Category("IMAP")]
	public int RecentMessageCount
	{
		get {
			return ((nsoftware.core.Cimap)this.obj).getRecentMessageCount();
		}
	}

	/// <summary>
	///   Sort criteria to use for message retrieval operations.
	/// </summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("Sort criteria to use for message retrieval operations.")]
	[Category("IMAP")]
	public string SortCriteria
	{
		// The constructor sets an empty string, matching the attribute.
		get {
			return ((nsoftware.core.Cimap)this.obj).getSortCriteria();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setSortCriteria(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}
	
	/// <summary>
	///   The byte index of the position where the transfer should start.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(0)]
	[Description("The byte index of the position where the transfer should start.")]
	[Category("IMAP")]
	public int StartByte
	{
		// Paired with EndByte to bound a transfer.
		get {
			return ((nsoftware.core.Cimap)this.obj).getStartByte();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setStartByte(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   A timeout for the component.
	/// </summary>
	[Browsable(true)]
	[DefaultValue(60)]
	[Description("A timeout for the component.")]
	[Category("IMAP")]
	public int Timeout
	{
		// The constructor sets 60, matching the DefaultValue attribute.
		get {
			return ((nsoftware.core.Cimap)this.obj).getTimeout();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setTimeout(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   If true, permanent message id-s are used instead of the default temporary id-s.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(false)]
	[Description("If true, permanent message id-s are used instead of the default temporary id-s.")]
	[Category("IMAP")]
	public bool UIDMode
	{
		// Changes how ids in MessageSet are interpreted, so change it together with MessageSet.
		get {
			return ((nsoftware.core.Cimap)this.obj).getUIDMode();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setUIDMode(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}

	/// <summary>
	///   The UIDValidity parameter sent from the server in response to SelectMailbox command.
	/// </summary>
	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[ReadOnly(true)]
	[Description("The UIDValidity parameter sent from the server in response to SelectMailbox command.")]
	[Category("IMAP")]
	public string UIDValidity
	{
		// Read from the core object on each access.
		get {
			return ((nsoftware.core.Cimap)this.obj).getUIDValidity();
		}
	}

	/// <summary>
	///   The user name used to authenticate to the MailServer .
	/// </summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The user name used to authenticate to the MailServer .")]
	[Category("IMAP")]
	public string User
	{
		// The constructor sets an empty string, matching the attribute.
		get {
			return ((nsoftware.core.Cimap)this.obj).getUser();
		}
		set {
			try {
				((nsoftware.core.Cimap)this.obj).setUser(value);
			} catch (nsoftware.core.BribeNexW80Exception e) {
				throw new BribeNexImapException(e);
			}
		}
	}
}
}
