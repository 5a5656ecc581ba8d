/*
 * Carries one LdapSearchPage event's data to handlers; its values are read-only outside the
 * assembly, which fills them through the internal fields below.
 */
using System;
namespace nsoftware.BribeNex {


	///<summary>The event arguments for the LdapSearchPage event.</summary>
	public class LdapSearchPageEventArgs : EventArgs {
		public int MessageId{
			get {
				return _MessageId;
			}
		}

		public string DN{
			get {
				return _DN;
			}
		}

		public int ResultCode{
			get {
				return _ResultCode;
			}
		}

		public string Description{
			get {
				return _Description;
			}
		}
		
		/// <summary>
		/// The only writable property, so a handler can pass a flag back; it starts as false.
		/// </summary>
		public bool CancelSearch {
			get {
				return _CancelSearch;
			}
			set {
				_CancelSearch = value;
			}
		}
		
		
		
		internal int _MessageId = 0;
		internal string _DN = null;
		internal int _ResultCode = 0;
		internal string _Description = null;
		internal bool _CancelSearch = false;

	}
}
