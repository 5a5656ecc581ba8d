/*
 * Exception type that the Icmpport wrappers throw; each constructor only forwards to
 * BribeNexException, and GetObjectData adds no fields of its own.
 */
using System;
using System.Runtime.Serialization;
using nsoftware.core;

namespace nsoftware.BribeNex {
	[Serializable]
	public class BribeNexIcmpportException : BribeNexException 
	{
		public BribeNexIcmpportException() : base() {}
		public BribeNexIcmpportException(string msg) : base(msg) {}
		public BribeNexIcmpportException(string msg, Exception e) : base(msg, e) {}
		/// <summary>
		/// Needed so the [Serializable] type can be deserialized; state is restored by the base
		/// constructor.
		/// </summary>
		protected BribeNexIcmpportException(SerializationInfo info, StreamingContext context) : base (info, context) {}

		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			base.GetObjectData(info, context); 
		}  
		 
		/// <summary>
		/// Icmpport uses this to rethrow an internal ipw80dh failure as this public type.
		/// </summary>
		internal BribeNexIcmpportException(ipw80dh e) : base(e) {} 

	}
}
