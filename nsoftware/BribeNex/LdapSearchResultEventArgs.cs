using System;
namespace nsoftware.BribeNex {


	///<summary>The event ergument for the LdapSearchResult event.</summary>
	public class LdapSearchResultEventArgs : EventArgs {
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
		
		
		
		/// <summary>
		/// Fields are internal, so only this assembly fills them; listeners just read.
		/// </summary>
		internal int _MessageId = 0;
		internal string _DN = null;

	}
}
