/*
 * Carries event data as read-only properties whose internal backing fields are filled inside the
 * assembly before handlers see them.
 */
using System;

namespace nsoftware.BribeNex {
	public class RestStartElementEventArgs : EventArgs {
		internal string _Namespace=null;
		public string Namespace { get { return _Namespace; } }
		internal string _Element=null;
		public string Element { get { return _Element; } }
		internal string _QName=null;
		public string QName { get { return _QName; } }
		internal bool _IsEmpty=false;
		public bool IsEmpty { get { return _IsEmpty; } }
	}
}
