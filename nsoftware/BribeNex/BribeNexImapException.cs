/*
 * Exception type for the Imap side; each constructor only forwards to BribeNexException, and
 * GetObjectData adds no fields of its own.
 */
using System;
using System.Runtime.Serialization;
using nsoftware.core;

namespace nsoftware.BribeNex {
	[Serializable]
	public class BribeNexImapException : BribeNexException 
	{
		public BribeNexImapException() : base() {}
		public BribeNexImapException(string msg) : base(msg) {}
		public BribeNexImapException(string msg, Exception e) : base(msg, e) {}
		/// <summary>
		/// Needed so the [Serializable] type can be deserialized; state is restored by the base
		/// constructor.
		/// </summary>
		protected BribeNexImapException(SerializationInfo info, StreamingContext context) : base (info, context) {}

		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			base.GetObjectData(info, context); 
		}  
		 
		/// <summary>
		/// Turns an internal ipw80dh error into this public type so callers can catch it.
		/// </summary>
		internal BribeNexImapException(ipw80dh e) : base(e) {} 

	}
}
