/*
 * Connection id, status code and description that Ipdaemon copies from the core's connected
 * callback; the fields are internal, so subscribers can only read them.
 */
using System;
namespace nsoftware.BribeNex {
	public class IpdaemonConnectedEventArgs : EventArgs {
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
