/*
 * Carries the id of the connection that Ipdaemon reports through OnReadyToSend.
 */
using System;
namespace nsoftware.BribeNex {
	public class IpdaemonReadyToSendEventArgs : EventArgs {
		public string ConnectionId {
			get { return _ConnectionId; }
		}
		internal string _ConnectionId = null;
	}
}
