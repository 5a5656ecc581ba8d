using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Icmpport.Error">Error</see> events.</summary>
	public class IcmpportErrorEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// Set by Icmpport. Errors raised by event handlers use the code -1.
		/// </summary>
		internal int _ErrorCode = 0;
		/// <summary>
		/// Null unless it is set before the handlers are called.
		/// </summary>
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
