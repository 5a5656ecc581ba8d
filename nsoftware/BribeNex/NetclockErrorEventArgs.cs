/*
 * Read-only error code and description for Netclock's OnError handlers; Netclock fills the
 * internal fields.
 */
using System;

namespace nsoftware.BribeNex{
	public class NetclockErrorEventArgs : System.EventArgs {
		public int ErrorCode { get { return _ErrorCode; } }
 		public string Description{ get { return _Description; } }

		internal int _ErrorCode = 0;
		internal string _Description = null;

	}
}
