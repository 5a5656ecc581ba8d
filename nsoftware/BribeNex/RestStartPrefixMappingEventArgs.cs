/*
 * Event data with two read-only strings set through internal fields; any left unset stay null.
 */
using System;

namespace nsoftware.BribeNex {
	public class RestStartPrefixMappingEventArgs : EventArgs {
		internal string _Prefix=null;
		public string Prefix { get { return _Prefix; } }
		internal string _URI=null;
		public string URI { get { return _URI; } }
	}
}
