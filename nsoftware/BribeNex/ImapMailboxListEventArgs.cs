using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Imap.MailboxList">MailboxList</see> events.</summary>
	public class ImapMailboxListEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// Separator is a string, not a char, so it can be null or empty when the server gives
		/// none.
		/// </summary>
		internal string _Mailbox = null;
		
		internal string _Separator = null;
		
		/// <summary>
		/// Flags arrive as one string. Callers split it themselves and may ignore the flags.
		/// </summary>
		internal string _Flags = null;
		
#endregion

#region Properties
		/// <summary> The name of the mailbox.
		/// </summary>
		/// <remarks>
		/// This parameter specifies the name of the mailbox, including the path from the root to the folder. Subfolders are delimited by the character specified in the Separator parameter.
		/// </remarks>
		public string Mailbox {
			get {
				return _Mailbox;
			}
		}
		
		/// <summary> The character used to separate subfolders in a mailbox name.
		/// </summary>
		/// <remarks>
		/// This parameter contains the delimiter character that is placed between subfolders when the mailbox is specified.
		/// </remarks>
		public string Separator {
			get {
				return _Separator;
			}
		}
		
		/// <summary> A list of attributes associated with the mailbox.
		/// </summary>
		/// <remarks>
		/// This parameter displays the attributes (flags) that are associated with the mailbox. RFC 2060 defines the following mailbox flags:
		///  
		/// \NoSelect - The mailbox is not selectable. In other words, there is no corresponding
		/// directory on the server for this mailbox.
		/// 
		/// \Marked - A child directory of this mailbox has been modified since the last time it was checked.
		/// It is up to the client to decide if the directory itself should be checked for new messages.
		/// 
		/// \UnMarked - There is no new information in child directories of this mailbox. 
		/// If any mail is present, it is probable that all messages in this directory have been seen.
		/// 
		/// Note that RFC 2060 specifies these are suggestions only, and the client can ignore them.
		/// Try scanning for new messages on any mailbox.
		/// </remarks>
		public string Flags {
			get {
				return _Flags;
			}
		}
		
#endregion

}
}
