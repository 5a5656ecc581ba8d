/*
 * Error code and description for OnError; Ipdaemon uses code -1 for exceptions thrown by event
 * handlers.
 */
using System;
namespace nsoftware.BribeNex {
	public class IpdaemonErrorEventArgs : EventArgs {
		public int ErrorCode {
			get { return _ErrorCode; }
		}
		internal int _ErrorCode = 0;

		public string Description {
			get { return _Description; }
		}
		internal string _Description = null;
	}
}
