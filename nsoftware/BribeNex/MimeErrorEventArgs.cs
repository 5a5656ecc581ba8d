/*
 * Holds the error code and description for a Mime error event; handlers can only read them.
 */
using System;

namespace nsoftware.BribeNex {

	public class MimeErrorEventArgs : System.EventArgs {
		internal int _ErrorCode = 0;
		public int ErrorCode {
			get { return _ErrorCode; }
		}

		internal String _Description = null;
		public string Description {
			get { return _Description; }
		}

	}

}
