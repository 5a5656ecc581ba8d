/*
 * Carries one LdapSearchResultReference event's message id and LDAP URL to handlers, filled within
 * the assembly through internal fields.
 */
using System;
namespace nsoftware.BribeNex {


	///<summary>The event ergument for the LdapSearchResultReference event.</summary>
	public class LdapSearchResultReferenceEventArgs : EventArgs {
		public int MessageId{
			get {
				return _MessageId;
			}
		}

		public string LdapUrl{
			get {
				return _LdapUrl;
			}
		}
		
		
		
		internal int _MessageId = 0;
		internal string _LdapUrl = null;

	}
}
