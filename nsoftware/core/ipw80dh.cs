/*
 * An exception that carries an integer code in adk, a description in adl that also serves as
 * Message, and an optional wrapped exception in adm, which c() returns.
 */
using System;

namespace nsoftware.core {	
	internal class ipw80dh : System.Exception {
		internal int adk;
		internal System.Exception adm;
		internal string adl = "";
	
		public ipw80dh(int code, string description) 
		{
			adk = code;
			adl = description;
		}

		/// <summary>
		/// A wrapped SocketException keeps its ErrorCode as the code, and any other exception gets
		/// 700. For example, an IOException with message "x" becomes code 700 with "System error:
		/// x".
		/// </summary>
		public ipw80dh(System.Exception inner) : this((inner is System.Net.Sockets.SocketException)? ((System.Net.Sockets.SocketException)inner).ErrorCode: 700, "System error: " + inner.Message) 
		{
			// adm is not passed to System.Exception, so InnerException stays null and the wrapped
			// exception is only reachable through c().
			adm = inner;
		}

		public ipw80dh(System.Exception inner, int code, string description)
		{
			adk = code;
			adl = description;
			adm = inner;
		}

		public System.Exception c() 
		{
			return adm;
		}
			
		public virtual int b() 
		{
			return adk;
		}
	
		public virtual string a() 
		{
			return adl;
		}

		public static string a(System.Exception exception) 
		{
			return exception.Message;
		}

		public override string Message {
			get {return this.a(); } 
		}
	}
}
