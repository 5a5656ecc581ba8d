using System;

namespace nsoftware.BribeNex {

	///<summary>
	///	<para>Base-type for the <see cref="Mime">Mime</see> exception class.</para>
	///</summary>
	///<remarks>
	///	<para>Exceptions are thrown as this type by the <see cref="Mime">Mime</see> class when an
/// error occurs. The text of the exception message describes the cause of the error.</para>
///    </remarks>	
	[Serializable]
	public class BribeNexMimeException : BribeNexException {
		public BribeNexMimeException() : base() {}
		public BribeNexMimeException(String msg) : base(msg) {}
		public BribeNexMimeException(String msg, System.Exception e) : base(msg, e) {}
		/// <summary>
		/// This serialization constructor lets the exception be rebuilt after deserialization.
		/// </summary>
		protected BribeNexMimeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// This internal constructor wraps a ComponentException raised by the engine.
		/// </summary>
		internal BribeNexMimeException(nsoftware.core.ComponentException e) : base(e) { }
	}
}
