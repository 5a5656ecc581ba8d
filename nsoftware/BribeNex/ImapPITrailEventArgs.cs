using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Imap.PITrail">PITrail</see> events.</summary>
	public class ImapPITrailEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// Note the values run the opposite way from the transfer events: 0 means sent and 1 means
		/// received.
		/// </summary>
		internal int _Direction = 0;
		
		internal string _Message = null;
		
#endregion

#region Properties
		/// <summary> The direction of the message.
		/// </summary>
		/// <remarks>
		/// This parameter indicates the direction that the message was sent. A value of 0 (PITD_SENT) indicates the message was sent to the server, whereas a value of 1 (PITD_RECEIVED) indicates the message was sent from the server.
		/// </remarks>
		public int Direction {
			get {
				return _Direction;
			}
		}
		
		/// <summary> A piece of the protocol being sent or received.
		/// </summary>
		/// <remarks>
		/// This parameter specifies the text of the message being sent to the server or received from the server, depending on the value of the Direction parameter.
		/// </remarks>
		public string Message {
			get {
				return _Message;
			}
		}
		
#endregion

}
}
