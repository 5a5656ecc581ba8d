using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Imap.StartTransfer">StartTransfer</see> events.</summary>
	public class ImapStartTransferEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// 0 means receiving and 1 means sending, matching EndTransfer and Transfer.
		/// </summary>
		internal int _Direction = 0;
		
#endregion

#region Properties
		/// <summary> The direction of the data; 0(@TD_RECEIVE) when receiving and 1 (@TD_SEND) when sending data.
		/// </summary>
		/// <remarks>
		/// This parameter indicates whether data is being sent or received. When sending data, this event indicates that the client has received the instruction from the remote host that the client is go to upload data.
		/// </remarks>
		public int Direction {
			get {
				return _Direction;
			}
		}
		
#endregion

}
}
