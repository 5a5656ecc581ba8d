using System;
using System.ComponentModel;
namespace nsoftware.BribeNex {

	/// <summary>Information about errors during data delivery.</summary>
	public class NetcodeErrorEventArgs : System.EventArgs {


	/// <summary>
	/// ErrorCode defaults to 0 until the raising code sets it. Handler failures are reported with
	/// -1.
	/// </summary>
	internal int _ErrorCode = 0;
		/// <summary>The error code.</summary>
		public int ErrorCode {
			get { return _ErrorCode; }
		}
	internal string _Description = null;
		/// <summary>A description of the error.</summary>
		public string Description {
			get { return _Description; }
		}

		internal NetcodeErrorEventArgs() { }
	}


	/// <summary>Occurs when PercentDone of the input is read.</summary>
	public class NetcodeProgressEventArgs : System.EventArgs {


	/// <summary>
	/// PercentDone is set by the component before raising the event, and handlers cannot change it.
	/// </summary>
	internal int _PercentDone = 0;
		/// <summary>This is the Percent Done.</summary>
		public int PercentDone {
			get { return _PercentDone; }
		}

		internal NetcodeProgressEventArgs() { }
	}

}
