using System;

namespace nsoftware.BribeNex {
	///<summary>
	///	<para>Information about the progress of encoding or decoding of a message.</para>
	///</summary>

	public class MimeProgressEventArgs : System.EventArgs {
		/// <summary>
		/// Holds the progress of encoding or decoding. It is set internally and is read-only to
		/// handlers.
		/// </summary>
		internal int _PercentDone = 0;
		public int PercentDone {
			get { return _PercentDone; }
		}
	}
}
