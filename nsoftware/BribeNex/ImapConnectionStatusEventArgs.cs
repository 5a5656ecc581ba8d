using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Imap.ConnectionStatus">ConnectionStatus</see> events.</summary>
	public class ImapConnectionStatusEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// Filled by the IMAP control before its handlers run. It stays null or 0 if never set.
		/// </summary>
		internal string _ConnectionEvent = null;
		
		internal int _StatusCode = 0;
		
		internal string _Description = null;
		
#endregion

#region Properties
		/// <summary> A description of the connection status event.
		/// </summary>
		public string ConnectionEvent {
			get {
				return _ConnectionEvent;
			}
		}
		
		/// <summary> A status code associated with the connection status event.
		/// </summary>
		public int StatusCode {
			get {
				return _StatusCode;
			}
		}
		
		/// <summary> A description of the connection status event.
		/// </summary>
		public string Description {
			get {
				return _Description;
			}
		}
		
#endregion

}
}
