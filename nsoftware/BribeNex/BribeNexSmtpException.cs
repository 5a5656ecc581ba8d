/*
 * Defines the exception type for BribeNexSmtp errors. Every constructor passes its arguments
 * unchanged to BribeNexException, and GetObjectData adds no fields of its own.
 */
using System;
using System.Runtime.Serialization;

namespace nsoftware.BribeNex {

	/// <summary>
	/// The exception that is thrown when a BribeNexSmtp error has occurred.
	/// </summary>
	[SerializableAttribute]
public class BribeNexSmtpException : BribeNexException {
		public BribeNexSmtpException() : base() { }
		public BribeNexSmtpException(String msg) : base(msg) { }
		public BribeNexSmtpException(String msg, Exception e) : base(msg, e) { }
		/// <summary>
		/// Rebuilds the exception from the data that GetObjectData writes. Without this
		/// constructor, deserialization fails.
		/// </summary>
		protected BribeNexSmtpException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) { base.GetObjectData(info, context); }

		// internal use only
		internal BribeNexSmtpException(nsoftware.core.ipw80dh e) : base(e) { }
	}
}
