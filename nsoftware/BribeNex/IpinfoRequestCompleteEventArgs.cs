/*
 * Read-only request id, status code and description; the internal fields are set inside the
 * assembly and default to 0 and null.
 */
using System;
namespace nsoftware.BribeNex {
	public class IpinfoRequestCompleteEventArgs : EventArgs {
		public int RequestId {
			get { return _RequestId; }
		}
		internal int _RequestId = 0;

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
