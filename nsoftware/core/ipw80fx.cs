/*
 * Copies one file between a local path and a remote host through ipw80d1's command channel: action
 * 1 sends "rcp -f" with the remote name and writes what comes back to the local file, and action 2
 * sends "rcp -t" and sends the local file. f() and g() start these through c(int), and DoAction
 * allows one action at a time, clears per-action state and resets to idle in its finally block.
 * Until the file size is known bytesRemaining is -1 and cz passes data to the base; after that cz
 * writes it to the local file. Stderr text is kept in responseData for error messages.
 */
using nsoftware.core.j2cs;
using System;
using System.IO;
using System.Net.Sockets;

namespace nsoftware.core
{
	internal class ipw80fx : ipw80d1
	{
		private string fileMode = "0600";

		private int bytesRemaining = 0;

		private string remoteFile = "";

		private ipw80a6 responseData = new ipw80a6();

		private j2cs.ipw80p localFileStream = null;

		private int protocol = 0;

		private int currentAction = 0;

		private ipw80fj events = null;

		public ipw80fx(object component, object context)
			: base(context)
		{
			if (component is ipw80fj)
			{
				events = (ipw80fj)component;
			}
		}

		public void f()
		{
			c(1);
		}

		public void g()
		{
			c(2);
		}

		public string e()
		{
			return fileMode;
		}

		public void f(string mode)
		{
			fileMode = ((mode != null) ? mode : ipw80fk.eo);
		}

		public string b()
		{
			return remoteFile;
		}

		public void a(string file)
		{
			remoteFile = ((file != null) ? file : ipw80fk.eo);
		}

		public string h()
		{
			return ab();
		}

		public void d(string user)
		{
			j(user);
		}

		public string d()
		{
			return r();
		}

		public void e(string value)
		{
			g(value);
		}

		public int c()
		{
			return protocol;
		}

		public void b(int value)
		{
			switch (value)
			{
					// 0 passes 512 to v and 1 passes 514; any other value throws 202 before
					// protocol is changed.
					case 0:
						v(512);
						break;
					default:
						throw new ipw80dh(202, "Invalid protocol.");
					case 1:
						v(514);
						break;
			}
			protocol = value;
		}

		public bool a()
		{
			return currentAction == 0;
		}

		public void c(int action)
		{
			DoAction(action);
		}

		private void DoAction(int action)
		{
			// Action 0 only tears down and skips the busy check.
			if (action == 0)
			{
				bu();
				return;
			}
			lock (((ipw80fk)this).t)
			{
				if (currentAction != 0)
				{
					throw new ipw80dh(305, "Busy performing current action.");
				}
				au();
				currentAction = action;
			}
			try
			{
				if (bv().Length == 0)
				{
					throw new ipw80dh(306, "A valid local file is required for this operation.");
				}
				if (remoteFile.Length == 0)
				{
					throw new ipw80dh(307, "A valid remote file is required for this operation.");
				}
				responseData.c();
				k(ipw80fk.k);
				bytesRemaining = -1;
				switch (action)
				{
				case 1:
					a("rcp -f " + remoteFile, false);
					g(ipw80d1.nulBytes);
					if (fr.StartsWith("D"))
					{
						g(ipw80d1.nulBytes);
					}
					if (!fr.StartsWith("C"))
					{
						// The reply must start with "C"; otherwise the error shows the reply
						// itself when it begins with NUL and the gathered stderr text when it does
						// not.
						string message = "RCP protocol error. " + (fr.StartsWith(ipw80d1.nulText) ? fr : responseData.a());
						throw new ipw80dh(311, message);
					}
					// The size sits between the first two spaces: for "C0644 1024 f" this reads
					// "1024", so bytesRemaining becomes 1024.
					int sizeStart = fr.IndexOf(' ') + 1;
					int sizeEnd = fr.IndexOf(' ', sizeStart);
					try
					{
						bytesRemaining = int.Parse(ipw80fa.a(fr, sizeStart, sizeEnd));
					}
					catch (Exception)
					{
						throw new ipw80dh(311, "RCP protocol error. Invalid server response");
					}
					try
					{
						localFileStream = new j2cs.ipw80p(bv());
					}
					catch (IOException)
					{
						throw new ipw80dh(304, "Cannot write to file \"" + bv() + "\".");
					}
					k(ipw80fk.b);
					h(ipw80d1.nulBytes);
					f(true);
					ck();
					break;
				case 2:
					a("rcp -t " + remoteFile, false);
					j2cs.ipw80t localFile = new j2cs.ipw80t(fu);
					k(ipw80d1.nulBytes);
					// With mode "0600", localFile.i() returning 10 and remote file "a.txt", this
					// sends "C0600 10 a.txt" followed by ipw80fk.ep; any reply text counts as an
					// error.
					g(ipw80fa.d("C" + fileMode + " " + localFile.i() + " " + remoteFile + ipw80fk.ep));
					if (fr.Length > 0)
					{
						throw new ipw80dh(311, "RCP protocol error. " + fr + ".");
					}
					b(fu, 2, 1, false);
					d(false);
					break;
				}
			}
			catch (ipw80dh ex)
			{
				ag(ex);
			}
			finally
			{
				// A nonzero status byte seen by the base class becomes error 311 here.
				if (errorMessage.Length > 0)
				{
					ag(new ipw80dh(311, "RCP protocol error. " + errorMessage + "."));
				}
				lock (((ipw80fk)this).t)
				{
					if (localFileStream != null)
					{
						try
						{
							localFileStream.b6();
						}
						catch (IOException)
						{
							ag(new ipw80dh(304, "Cannot write to local file."));
						}
					}
					// The recorded error is rethrown only after a(false, false), the reset of
					// currentAction and by(), so a failed action leaves the object free for the
					// next one.
					ipw80dh error = ((ipw80fk)this).r;
					((ipw80cr)this).a(false, false);
					currentAction = 0;
					by();
					if (error != null)
					{
						throw error;
					}
				}
			}
		}

		public override void cw(int statusCode, string description)
		{
			if (events != null)
			{
				events.a(statusCode, description);
			}
		}

		public override void cx(string connectionEvent, int statusCode, string description, string extra)
		{
			if (events != null)
			{
				events.a(connectionEvent, statusCode, description);
			}
		}

		public override void cy(int statusCode, string description)
		{
			if (events != null)
			{
				events.b(statusCode, description);
			}
		}

		public override void cz(byte[] data, bool isEol)
		{
			if (bytesRemaining == -1)
			{
				base.cz(data, isEol);
				return;
			}
			try
			{
				byte[] chunk = data;
				// Bytes past the file length are not written: with 3 bytes left and a 5-byte
				// chunk, 3 are written and bytesRemaining falls to -2, so later chunks write
				// nothing.
				if (data.Length > bytesRemaining)
				{
					chunk = new byte[Math.Max(bytesRemaining, 0)];
					Array.Copy(data, chunk, chunk.Length);
				}
				localFileStream.bb(chunk);
			}
			catch (IOException)
			{
				ag(new ipw80dh(304, "Cannot write to file."));
				try
				{
					((ipw80cr)this).a(false, false);
				}
				catch (ipw80dh)
				{
				}
				return;
			}
			bytesRemaining -= data.Length;
			// Once the count reaches zero or below, a NUL is sent and d(false) is called, and
			// errors from either are ignored.
			if (bytesRemaining <= 0)
			{
				try
				{
					h(ipw80d1.nulBytes);
				}
				catch (ipw80dh)
				{
				}
				try
				{
					((ipw80cr)this).d(false);
				}
				catch (ipw80dh)
				{
				}
			}
		}

		public override void c0(byte[] data, bool isEol)
		{
			// Stderr bytes go only to responseData here, not to the base stderr buffer.
			responseData.e(data);
		}
	}
}
