using System;
using nsoftware.core;
using System.Runtime.Serialization;

namespace nsoftware.BribeNex{

	// BribeNexNetclockException Exception Superclass
	// Note: this class was created as a superclass of all possible exception classes thrown
	// by the class that inherits from this one in order to
	// simplify exception catching
	[Serializable]
	public class BribeNexNetclockException : BribeNexException {
		/// <summary>
		/// Exception type that Netclock uses for every failure it wraps from the core.
		/// </summary>
		public BribeNexNetclockException() : base() {}
		public BribeNexNetclockException(string msg) : base(msg) {}
		public BribeNexNetclockException(string msg, Exception e) : base(msg, e) {}
		/// <summary>
		/// Together with GetObjectData, this constructor lets the exception cross serialization
		/// boundaries.
		/// </summary>
		protected BribeNexNetclockException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Wraps a CoreException from the core. It is internal so only this assembly creates such
		/// wrappers.
		/// </summary>
		internal BribeNexNetclockException(CoreException e) : base(e) {}
	}
}
