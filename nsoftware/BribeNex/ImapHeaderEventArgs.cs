using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Imap.Header">Header</see> events.</summary>
	public class ImapHeaderEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// Name and value of a single header. Each header gets its own event.
		/// </summary>
		internal string _Field = null;
		
		internal string _Value = null;
		
#endregion

#region Properties
		/// <summary> The name of the e-mail header field.
		/// </summary>
		/// <remarks>
		/// This parameter represents the name of a header field as specified in RFC 2060.
		/// </remarks>
		public string Field {
			get {
				return _Field;
			}
		}
		
		/// <summary> The value of the e-mail header field.
		/// </summary>
		/// <remarks>
		/// This parameter represents the value of a header field, as specified by RFC 2060.
		/// </remarks>
		public string Value {
			get {
				return _Value;
			}
		}
		
#endregion

}
}
