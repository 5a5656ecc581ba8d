using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Imap.MailboxACL">MailboxACL</see> events.</summary>
	public class ImapMailboxACLEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// One event per mailbox and user pair. Rights holds the server's rights string as given.
		/// </summary>
		internal string _Mailbox = null;
		
		internal string _User = null;
		
		internal string _Rights = null;
		
#endregion

#region Properties
		/// <summary> The name of the mailbox whose access control has been requested.
		/// </summary>
		public string Mailbox {
			get {
				return _Mailbox;
			}
		}
		
		/// <summary> The user whose access rights are given in Rights.
		/// </summary>
		public string User {
			get {
				return _User;
			}
		}
		
		/// <summary> The list of access rights to the mailbox for the user specified in User.
		/// </summary>
		public string Rights {
			get {
				return _Rights;
			}
		}
		
#endregion

}
}
