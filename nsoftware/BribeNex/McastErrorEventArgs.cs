/*
 * Holds the error code and description that Mcast passes to OnError; failures thrown by handlers
 * are reported with code -1.
 */
using System;

namespace nsoftware.BribeNex {

	public class McastErrorEventArgs : System.EventArgs {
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
