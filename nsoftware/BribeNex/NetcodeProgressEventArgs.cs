/*
 * Read-only percent-done value for handlers; only this assembly sets it.
 */
using System;

namespace nsoftware.BribeNex{
	public class NetcodeProgressEventArgs : System.EventArgs {
		public int PercentDone { get { return _PercentDone; } }

		internal int _PercentDone = 0;

	}
}
