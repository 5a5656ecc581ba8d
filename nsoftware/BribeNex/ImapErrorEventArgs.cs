using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Imap.Error">Error</see> events.</summary>
	public class ImapErrorEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// Internal fields set by the owning control. The defaults are 0 and null.
		/// </summary>
		internal int _ErrorCode = 0;
		internal string _Description = null;
#endregion

#region Properties
		/// <summary>
		/// The code associated with this error.
		/// Note: this error code may be modified by your license file's OEM Code.
		/// Please contact your licensing id for more detils.
		/// </summary>
		public int ErrorCode
		{
			// The value may already be remapped, as the summary notes.
			get { return _ErrorCode;}
		}
		
		/// <summary> A description of the error.
		/// </summary>
		/// <remarks>
		/// The Description parameter contains a message describing the error that occurred. This event is fired only when an asynchronous error occurs. For example, a SendString call may succeed, but an error may occur as the packet is being processed by a server, in which case the event will be fired. If error handling is desired at the time a packet is being sent, errors/exceptions should also be caught.
		/// </remarks>
		public string Description
		{
			get { return _Description;}
		}
#endregion

}
}
