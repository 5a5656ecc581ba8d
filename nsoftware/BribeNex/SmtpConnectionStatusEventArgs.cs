/*
 * Hands connection-state details to event handlers as read-only properties backed by internal
 * fields that same-assembly code fills in.
 */
using System;


namespace nsoftware.BribeNex {
	public class SmtpConnectionStatusEventArgs : System.EventArgs {

		public string ConnectionEvent { get { return this._ConnectionEvent; } }
  internal string _ConnectionEvent = null;
  

		public int StatusCode { get { return this._StatusCode; } }
  internal int _StatusCode = 0;
  

		public string Description { get { return this._Description; } }
  internal string _Description = null;
  
	}
}
