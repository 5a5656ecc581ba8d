using System;
using nsoftware.core;
using System.Runtime.Serialization;

namespace nsoftware.BribeNex{

	// BribeNexNetcodeException Exception Superclass
	// Note: this class was created as a superclass of all possible exception classes thrown
	// by the class that inherits from this one in order to
	// simplify exception catching
	[Serializable]
	public class BribeNexNetcodeException : BribeNexException {
		/// <summary>
		/// Exception type for a component that wraps its core failures in this class.
		/// </summary>
		public BribeNexNetcodeException() : base() {}
		public BribeNexNetcodeException(string msg) : base(msg) {}
		public BribeNexNetcodeException(string msg, Exception e) : base(msg, e) {}
		/// <summary>
		/// Together with GetObjectData, this constructor lets the exception cross serialization
		/// boundaries.
		/// </summary>
		protected BribeNexNetcodeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Wraps a CoreException. It is internal so only this assembly creates such wrappers.
		/// </summary>
		internal BribeNexNetcodeException(ipw80dh e) : base(e) {}
	}
}
