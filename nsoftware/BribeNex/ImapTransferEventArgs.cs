using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Imap.Transfer">Transfer</see> events.</summary>
	public class ImapTransferEventArgs : EventArgs
	{
#region Fields
		internal int _Direction = 0;
		
		/// <summary>
		/// A long, unlike the int sizes elsewhere, so large transfers do not overflow. It includes
		/// header bytes.
		/// </summary>
		internal long _BytesTransferred = 0L;
		
		/// <summary>
		/// A percentage, expected between 0 and 100. The default is 0.
		/// </summary>
		internal int _PercentDone = 0;
		
		internal string _Text = null;
		
#endregion

#region Properties
		/// <summary> The direction of the data; 0(@TD_RECEIVE) when receiving and 1 (@TD_SEND) when sending data.
		/// </summary>
		/// <remarks>
		/// This parameter indicates whether data is being sent or received.
		/// </remarks>
		public int Direction {
			get {
				return _Direction;
			}
		}
		
		/// <summary> The total bytes sent/received including any headers.
		/// </summary>
		/// <remarks>
		/// This parameter holds the total count of bytes sent/received, including any headers.
		/// </remarks>
		public long BytesTransferred {
			get {
				return _BytesTransferred;
			}
		}
		
		/// <summary> The percent of the file sent/received so far.
		/// </summary>
		/// <remarks>
		/// This parameter specifies the percentage of the file that has been sent/received by @CL.
		/// </remarks>
		public int PercentDone {
			get {
				return _PercentDone;
			}
		}
		
		/// <summary> The content of the file being read if Direction is 0 or written if Direction is 1.
		/// </summary>
		/// <remarks>
		/// This parameter indicates the content of the file being read/written. This can be any arbitrary string, such as 'TEXT', 'BINARY', etc.
		/// </remarks>
		public string Text {
			get {
				return _Text;
			}
		}
		
#endregion

}
}
