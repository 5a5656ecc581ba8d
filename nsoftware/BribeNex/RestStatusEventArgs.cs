/*
 * Event data with three read-only values filled through internal fields within the assembly.
 */
using System;

namespace nsoftware.BribeNex {
	public class RestStatusEventArgs : EventArgs {
		internal string _HTTPVersion=null;
		public string HTTPVersion { get { return _HTTPVersion; } }
		/// <summary>
		/// Reads 0 until assigned.
		/// </summary>
		internal int _StatusCode=0;
		public int StatusCode { get { return _StatusCode; } }
		internal string _Description=null;
		public string Description { get { return _Description; } }
	}
}
