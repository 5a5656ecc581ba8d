/*
 * Sends a remote command as the NUL-terminated fields stderr port, user name, second credential
 * and command, over a connection whose local end is bound to a port below 1000 found by scanning
 * upward. a(string, bool) runs each request: it resets per-command state, binds the local port,
 * opens a listener for a stderr connection when stderr is enabled, sends the request and, if
 * asked, waits. The first byte of the first stdout chunk is a status byte, and a nonzero value
 * turns the rest into errorMessage. Stdout chunks go to stdoutData and the overridable cb, stderr
 * chunks to the overridable c0, which appends them to stderrData. State is shared under the lock
 * t, and bu tears down both channels.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace nsoftware.core
{
	internal class ipw80d1 : ipw80fp
	{
		protected static string nulText = "\0";

		protected static byte[] nulBytes = ipw80fa.d(nulText);

		/// <summary>
		/// Stderr channel; it forwards to its owner only while it is still the owner's
		/// stderrConnection, so a socket left over from an earlier command cannot write into the
		/// current buffers.
		/// </summary>
		private class StderrConnection : ipw80cr
		{
			internal ipw80d1 owner;

			internal StderrConnection(Socket socket, object syncRoot, ipw80d1 outer)
				: base((object)null, socket, syncRoot)
			{
				owner = outer;
				k(outer.eol);
			}

			public override void cz(byte[] data, bool isEol)
			{
				if (owner.stderrConnection == this)
				{
					owner.c0(data, isEol);
				}
			}

			public override void cy(int statusCode, string description)
			{
				if (owner.stderrConnection == this)
				{
					// When this connection reports status, a NUL followed by the end of line is
					// appended to the stderr data.
					owner.c0(nulBytes, true);
				}
			}
		}

		private bool statusReceived;

		/// <summary>
		/// 0 makes OpenStderrListener scan from 512; the value in effect before a request is
		/// restored when that request ends.
		/// </summary>
		private int stderrPort;

		private byte[] eol = ipw80fk.k;

		private ipw80a6 stderrData = new ipw80a6();

		private ipw80a6 stdoutData = new ipw80a6();

		private StderrConnection stderrConnection = null;

		private object pendingListener = null;

		private bool stderrEnabled = true;

		protected internal string command = "";

		protected internal string userName = "";

		protected internal string remoteUserOrPassword = "";

		protected internal string errorMessage = "";

		internal ipw80d1(object component)
			: base((object)null, component)
		{
			k(eol);
		}

		/// <summary>
		/// For EnableStderr and StderrPort, the current value is returned after ipw80fk.eo when
		/// setting.a() is true, and the new value is stored otherwise; any other name goes to the
		/// base class.
		/// </summary>
		protected internal override string cf(ipw80an setting)
		{
			if (setting.a("EnableStderr"))
			{
				if (setting.a())
				{
					return ipw80fk.eo + u();
				}
				a(setting.d());
			}
			else if (setting.a("StderrPort"))
			{
				if (setting.a())
				{
					return ipw80fk.eo + aa();
				}
				d(setting.b());
			}
			else
			{
				return base.cf(setting);
			}
			return ipw80fk.eo;
		}

		internal void aq()
		{
			h(null);
		}

		internal void i(string commandLine)
		{
			h(commandLine);
		}

		internal void c(byte[] data)
		{
			a(data);
		}

		internal void a(bool enable)
		{
			stderrEnabled = enable;
			// Disabling also clears the port, so a later request sends "0" as its first field
			// unless d sets a port again.
			if (!enable)
			{
				stderrPort = 0;
			}
		}

		internal bool u()
		{
			return stderrEnabled;
		}

		internal void d(int port)
		{
			stderrPort = port;
		}

		internal int aa()
		{
			return stderrPort;
		}

		public byte[] w()
		{
			return stdoutData.f();
		}

		public byte[] o()
		{
			return stderrData.f();
		}

		public bool v()
		{
			return !cu();
		}

		private void BindReservedPort()
		{
			// The scan starts at 512 plus j2cs.ipw80b.a() mod 300 (a result of 1234 starts it at
			// 546) and gives up once it reaches 1000.
			int start = 512 + (int)(j2cs.ipw80b.a() % 300L);
			int port = start;
			while (true)
			{
				if (port >= 1000)
				{
					throw new ipw80dh(5001, "Address (" + "All addresses" + ") is (are) in use in this moment.");
				}
				s(port);
				try
				{
					cm();
					break;
				}
				catch (ipw80dh ex)
				{
					// Only errors 201 and 301 move on to the next port; any other error ends the
					// scan.
					if (ex.adk != 201 && ex.adk != 301)
					{
						throw ex;
					}
					w(0);
				}
				port++;
			}
		}

		private j2cs.ipw80n OpenStderrListener(int port)
		{
			string hostName = System.Net.Dns.GetHostName();
			j2cs.ipw80n listener;
			try
			{
				listener = new j2cs.ipw80n(port, 10, hostName);
			}
			catch (Exception)
			{
				listener = new j2cs.ipw80n(port);
			}
			try
			{
				// The listener is its own async state, which lets OnStderrAccept compare it with
				// pendingListener; if this setup throws, a() is called on the listener and the
				// error goes to the caller, which may then try another port.
				listener.a(new AsyncCallback(OnStderrAccept), listener);
				listener.a(100);
			}
			catch (Exception ex)
			{
				listener.a();
				throw ex;
			}
			return listener;
		}

		private j2cs.ipw80n OpenStderrListener()
		{
			// A port that was set is tried once; with none, ports 512 to 999 are tried in turn and
			// stderrPort is left on the one that opened, which is the port the request then
			// advertises.
			if (stderrPort > 0)
			{
				try
				{
					return OpenStderrListener(stderrPort);
				}
				catch (Exception)
				{
				}
			}
			else
			{
				stderrPort = 512;
				while (stderrPort < 1000)
				{
					try
					{
						return OpenStderrListener(stderrPort);
					}
					catch (Exception)
					{
					}
					stderrPort++;
				}
			}
			throw new ipw80dh(5001, "Address (" + "All addresses" + ") is (are) in use in this moment.");
		}

		internal override void bu()
		{
			lock (((ipw80fk)this).t)
			{
				base.bu();
				if (stderrConnection != null)
				{
					try
					{
						stderrConnection.a(false, false);
						stderrConnection = null;
					}
					catch (ipw80dh)
					{
					}
				}
				command = "";
				stderrPort = 0;
				if (pendingListener != null)
				{
					try
					{
						((j2cs.ipw80n)pendingListener).a();
					}
					catch (Exception)
					{
					}
				}
				pendingListener = null;
			}
		}

		internal string q()
		{
			return command;
		}

		internal void h(string commandLine)
		{
			a(commandLine, false);
		}

		internal void a(string commandLine, bool wait)
		{
			lock (((ipw80fk)this).t)
			{
				if (commandLine == null || commandLine.Length == 0)
				{
					bu();
					return;
				}
				if (cu())
				{
					throw new ipw80dh(5002, "Busy performing other action.");
				}
				au();
				by();
				command = commandLine;
				statusReceived = false;
				errorMessage = "";
				// Saved here and restored in finally, so a port picked by the scan lasts only for
				// this request.
				int savedPort = stderrPort;
				stderrData.c();
				stdoutData.c();
				try
				{
					BindReservedPort();
					if (stderrEnabled)
					{
						j2cs.ipw80n listener = OpenStderrListener();
						pendingListener = listener;
					}
					f(true);
					// With port 512, user "u", credential "p" and command "ls" this is
					// "512\0u\0p\0ls\0".
					string text = stderrPort + "\0" + userName + "\0" + remoteUserOrPassword + "\0" + commandLine + "\0";
					aw(text);
					if (wait)
					{
						ck();
						command = "";
					}
				}
				catch (ipw80dh ex)
				{
					// Only the first error is kept; the finally block then tears down when r.b()
					// is 201 and calls dl() for any recorded error.
					if (((ipw80fk)this).r == null)
					{
						((ipw80fk)this).r = ex;
					}
				}
				finally
				{
					lock (((ipw80fk)this).t)
					{
						stderrPort = savedPort;
						if (((ipw80fk)this).r != null)
						{
							if (((ipw80fk)this).r.b() == 201)
							{
								bu();
							}
							dl();
						}
					}
				}
			}
		}

		internal string ab()
		{
			return userName;
		}

		internal void j(string value)
		{
			userName = ((value != null) ? value : "");
		}

		internal string r()
		{
			return remoteUserOrPassword;
		}

		internal void g(string value)
		{
			remoteUserOrPassword = ((value != null) ? value : "");
		}

		internal void a(byte[] data)
		{
			h(data);
		}

		internal string s()
		{
			return errorMessage;
		}

		internal byte[] t()
		{
			return eol;
		}

		internal void b(byte[] value)
		{
			a(value, 0, (value == null) ? 0 : value.Length);
		}

		internal void a(byte[] value, int offset, int length)
		{
			lock (((ipw80fk)this).t)
			{
				if (value == null)
				{
					eol = ipw80fk.b;
				}
				else
				{
					// Stores a copy of the given slice and pushes it to the live stderr connection
					// so both channels end lines alike.
					eol = new byte[length];
					j2cs.ipw80b.a(value, offset, eol, 0, length);
				}
				if (stderrConnection != null)
				{
					stderrConnection.k(eol);
				}
			}
		}

		public override void cz(byte[] data, bool isEol)
		{
			// The first chunk of each command carries a status byte: [0,'h','i'] passes on "hi",
			// while [1,'N','o'] passes on "No" and also sets errorMessage from it through
			// ipw80fa.c.
			if (!statusReceived)
			{
				statusReceived = true;
				int length = data.Length;
				if (length > 0)
				{
					byte[] raw = data;
					data = new byte[length - 1];
					j2cs.ipw80b.a(raw, 1, data, 0, length - 1);
					if (raw[0] != 0)
					{
						errorMessage = ipw80fa.c(data);
					}
				}
			}
			base.cz(data, isEol);
			stdoutData.e(data);
			if (isEol)
			{
				stdoutData.e(ct());
			}
			cb(data, isEol);
			f(true);
		}

		public virtual void c0(byte[] data, bool isEol)
		{
			stderrData.e(data);
			if (isEol)
			{
				stderrData.e(eol);
			}
		}

		public virtual void cb(byte[] data, bool isEol)
		{
		}

		private void OnStderrAccept(IAsyncResult result)
		{
			try
			{
				j2cs.ipw80n listener = (j2cs.ipw80n)result.AsyncState;
				Socket socket = listener.a(result);
				lock (((ipw80fk)this).t)
				{
					// Only a socket from the listener still pending for the current command is
					// adopted; either way a() is then called on the listener, and IOException or
					// ObjectDisposedException from the accept is ignored.
					if (pendingListener != null && pendingListener == result.AsyncState)
					{
						stderrConnection = new StderrConnection(socket, ((ipw80fk)this).t, this);
						try
						{
							stderrConnection.d(true);
						}
						catch (ipw80dh)
						{
						}
					}
				}
				listener.a();
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
		}
	}
}
