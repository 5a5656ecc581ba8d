/*
 * Read-only error code and description for event handlers; only code in this assembly can set the
 * fields.
 */
using System;

namespace nsoftware.BribeNex{
	public class NetcodeErrorEventArgs : System.EventArgs {
		public int ErrorCode { get { return _ErrorCode; } }
 		public string Description{ get { return _Description; } }

		internal int _ErrorCode = 0;
		internal string _Description = null;

	}
}
