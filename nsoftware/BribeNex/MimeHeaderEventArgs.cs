/*
 * Reports one header field and its raw value bytes, tagged with the PartIndex it belongs to.
 */
using System;

namespace nsoftware.BribeNex {
	public class MimeHeaderEventArgs : System.EventArgs {
		internal int _PartIndex = 0;
		public int PartIndex {
			get { return _PartIndex; }
		}

		internal String _Field = null;
		public string Field {
			get { return _Field; }
		}

		internal byte[] _ValueB = null;
		public byte[] ValueB {
			get { return _ValueB; }
		}

		/// <summary>
		/// Converts ValueB to text on each read.
		/// </summary>
		public string Value {
			get { return nsoftware.core.j2cs.StringBytes.GetString(ValueB);}
		}
	}
}
