using System.Security.Permissions;
namespace nsoftware.BribeNex {
public partial class Imap
{
	/// <summary>
	///   Adds the specified flag(s) to the flags of the current message.
	/// </summary>
	/// <remarks>
	///   This method adds the specified flags to the flags for the current message if
	///   they do not already exist.  The MessageFlags will not be sent to the server
	///   if AppendToMailbox or CopyToMailbox is called.
	/// </remarks>
	public void AddMessageFlags(string flags)
	{
		// Each public method runs the runtime key check once per instance before its first core
		// call, and a failed check throws before any work is done. rtk_pass is not synchronized,
		// so two threads may both run the check; it is simply repeated.
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		// Core exceptions are converted to BribeNexImapException. Every method below follows the
		// same check-then-wrap pattern.
		try {
			((nsoftware.core.Cimap)this.obj).addMessageFlags(flags);
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Appends a message to an existing mailbox.
	/// </summary>
	/// <remarks>
	///   Use this method to store a message in a mail box.  Please note that the createTime
	///   will be set by the server upon receipt of the message and relayed to the client
	///   through the MessageDate .
	/// </remarks>
	public void AppendToMailbox()
	{
		// Runs the same once-per-instance check before the first core call.
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).appendToMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Performs a "no-op" on the mailbox.
	/// </summary>
	/// <remarks>   
	///   Use CheckMailbox to send a NOOP command.  Any untagged responses from this
	///   command are handled by "event handlers."
	/// </remarks>
	public void CheckMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).checkMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Closes a mailbox and permanently freezes the message retrieval mechanism.
	/// </summary>
	/// <remarks>
	///    Use CloseMailbox  after processing the messages stored in a mailbox to ensure
	///    that no further methods can be executed on that mailbox.  Any untagged responses
	///    from this command are handled by "event handlers."
	///    
	///    NOTE: If the current mailbox is open, executing CloseMailbox  also expunges
	///    any messages marked for deletion.
	/// </remarks>
	public void CloseMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).closeMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Sets or retrieves a configuration setting. 
	/// </summary>
	/// <remarks>
	///   Config can be used to set or retrieve the value of a 
	///   particular configuration setting.  Settings are used to fine-tune the 
	///   operation of the component.  The ConfigurationString parameter holds the name
	///   of the parameter, such as "LogLevel=3".  If the ConfigurationString parameter is
	///   not passed to Config, the component will return the current configuration data
	///   in a semicolon-separated list (for each of the available configuration
	///   settings).
	/// </remarks>
	public string Config(string configurationString)
	{
		// Returns whatever text the core object reports.
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			return ((nsoftware.core.Cimap)this.obj).config(configurationString);
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Connects to mail server and optionally logs in to the mail account.
	/// </summary>
	/// <remarks>
	///   Use Connect  with either the SelectMailbox  or ExamineMailbox 
	///   to connect to a mail account and begin managing mail.  Connect enables the
	///   creation, deletion, and renaming of mailboxes.
	/// </remarks>
	public void Connect()
	{
		// The license check happens before any network activity.
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).connect();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Copies messages to another mailbox.
	/// </summary>
	/// <remarks>
	///   CopyToMailbox  copies messages in the current mailbox
	///   to the specified Mailbox .
	/// </remarks>
	public void CopyToMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).copyToMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Create a new mailbox.
	/// </summary>
	/// <remarks>
	///   Use CreateMailbox to create a new mailbox Mailbox  on the
	///   server.
	/// </remarks>
	public void CreateMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).createMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Delete messages from this mailbox.
	/// </summary>
	/// <remarks>
	///   This command sets the \Deleted flag for the messages specified in the 
	///   MessageSet property.  Once the \Deleted flag is set, the messages remain in
	///   the current mailbox until a successful invocations of ExpungeMailbox, 
	///   SelectMailbox, or CloseMailbox.
	/// </remarks>
	public void DeleteFromMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).deleteFromMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Mark a mailbox for deletion.
	/// </summary>
	/// <remarks>
	///   Use DeleteMailbox to permanently delete mailbox related to 
	///   Mailbox .
	/// </remarks>
	public void DeleteMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).deleteMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Delete a user's access control rights from the current mailbox.
	/// </summary>
	/// <remarks>
	///   Use GetMailboxACL  to get all the users entries associated with the current
	///   mailbox and DeleteMailboxACL  to delete any of these entries.
	/// </remarks>
	public void DeleteMailboxACL(string user)
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).deleteMailboxACL(user);
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Disconnect from the mail server.
	/// </summary>
	/// <remarks>
	///   You should call Disconnect to properly shut down the connection
	///   with the mail server.  Some mail servers lock mail accounts while they are in use,
	///   so failing to use disconnect may cause the mail account to be permanently locked.
	/// </remarks>
	public void Disconnect()
	{
		// Still runs the license check first, so disconnecting an instance that was never used
		// also triggers the check.
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).disconnect();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Processes events from the internal event queue.
	/// </summary>
	public void DoEvents()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).doEvents();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Selects a mailbox in read-only mode.
	/// </summary>
	/// <remarks>
	///    Use ExamineMailbox  to open a mailbox in read-only mode.  You can use a
	///    successful invocation of ExamineMailbox  in read-only
	///    mode to review the state of a mail box without committing any changes
	///    to it.  Alternatively, use SelectMailbox  to get write permissions on the mailbox.
	/// </remarks>
	public void ExamineMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		// Calls the core method examineMailBox, whose spelling differs from the public name.
		try {
			((nsoftware.core.Cimap)this.obj).examineMailBox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Deletes all messages with the deleted flag set.
	/// </summary>
	/// <remarks>
	///   Use this method to remove all messages with the \Deleted
	///   flag from the current mailbox.
	/// </remarks>
	public void ExpungeMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).expungeMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Gets the RFC822-encoded headers of the message.
	/// </summary>
	public void FetchMessageHeaders()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).fetchMessageHeaders();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Fetches message parts information of the selected message.
	/// </summary>
	public void FetchMessageInfo()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).fetchMessageInfo();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Fetches one message part.
	/// </summary>
	/// <remarks>
	///   Use FetchMessagePart(PartId) method to load the message part(s).  
	///  The PartId  parameter specifies the part
	///   that you want to retrieve and may be an empty string.  If no part identifiers
	///   are specified (i.e. set to ""), all parts of the message that match the given filter
	///   will be retrieved.
	///   
	///   Please note that in order to be able to retrive just one part of the message, you must also
	///   specify exactly one message id in the MessageSet  property. 
	/// </remarks>
	public void FetchMessagePart(string partId)
	{
		// partId is passed through unchanged, including an empty string.
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).fetchMessagePart(partId);
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Downloads the message and stores it in MessageText .
	/// </summary>
	/// <remarks>
	///   Use FetchMessageText to download the body of this
	///   message from the mail server.
	/// </remarks>
	public void FetchMessageText()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).fetchMessageText();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Gets the access control rights for the current mailbox.
	/// </summary>
	/// <remarks>
	///   Whenever a mailbox is created, the user who created the mailbox is 
	///   assigned a full control ACL to that mailbox.  Use GetMailboxACL
	///   to get the values of the current mailbox, then use the 
	///   SetMailboxACL  and DeleteMailboxACL  methods to modify these
	///   entries. SetMailboxACL can be used to give a user a full ACL 
	///   for the current mailbox or to remove a user from the ACL list entirely,
	///   using DeleteMailboxACL .
	///   
	///   The OnMailboxACL  event is fired once per each element in the current 
	///   access control list of the current mailbox.  Use the Mailbox , User ,
	///   and Rights  parameters to retrieve the information of the current
	///   mailbox, user, and set of rights.
	/// </remarks>
	public void GetMailboxACL()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).getMailboxACL();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Interrupts the current method.
	/// </summary>
	public void Interrupt()
	{
		// Also runs the license check on its first use.
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).interrupt();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Lists the mailboxes accessible by the current account.
	/// </summary>
	/// <remarks>
	///   Use ListMailboxes to list all the top level and shared mailboxes for the current
	///   user.
	/// </remarks>
	public void ListMailboxes()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).listMailboxes();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Retrieves the set of subscribed mail boxes.
	/// </summary>
	/// <remarks>
	///   Use ListSubscribedMailboxes to obtain a list of the mailboxes to which the user
	///   has subscribed. This method is similar to ListMailboxes, except that it
	///   filters the list to include the names of only those mail boxes to which
	///   the current account has subscribed.
	/// </remarks>
	public void ListSubscribedMailboxes()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).listSubscribedMailboxes();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Localizes a date-time string. 
	/// </summary>
	/// <remarks>
	///   The date-time string provided has to be in RFC-822 or RFC-2822 format.
	/// </remarks>
	public string LocalizeDate(string dateTime)
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			// Returns the core object's result as is.
			return ((nsoftware.core.Cimap)this.obj).localizeDate(dateTime);
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Moves the current messages to another mailbox and marks them for deletion.
	/// </summary>
	/// <remarks>
	///   MoveToMailbox  moves messages in the current mailbox
	///   to the specified Mailbox .
	/// </remarks>
	public void MoveToMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).moveToMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Pings server to keeps an active mail session.
	/// </summary>
	/// <remarks>
	///    This method can be used anytime a dummy message needs to be sent to the mail
	///    server. Doing this periodically is necessary in order to keep the session active
	///    because many mail servers will terminate a session after a certain period of
	///    inactivity.
	/// </remarks>
	public void Noop()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).noop();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Renames the current mailbox.
	/// </summary>
	/// <remarks>
	///   You can only rename the current mailbox, i.e.
	///   RenameMailbox only affects the current mailbox
	///   (the mailbox currently selected with the SelectMailbox
	///   or ExamineMailbox).  The value of NewName 
	///   specifies the new name of the mailbox.
	/// </remarks>
	public void RenameMailbox(string newName)
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		// newName is passed through unchanged.
		try {
			((nsoftware.core.Cimap)this.obj).renameMailbox(newName);
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Resets flags of the current message.
	/// </summary>
	/// <remarks>
	///   This method resets all flags for the current message.  The MessageFlags
	///   will not be sent to the server if AppendToMailbox or CopyToMailbox 
	///   is called.
	/// </remarks>
	public void ResetMessageFlags()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).resetMessageFlags();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Search the current mailbox using the specification given in SearchCriteria.
	/// </summary>
	/// <remarks>
	///   Use this method to search the current mailbox. The search criteria is specified
	///   by the SearchCriteria parameter.  Set the SearchCriteria to the
	///   desired search criteria, in the format compatible with IMAP.
	///   
	///   SearchCriteria may contain multiple criteria with an implied logical AND
	///   operation between two neighboring criteria.  For these, the individual criteria
	///   should be space-delimited.  For instance, "BEFORE 05-Apr-1998 SUBJECT Invitation"
	///   will search for all messages before the specified date with "Invitation" in the
	///   subject field.  Other specified criteria would be implicitly ANDed in the same
	///   way to further narrow down the search results.
	///   
	///   OR may also be used as a logical operator.  Simply use the appropriate booleans
	///   around search keys containing searchable expressions.
	///   
	///   For example, the following query will return all messages sent from 6/10/2003 that
	///   do not have any attachments (assuming messages with attachments have the keyword
	///   Attachment in their subject field:
	///   
	///   ON 10-Jun-2003 NOT SUBJECT Attachment
	/// </remarks>
	public void SearchMailbox(string searchCriteria)
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		// searchCriteria is passed through unchanged.
		try {
			((nsoftware.core.Cimap)this.obj).searchMailbox(searchCriteria);
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Selects a mail box with write permissions.
	/// </summary>
	/// <remarks>
	///    To select a parent mailbox (i.e. a mailbox that has subordinate mailboxes), 
	///    you must use a delimiter between key words in the Mailbox  string.
	///    
	///    For example, you can specify Projects/IP and IP/Projects (depending on the
	///    directory structure of your account). While most mail servers use a "/" to
	///    delimit subordinate mailboxes, Imap can retrieve the correct
	///    separation character from the mail server with the ListMailboxes 
	///    method.
	/// </remarks>
	public void SelectMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).selectMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Sets the user's mailbox ACL.
	/// </summary>
	/// <remarks>
	///   If the specified user already exists in the ACL list, the ACL for that user is 
	///   modified to include rights specified in Rights .  If the user does not
	///   already exist in the ACL list, this method creates a new entry for that user
	///   with the rights specified.  The Rights  parameter is a string of letters
	///   as specified in section 2.1 of RFC 2086.
	/// </remarks>
	public void SetMailboxACL(string user, string rights)
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		// user and rights are passed through unchanged.
		try {
			((nsoftware.core.Cimap)this.obj).setMailboxACL(user, rights);
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Load a message from a stream.
	/// </summary>
	/// <remarks>
	///   The stream passed to this method is used as the source of the message.
	/// </remarks>
	public void SetMessageStream(System.IO.Stream messageStream)
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		// The stream is wrapped in an adapter for the core object.
		try {
			((nsoftware.core.Cimap)this.obj).setMessageStream(nsoftware.core.j2cs.StreamAdapter.Wrap(messageStream));
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Subscribes the user to a mailbox.
	/// </summary>
	/// <remarks>
	///   Use SubscribeMailbox to subscribe to a mailbox.  This method will fail if the
	///   mailbox does not exist or if the mailbox is already subscribed .
	/// </remarks>
	public void SubscribeMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).subscribeMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Removes the specified flag(s) from the flags of the current message.
	/// </summary>
	/// <remarks>
	///   This method removes the specified flags from the flags for the current message if
	///   they already exist.  The MessageFlags will not be sent to the server
	///   if AppendToMailbox or CopyToMailbox is called.
	/// </remarks>
	public void UnsetMessageFlags()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).unsetMessageFlags();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}

	/// <summary>
	///   Unsubscribes the user from a mailbox.
	/// </summary>
	/// <remarks>
	///   Use UnsubscribeMailbox to unsubscribe from a mailbox.  This method
	///   will fail if the mailbox does not exist or if the
	///   mailbox is not currently subscribed.
	/// </remarks>
	public void UnsubscribeMailbox()
	{
		if (!this.rtk_pass) {
			nsoftware.core.RuntimeLicenser.Check(31, typeof(Imap), this.rtk);
			this.rtk_pass = true;
		}
		try {
			((nsoftware.core.Cimap)this.obj).unsubscribeMailbox();
		} catch (nsoftware.core.BribeNexW80Exception e) {
			throw new BribeNexImapException(e);
		}
	}
}
}
