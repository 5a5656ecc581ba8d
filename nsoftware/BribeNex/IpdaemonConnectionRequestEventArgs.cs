/*
 * Data for an incoming connection: Address and Port are read-only, Accept is writable, and
 * Ipdaemon copies its final value back to the core.
 */
using System;
namespace nsoftware.BribeNex {
	public class IpdaemonConnectionRequestEventArgs : EventArgs {
		public string Address {
			get { return _Address; }
		}
		internal string _Address = null;

		public int Port {
			get { return _Port; }
		}
		internal int _Port = 0;

		internal bool _Accept = false;
		public bool Accept {
			get { return _Accept; }
			set { _Accept = value; }
		}
	}
}
