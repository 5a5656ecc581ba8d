using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Imap.MessageInfo">MessageInfo</see> events.</summary>
	public class ImapMessageInfoEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// MessageId holds either a sequence number or a UID, depending on the control's reference
		/// mode. The two are not interchangeable across sessions.
		/// </summary>
		internal string _MessageId = null;
		
		internal string _Subject = null;
		
		/// <summary>
		/// The date is kept as a raw string and is not parsed.
		/// </summary>
		internal string _MessageDate = null;
		
		internal string _From = null;
		
		internal string _Flags = null;
		
		/// <summary>
		/// An int, so sizes above int.MaxValue bytes cannot be represented. The default is 0.
		/// </summary>
		internal int _Size = 0;
		
#endregion

#region Properties
		/// <summary> The identifier used to reference the message.
		/// </summary>
		/// <remarks>
		/// This parameter specifies either the message's sequence number or UID. When reference numbering (UID values) is enabled, this parameter is the message's UID. By default, reference numbering is disabled and this parameter specifies the message's sequence number.
		/// </remarks>
		public string MessageId {
			get {
				return _MessageId;
			}
		}
		
		/// <summary> The subject of the message.
		/// </summary>
		/// <remarks>
		/// This parameter is the value of the 'Subject' header field for the message.
		/// </remarks>
		public string Subject {
			get {
				return _Subject;
			}
		}
		
		/// <summary> The date and time of the message.
		/// </summary>
		/// <remarks>
		/// This parameter specifies the date and time that the message was sent. The value is in RFC 2822 format.
		/// </remarks>
		public string MessageDate {
			get {
				return _MessageDate;
			}
		}
		
		/// <summary> The sender of the message.
		/// </summary>
		/// <remarks>
		/// This parameter corresponds to the 'From' header field for the message. 
		/// </remarks>
		public string From {
			get {
				return _From;
			}
		}
		
		/// <summary> The flags set for this message.
		/// </summary>
		/// <remarks>
		/// This parameter identifies the flags (attributes) which are set for this message. RFC 2060 defines the following flags, which may be used when setting flags for a message:
		///  
		/// \Seen - Message has been read
		/// \Answered - Message has been answered
		/// \Flagged - Message is ``flagged'' for urgent/special attention
		/// \Deleted - Message is ``deleted'' for removal by later EXPUNGE
		/// \Draft - Message has not completed composition (marked as a draft)
		/// \Recent - Message is ``recently'' arrived in this mailbox
		/// </remarks>
		public string Flags {
			get {
				return _Flags;
			}
		}
		
		/// <summary> The size of the message in bytes.
		/// </summary>
		public int Size {
			get {
				return _Size;
			}
		}
		
#endregion

}
}
