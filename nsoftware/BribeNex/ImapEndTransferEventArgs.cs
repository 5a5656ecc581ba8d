using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Imap.EndTransfer">EndTransfer</see> events.</summary>
	public class ImapEndTransferEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// 0 means receiving and 1 means sending, as the summary states.
		/// </summary>
		internal int _Direction = 0;
		
#endregion

#region Properties
		/// <summary> The direction of the data; 0(@TD_RECEIVE) when receiving and 1 (@TD_SEND) when sending data.
		/// </summary>
		/// <remarks>
		/// This parameter indicates whether data is being sent or received. When sending data, this event indicates that the client has finished receiving the remote host's request for data transfer. During a partial upload, this event indicates that the send has completed.
		/// </remarks>
		public int Direction {
			get {
				return _Direction;
			}
		}
		
#endregion

}
}
