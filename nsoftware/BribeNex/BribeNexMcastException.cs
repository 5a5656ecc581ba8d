using System;

namespace nsoftware.BribeNex {

	///<summary>
	///	<para>Base-type for the <see cref="Mcast">Mcast</see> exception class.</para>
	///</summary>
	///<remarks>
	///	<para>Exceptions are thrown as this type by the <see cref="Mcast">Mcast</see> class when an
/// error occurs. The text of the exception message describes the cause of the error.</para>
///    </remarks>	
	[Serializable]
	public class BribeNexMcastException : BribeNexException {
		public BribeNexMcastException() : base() {}
		public BribeNexMcastException(String msg) : base(msg) {}
		public BribeNexMcastException(String msg, System.Exception e) : base(msg, e) {}
		/// <summary>
		/// This serialization constructor lets the exception be rebuilt after it crosses a remoting
		/// or serialization boundary.
		/// </summary>
		protected BribeNexMcastException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// This internal constructor is used by Mcast to wrap every ComponentException raised by
		/// the engine.
		/// </summary>
		internal BribeNexMcastException(nsoftware.core.ComponentException e) : base(e) { }
	}
}
