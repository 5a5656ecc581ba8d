/*
 * Carries one received datagram, with its sender's address and port, to OnDataIn handlers; Mcast
 * fills the internal fields before raising the event.
 */
using System;

namespace nsoftware.BribeNex {
	public class McastDataInEventArgs : System.EventArgs {
		internal byte[] _DatagramB = null;
		public byte[] DatagramB {
			get { return _DatagramB; }
		}

		public string Datagram {
			get { return nsoftware.core.j2cs.StringBytes.GetString(DatagramB);}
		}

		internal String _SourceAddress = null;
		public string SourceAddress {
			get { return _SourceAddress; }
		}

		internal int _SourcePort = 0;
		public int SourcePort {
			get { return _SourcePort; }
		}

	}
}
