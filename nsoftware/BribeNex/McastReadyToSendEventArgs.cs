/*
 * Carries no data; it only signals to OnReadyToSend handlers that Mcast can send.
 */
using System;

namespace nsoftware.BribeNex {

	public class McastReadyToSendEventArgs : System.EventArgs {
	}

}
