/*
 * Incoming data for one connection: TextB is the byte array from the core, Text converts it with
 * StringUtil.B2S on each read, and EOL is passed through as given.
 */
using System;
namespace nsoftware.BribeNex {
	public class IpdaemonDataInEventArgs : EventArgs {
		public string ConnectionId {
			get { return _ConnectionId; }
		}
		internal string _ConnectionId = null;

		public byte[] TextB {
			get { return _TextB; }
		}
		internal byte[] _TextB = null;

		public string Text {
			get { return nsoftware.core.j2cs.StringUtil.B2S(_TextB);}
		}

		public bool EOL {
			get { return _EOL; }
		}
		internal bool _EOL = false;
	}
}
