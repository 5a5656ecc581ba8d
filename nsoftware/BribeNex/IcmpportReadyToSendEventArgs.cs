using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Icmpport.ReadyToSend">ReadyToSend</see> events.</summary>
	public class IcmpportReadyToSendEventArgs : EventArgs
	{
	}
}
