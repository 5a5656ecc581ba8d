using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Icmpport.DataIn">DataIn</see> events.</summary>
	public class IcmpportDataInEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// These fields are filled directly by Icmpport before the DataIn handlers run. They keep
		/// their defaults of 0 or null if they are never set.
		/// </summary>
		internal int _MessageType = 0;
		
		internal int _MessageSubType = 0;
		
		/// <summary>
		/// The array is stored as received, with no copy. A handler that changes it changes what
		/// later handlers see.
		/// </summary>
		internal byte[] _MessageDataB = null;
		
		internal int _Checksum = 0;
		
		internal string _SourceAddress = null;
		
#endregion

#region Properties
		/// <summary> The type of the received ICMP message (default is ICMP_ECHOREPLY).
		/// </summary>
		public int MessageType {
			get {
				return _MessageType;
			}
		}
		
		/// <summary> The subtype of the received ICMP message (default is 0).
		/// </summary>
		public int MessageSubType {
			get {
				return _MessageSubType;
			}
		}
		
		/// <summary> The data received from the remote host.
		/// </summary>
		public byte[] MessageDataB {
			get {
				return _MessageDataB;
			}
		}
	
		/// <summary> The data received from the remote host.
		/// </summary>
		public string MessageData {
			get {
				// Converted from MessageDataB on every read, so each access builds a new string.
				return nsoftware.core.j2cs.ipw80f.a(MessageDataB);
			}
		}
		
		/// <summary> The checksum of the received ICMP message.
		/// </summary>
		public int Checksum {
			get {
				return _Checksum;
			}
		}
		
		/// <summary> The address from which a datagram is being received.
		/// </summary>
		/// <remarks>
		/// This parameter gives the address of the host from which this datagram was sent. 
		/// </remarks>
		public string SourceAddress {
			get {
				return _SourceAddress;
			}
		}
		
#endregion

}
}
