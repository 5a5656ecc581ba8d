/*
 * Exception type whose constructors only forward to BribeNexException; GetObjectData adds nothing
 * beyond what the base class serializes, and the internal constructor takes a core value instead
 * of a message.
 */
using System;
namespace nsoftware.BribeNex {
	[Serializable()]
	public class BribeNexIpinfoException : BribeNexException {
		public BribeNexIpinfoException() : base() {}
		public BribeNexIpinfoException(string msg) : base(msg) {}
		public BribeNexIpinfoException(string msg, Exception e) : base(msg, e) {}
		protected BribeNexIpinfoException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			base.GetObjectData(info, context);
		}
		/// <summary>
		/// Builds the exception from an ipw80dh value by passing it straight to the base
		/// constructor; only this assembly can call it.
		/// </summary>
		internal BribeNexIpinfoException(nsoftware.core.ipw80dh e) : base(e) { }
	}
}
