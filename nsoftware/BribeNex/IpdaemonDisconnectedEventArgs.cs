/*
 * Read-only connection id, status code and description that Ipdaemon fills from the core's
 * disconnected callback before raising OnDisconnected.
 */
using System;
namespace nsoftware.BribeNex {
	public class IpdaemonDisconnectedEventArgs : EventArgs {
		public string ConnectionId {
			get { return _ConnectionId; }
		}
		internal string _ConnectionId = null;

		public int StatusCode {
			get { return _StatusCode; }
		}
		internal int _StatusCode = 0;

		public string Description {
			get { return _Description; }
		}
		internal string _Description = null;
	}
}
