/*
 * Exception that Ipdaemon throws in place of core errors; each constructor only forwards to
 * BribeNexException, and GetObjectData adds no fields, so serialized state is whatever the base
 * class writes.
 */
using System;
namespace nsoftware.BribeNex {
	[Serializable()]
	public class BribeNexIpdaemonException : BribeNexException {
		public BribeNexIpdaemonException() : base() {}
		public BribeNexIpdaemonException(string msg) : base(msg) {}
		public BribeNexIpdaemonException(string msg, Exception e) : base(msg, e) {}
		/// <summary>
		/// Serialization constructor paired with GetObjectData below, letting the exception cross a
		/// formatter boundary.
		/// </summary>
		protected BribeNexIpdaemonException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			base.GetObjectData(info, context);
		}
		/// <summary>
		/// Ipdaemon's setters and methods use this to rewrap a core BribeNexAsyncException they
		/// catch.
		/// </summary>
		internal BribeNexIpdaemonException(nsoftware.core.BribeNexAsyncException e) : base(e) { }
	}
}
