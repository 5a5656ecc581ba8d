/*
 * Runs an FTP client session. Each public operation stores its argument in a field and calls
 * PerformAction with an action number. Under the lock on t, PerformAction connects and logs in
 * when needed, sends the matching FTP command through SendCommand, and for transfers and listings
 * first opens a second connection with OpenDataConnection. SendCommand reads reply lines from fr,
 * joins multi-line replies and turns the first digit into return, keep reading or throw.
 * currentAction keeps actions from overlapping. Events raised on a thread other than g are queued
 * in deferredEvents and dispatched later from ap.
 */
using System;
using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.core
{
	internal class ipw80r : ipw80fp
	{
		string command = "";
		ipw80bo dataConnection = null;
		/// <summary>
		/// Action number of the running operation, 0 when idle. PerformAction sets it after any
		/// auto-connect and resets it to 0 in its finally block.
		/// </summary>
		int currentAction = 0;
		/// <summary>
		/// Transfer type set through e(int): 1 after TYPE A, 2 after TYPE I. Action 2 resends any
		/// non-zero value after each connect.
		/// </summary>
		internal int qn = 0;
		/// <summary>
		/// Kept as text. REST is sent before RETR, STOR, APPE and STOU only when the value is
		/// neither empty nor "0".
		/// </summary>
		string restartOffset = "0";
		bool passive = false;
		string user = "";
		string password = "";
		string account = "";
		bool loggedIn = false;
		string remotePath = "";
		string remoteFile = "";
		string newName = "";
		bool singleLineResponse = false;
		bool overwrite = true;
		bool useEpsv = false;
		/// <summary>
		/// In passive mode, makes OpenDataConnection call dd() until dataConnection.cu() is true
		/// before the transfer command goes out.
		/// </summary>
		bool connectDataFirst = false;
		bool useRemoteHostForPassive = false;
		/// <summary>
		/// Used as the PORT argument in active mode. When empty, OpenDataConnection builds the
		/// argument from the data connection's own address and port.
		/// </summary>
		string portAddress = ipw80fk.eo;
		/// <summary>
		/// -1 stores every directory entry and a positive value caps how many are stored. 0 or any
		/// other negative value stores none, but owner is still told of each entry.
		/// </summary>
		int maxDirEntries = -1;
		/// <summary>
		/// When set, a(string,bool) hands each listing line to this object instead of using its
		/// built-in parser.
		/// </summary>
		ipw80cv dirEntryFormat = null;

		IFtpEvents owner = null;
		DeferredEvent deferredEvents = null;
		bool synchronizeEvents = true;
		ipw80c dirEntries = new ipw80c();

		/// <summary>
		/// owner is set only when p1 implements IFtpEvents. With a null owner, the event methods
		/// below skip their owner calls.
		/// </summary>
		public ipw80r(object p1, object p2) : base(p1, p2)
		{
			if (p1 is IFtpEvents)
			{
				owner = (IFtpEvents) p1;
			}
			init();
		}

		private void init()
		{
			// Both helpers get t, the same object that PerformAction and the aq, g and h overrides
			// lock on.
			deferredEvents = new DeferredEvent(this, ((ipw80fk)this).t);
			dataConnection = new ipw80bo(this, ((ipw80fk)this).t);
			v(21);
			k(ipw80fk.l);
			h(true);
			currentAction = 0;
			qn = 0;
			passive = false;
			overwrite = true;
			useEpsv = false;
			connectDataFirst = false;
			useRemoteHostForPassive = false;
			loggedIn = false;
			singleLineResponse = false;
			ResetPaths();
		}

		/// <summary>
		/// Action 1 sends ABOR. PerformAction ignores it when not connected or when idle, and lets
		/// it run while another action is current.
		/// </summary>
		public void an()
		{
			d(1);
		}

		public void aj()
		{
			d(12);
		}

		/// <summary>
		/// remoteFile is set first because PerformAction reads the name for DELE from that field. n
		/// and g do the same for MKD and RMD.
		/// </summary>
		public void k(string p1)
		{
			j(p1);
			d(6);
		}

		public void ad()
		{
			d(4);
		}

		public void r()
		{
			d(8);
		}

		public void aa()
		{
			d(9);
		}

		public void h()
		{
			d(3);
		}

		public void ab()
		{
			d(2);
		}

		public void n(string p1)
		{
			j(p1);
			d(10);
		}

		public void g(string p1)
		{
			j(p1);
			d(11);
		}

		/// <summary>
		/// Rename: remoteFile must already hold the old name. RNTO with newName is sent right after
		/// RNFR.
		/// </summary>
		public void h(string p1)
		{
			newName = p1;
			d(7);
		}

		public void ar()
		{
			d(13);
		}

		public void v()
		{
			d(5);
		}

		public void a(ipw80w p1)
		{
			d(p1);
			if (p1 != null)
				fu = ipw80fk.eo;
		}

		public void b(ipw80w p1)
		{
			c(p1);
			if (p1 != null)
				fu = ipw80fk.eo;
		}

		/// <summary>
		/// Reads or writes a named setting. When p1.a() is true, the current value is returned as
		/// text; otherwise the value taken from p1 is stored and empty text is returned. Unknown
		/// names go to base.cf.
		/// </summary>
		protected internal override string cf(ipw80an p1)
		{
			// Both names read and write the same connectDataFirst flag.
			if (p1.a("BlockConnectOnPASV") || p1.a("ConnectDIFirst"))
			{
				if (p1.a())
					return ipw80fk.eo + GetConnectFirst();
				else
				SetConnectFirst(p1.d());
			}
			else if (p1.a("PortRange"))
			{
				if (p1.a())
					return ipw80fk.eo + dataConnection.b();
				else
					dataConnection.a(p1.f());
			}
			else if (p1.a("UseRemoteHostAddressForPassive"))
			{
				if (p1.a())
					return ipw80fk.eo + useRemoteHostForPassive;
				else
				useRemoteHostForPassive = p1.d();
			}
			else if (p1.a("ActiveModePORTAddress"))
			{
				if (p1.a())
					return ipw80fk.eo + portAddress;
				else
				portAddress = p1.c();
			}
			else if (p1.a("MaxDirEntries"))
			{
				if (p1.a())
					return ipw80fk.eo + maxDirEntries;
				else
				maxDirEntries = p1.b();
			}
			else if (p1.a("UseEPSV"))
			{
				if (p1.a())
					return ipw80fk.eo + useEpsv;
				else
				useEpsv = p1.d();
			}
			else if (p1.a("SingleLineCommandResponse"))
			{
				if (p1.a())
					return ipw80fk.eo + singleLineResponse;
				else
				singleLineResponse = p1.d();
			}
			else if (p1.a("DirEntryFormat"))
			{
				// An unset format reads back as empty text. Setting a value replaces any earlier
				// ipw80cv.
				if (p1.a())
					return (dirEntryFormat == null) ? ipw80fk.eo : dirEntryFormat.b;
				else
				dirEntryFormat = new ipw80cv(p1.c());
			}
			else if (p1.a("SynchronizeDIEvents"))
			{
				if (p1.a())
					return ipw80fk.eo + synchronizeEvents;
				else
				synchronizeEvents = p1.d();
			}
			else
				return base.cf(p1);
			return ipw80fk.eo;
		}

		/// <summary>
		/// After base.ai, a non-empty fu clears fs, so the upload check in PerformAction sees only
		/// one local source.
		/// </summary>
		public new void ai(string p1)
		{
			base.ai(p1);
			if (fu.Length != 0)
				fs = null;
		}

		private bool GetConnectFirst()
		{
			return connectDataFirst;
		}

		private void SetConnectFirst(bool p1)
		{
			connectDataFirst = p1;
		}

		/// <summary>
		/// The value goes to both the data connection and the base connection while holding t. The
		/// g and h overrides below follow the same pattern.
		/// </summary>
		public override void aq(int p1)
		{
			lock (((ipw80fk)this).t)
			{
				if (dataConnection != null)
				{
					dataConnection.aq(p1);
				}
				base.aq(p1);
			}
		}

		public override void g(int p1)
		{
			lock (((ipw80fk)this).t)
			{
				base.g(p1);
				dataConnection.g(p1);
			}
		}

		public override void h(int p1)
		{
			lock (((ipw80fk)this).t)
			{
				base.h(p1);
				dataConnection.h(p1);
			}
		}

		/// <summary>
		/// The chained assignment leaves remoteFile, fu, account, password, user and remotePath all
		/// equal to ipw80fk.eo.
		/// </summary>
		private void ResetPaths()
		{
            remoteFile = fu = account = password = user = ipw80fk.eo;
            remotePath = remoteFile;
		}

		public void c(bool p1)
		{
			overwrite = p1;
		}

		public bool ac()
		{
			return overwrite;
		}

		/// <summary>
		/// Checks whether remoteFile appears in a fresh NLST listing. Returns false when cu() is
		/// false or when any exception occurs. maxDirEntries is set to -1 for the check so every
		/// name is stored, and each entry's a() is compared through ipw80fa.b.
		/// </summary>
		public bool ah()
		{
			if (!cu())
				return false;
			int num = maxDirEntries;
			maxDirEntries = -1;
			try
			{
				try
				{
					r();
					for (int i = 0; i < s(); i++)
					{
						if (ipw80fa.b(remoteFile, b(i).a()))
							return true;
					}
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				// Runs even after return true, so the check leaves dirEntries empty and restores
				// the caller's limit.
				dirEntries.Clear();
				maxDirEntries = num;
			}
			return false;
		}

		private void SendCommand(string p1)
		{
			SendCommand(p1, null, false);
		}

		private void SendCommand(string p1, string p2)
		{
			SendCommand(p1, p2, false);
		}

		/// <summary>
		/// Sends p1 with optional argument p2 and logs it through cg. It then calls f(false) and
		/// inspects fr until a final reply: 2xx and 3xx return, 1xx returns only when p3 is set,
		/// and 4xx and 5xx throw ipw80dh 141. A null p1 skips the log line; ConnectAndReadGreeting
		/// uses this after cm().
		/// </summary>
		private void SendCommand(string p1, string p2, bool p3)
		{
			if (p1 != null)
			{
				string text = p1;
				if (p2 != null && p2.Length > 0)
				{
					// Only the logged text is masked; e below still receives the real p2.
					text = text + " " + (p1.Equals("PASS") ? "********" : p2);
				}
				cg(0, text);
			}
			e(p1, p2, ipw80fk.g);
			// While a multi-line reply is open, code holds its three digits plus a space. A
			// code[0] of '\0' means no multi-line reply is open.
			char[] code = new char[5];
			while (true)
			{
				f(false);
				cg(1, fr);
				if (code[0] == '\0')
				{
					// A '-' as the fourth character opens a multi-line reply. For example,
					// "230-text" sets code to "230 ", and later lines are skipped until one starts
					// with "230 ".
					if (fr[3] == '-')
					{
						code[0] = fr[0];
						code[1] = fr[1];
						code[2] = fr[2];
						code[3] = ' ';
						code[4] = '\0';
						bk();
						continue;
					}
				}
				else
				{
					if (code[0] != fr[0] || code[1] != fr[1] || code[2] != fr[2] || (fr[3] != '\0' && code[3] != fr[3]))
					{
						bk();
						continue;
					}
					// The closing line clears code and falls through to the switch on its first
					// digit.
					code[0] = '\0';
				}
				switch (fr[0])
				{
				case '1':
					if (p3)
						return;
					bk();
					continue;
				case '2':
				case '3':
					return;
				case '4':
					// A 426 is skipped while a later final reply is awaited, unless the command
					// was ABOR or p3 is set.
					if (fr[1] == '2' && fr[2] == '6' && !(p1.Equals("ABOR") || p3))
					{
						bk();
						continue;
					}
					throw new ipw80dh(141, fr);
				case '5':
					throw new ipw80dh(141, fr);
				default:
					throw new ipw80dh(141, "Unexpected server response: " + fr);
				}
			}
		}

		/// <summary>
		/// Null becomes empty. Action 2 skips USER and ACCT when their fields are empty.
		/// </summary>
		public void m(string p1)
		{
			user = ((p1 != null) ? p1 : ipw80fk.eo);
		}

		public string q()
		{
			return user;
		}

		public void o(string p1)
		{
			password = ((p1 != null) ? p1 : ipw80fk.eo);
		}

		public string ao()
		{
			return password;
		}

		public void e(string p1)
		{
			account = ((p1 != null) ? p1 : ipw80fk.eo);
		}

		public string af()
		{
			return account;
		}

		/// <summary>
		/// Refused while any action runs. When connected, the directory change is sent now as
		/// action 16; otherwise action 2 sends CWD or CDUP after the next login.
		/// </summary>
		public void l(string p1)
		{
			if (currentAction != 0)
			{
				throw new ipw80dh(143, "Busy performing current action.");
			}
			remotePath = ((p1 != null) ? p1 : ipw80fk.eo);
			if (cu())
			{
				PerformAction(16);
			}
		}

		/// <summary>
		/// When connected, sends PWD and passes the characters between the first two double quotes
		/// in fr to ipw80fa.a. For example, 257 "/pub" gives i just past the first quote and j at
		/// the second. When not connected, the stored remotePath is returned.
		/// </summary>
		public string ap()
		{
			if (cu())
			{
				remotePath = ipw80fk.eo;
				SendCommand("PWD");
				int i = 0;
				while (i < fr.Length)
				{
					if (fr[i++] == '"')
					{
						break;
					}
				}
				int j = i;
				while (j < fr.Length)
				{
					if (fr[j] == '"')
					{
						break;
					}
					j++;
				}
				remotePath = ipw80fa.a(fr, i, j);
			}
			return remotePath;
		}

		public void j(string p1)
		{
			remoteFile = ((p1 != null) ? p1 : ipw80fk.eo);
		}

		public string o()
		{
			return remoteFile;
		}

		/// <summary>
		/// Expects p1 to start with 14 digits ordered year(4), month, day, hour, minute, second.
		/// The DateTime has unspecified kind, which ToLocalTime treats as UTC before the result is
		/// formatted with the current culture.
		/// </summary>
		private string FormatModificationTime(string p1)
		{
			DateTime dt= new DateTime(int.Parse(p1.Substring(0, 4)), int.Parse(p1.Substring(4, 2)), int.Parse(p1.Substring(6, 2)), int.Parse(p1.Substring(8, 2)), int.Parse(p1.Substring(10, 2)), int.Parse(p1.Substring(12, 2)));
			return dt.ToLocalTime().ToString();
		}

		/// <summary>
		/// Sends MDTM through action 19 and formats what ipw80fa.a takes from fr starting at index
		/// 4. Any exception gives empty text.
		/// </summary>
		public string al()
		{
			try
			{
				PerformAction(19);
				return this.FormatModificationTime(ipw80fa.a(fr, 4));
			}
			catch (Exception)
			{
			}
			return ipw80fk.eo;
		}

		/// <summary>
		/// Sends SIZE through action 18 and parses what ipw80fa.a takes from fr starting at 4. Any
		/// exception gives 0.
		/// </summary>
		public long @as()
		{
			try
			{
				PerformAction(18);
				return long.Parse(ipw80fa.a(fr, 4));
			}
			catch (Exception)
			{
			}
			return 0L;
		}

		public virtual void b(bool p1)
		{
			passive = p1;
		}

		public bool w()
		{
			return passive;
		}

		/// <summary>
		/// Only 1 and 2 send TYPE, and only while connected, but qn stores p1 in every case. Action
		/// 2 calls this during login, which is why PerformAction lets 14 and 15 run while another
		/// action is current.
		/// </summary>
		public void e(int p1)
		{
			if (cu())
			{
				if (p1 == 1)
				{
					PerformAction(14);
				}
				else if (p1 == 2)
				{
					PerformAction(15);
				}
			}
			qn = p1;
		}

		public int ag()
		{
			return qn;
		}

		public string t()
		{
			return restartOffset;
		}

		/// <summary>
		/// Null or empty maps to "0", which turns off the REST step.
		/// </summary>
		public void i(string p1)
		{
			restartOffset = ((p1 != null && p1.Length != 0) ? p1 : "0");
		}

		/// <summary>
		/// Resets and prepares dataConnection. Passive mode sends EPSV or PASV and connects out to
		/// the port in the reply; active mode sends PORT for the local side.
		/// </summary>
		private void OpenDataConnection()
		{
			dataConnection.a(false, false);
			dataConnection.au();
			dataConnection.ap(z());
			if (passive)
			{
				SendCommand(useEpsv ? "EPSV" : "PASV");
				// Only a 22x reply containing '(' is parsed. Any other reply is reported through
				// ck without throwing.
				if (fr[0] == '2' && fr[1] == '2' && (fr.IndexOf('(') > 0))
				{
					dataConnection.a(cz());
					// i starts at 4 to skip the reply code, then both ends are trimmed to digits.
					// For example, "(a,b,c,d,19,137)." leaves "a,b,c,d,19,137" and "(|||5001|)"
					// leaves "5001".
					int i = 4;
					int j = fr.Length;
					while (!Char.IsDigit(fr[i]))
					{
						i++;
					}
					while (!Char.IsDigit(fr[j-1]))
					{
						j--;
					}
					string text = ipw80fa.a(fr, i, j);
					if (useEpsv)
					{
						// EPSV carries only a port, so the host comes from cy().
						dataConnection.a0(cy());
						try
						{
							dataConnection.v(int.Parse(text));
						}
						catch (FormatException ex)
						{
							string s = "FTP protocol error: cannot parse port (" + ipw80dh.a(ex) + ").";
							throw new ipw80dh(141, s);
						}
					}
					else
					{
						// Fields 4 and 5 are the port's high and low bytes, so 19 and 137 give
						// 19*256+137 = 5001. Fields 0 to 3 are joined with dots as the host unless
						// useRemoteHostForPassive selects cy().
						string[] stringArray = ipw80fa.a(text, ",", true);
						try
						{
							int num = 0;
							int[] array = new int[2];
							for (int k = 0; k < 2; k++)
							{
								array[num] = int.Parse(stringArray[4 + num]);
								num++;
							}
							dataConnection.v(array[0] * 256 + array[1]);
						}
						catch (Exception ex2)
						{
							string s2 = "FTP protocol error: cannot parse port (" + ipw80dh.a(ex2) + ").";
							throw new ipw80dh(141, s2);
						}
						if (useRemoteHostForPassive)
						{
							dataConnection.a0(cy());
						}
						else
						{
							dataConnection.a0(ipw80fa.a(".", stringArray, 0, 4));
						}
					}
					try
					{
						dataConnection.a();
						dataConnection.a(true, false);
					}
					catch (ipw80dh ex3)
					{
						// When connecting with the set local address fails, the error is reported
						// through ck. The connect is then retried once after ap("").
						ck(ex3.b(), "Could not open a connection bound to a specific interface, trying INADDR_ANY");
						dataConnection.ap("");
						dataConnection.a(true, false);
					}
					if (connectDataFirst)
					{
						while (!dataConnection.cu())
						{
							dd();
						}
					}
				}
				else
				{
					ck(141, "Unexpected server reply.");
				}
			}
			else
			{
				// Active mode. With no portAddress, the dots in dataConnection.z() become commas,
				// followed by port/256 and port%256; port 5001 ends in ",19,137".
				dataConnection.s(0);
				dataConnection.b(true);
				string text2 = portAddress;
				if (text2 == null || text2.Length == 0)
				{
					string[] stringArray = ipw80fa.a(dataConnection.z(), ".", true);
					int num = dataConnection.y();
					text2 = ipw80fa.a(",", stringArray) + "," + (num / 256) + "," + (num % 256);
				}
				SendCommand("PORT", text2);
			}
		}

		/// <summary>
		/// Whatever base.ap does or throws, queued events are dispatched when ipw80b.b() is g and
		/// the queue is not empty.
		/// </summary>
		internal override void ap(int p1)
		{
			try
			{
				base.ap(p1);
			}
			finally
			{
                if ((object)ipw80b.b() == (object)((ipw80cn)this).g && !deferredEvents.IsEmpty())
                {
					deferredEvents.Dispatch();
				}
			}
		}

		/// <summary>
		/// Called right after an event is queued. It blocks the raising thread on t until r is set
		/// or deferredEvents is empty.
		/// </summary>
		internal void am()
		{
			ipw80b.a(((ipw80fk)this).t);
			while (((ipw80fk)this).r == null && !deferredEvents.IsEmpty())
			{
				ipw80b.a(((ipw80fk)this).t, 20);
			}
		}

		private void ConnectAndReadGreeting()
		{
			cm();
			SendCommand(null);
		}

		/// <summary>
		/// When p1 is false, the data connection is also reset through a(false,false).
		/// </summary>
		new public void d(bool p1)
		{
			base.d(p1);
			if (!p1)
			{
				dataConnection.a(false, false);
			}
		}

		/// <summary>
		/// Custom command, sent through action 17 with singleLineResponse as p3, so a 1xx reply can
		/// end the wait.
		/// </summary>
		public void f(string p1)
		{
			command = ((p1 != null) ? p1 : ipw80fk.eo);
			PerformAction(17);
		}

		internal override void bu()
		{
			dataConnection.bu();
			c8();
		}

		public bool g()
		{
			return currentAction == 0;
		}

		public void d(int p1)
		{
			PerformAction(p1);
		}

		/// <summary>
		/// Action 0 only calls bu(). For other actions, ipw80dh errors are passed to ag. The
		/// finally block clears currentAction and, if r is non-null, clears r with ag(null), resets
		/// the data connection and throws r. For code 301 the text is replaced with "Interrupted."
		/// when cu() is true, otherwise "Timeout.".
		/// </summary>
		private void PerformAction(int p1)
		{
			if (p1 == 0)
			{
				bu();
				return;
			}
				lock (((ipw80fk)this).t)
				{
					if (p1 == 1 && (!cu() || currentAction == 0))
					{
						return;
					}
					if (currentAction != 0)
					{
						if (p1 != 14 && p1 != 15 && p1 != 1)
						{
							throw new ipw80dh(143, "Busy performing current action.");
						}
					}
					au();
				}
				// Every action except 1, 2 and 3 first runs action 2 when not connected.
				if (!cu())
				{
					if (p1 != 1 && p1 != 2 && p1 != 3)
					{
						PerformAction(2);
					}
				}
				// Set only after the auto-connect, whose own finally has already reset it to 0.
				currentAction = p1;
				try
				{
					lock (((ipw80fk)this).t)
					{
						switch (p1)
						{
						case 1:
						{
							byte[] array = new byte[]
							{
								byte.MaxValue,
								244,
								byte.MaxValue,
								242
							};
							g(true);
							i(array);
							dataConnection.d(false);
							SendCommand("ABOR");
							break;
						}
						case 2:
							loggedIn = false;
							if (!cu())
							{
								cg(2, "Connecting to FTP server.");
								base.e(true);
								ConnectAndReadGreeting();
							}
							if (!loggedIn)
							{
								if (user.Length > 0)
								{
									SendCommand("USER", user);
								}
								// PASS is sent even with an empty password when the reply to USER
								// starts with 331.
								if (password.Length > 0 || fr.StartsWith("331"))
								{
									SendCommand("PASS", password);
								}
								if (account.Length > 0)
								{
									SendCommand("ACCT", account);
								}
							}
							// After each connect, the stored transfer type and working directory
							// are reapplied; ".." is sent as CDUP.
							if (qn != 0)
							{
								e(qn);
							}
							if (remotePath.Length != 0)
							{
								if (remotePath.Equals(".."))
								{
									SendCommand("CDUP");
								}
								else
								{
									SendCommand("CWD", remotePath);
								}
							}
							break;
						case 3:
						{
							if (cu())
							{
								try
								{
									// A QUIT failure goes to ag, with an extra log line for code
									// 301. d(false) runs whether or not QUIT fails.
									SendCommand("QUIT");
								}
								catch (ipw80dh ex)
								{
									if (ex.b() == 301)
									{
										cg(2, "Forcing disconnection from FTP server.");
									}
									ag(ex);
								}
								finally
								{
									d(false);
								}
							}
							break;
						}
						case 4:
						{
							// Download needs remoteFile, and refuses an existing fu when overwrite
							// is false. The data mode is 3 when fu or base.i_ is set, otherwise 1.
							if (!overwrite && fu.Length > 0 && (new j2cs.ipw80t(fu)).f())
							{
								throw new ipw80dh(148, "LocalFile already exists and Overwrite is False.");
							}
							if (remoteFile == null || remoteFile.Length == 0)
							{
								throw new ipw80dh(146, "Plese specify a remote file for download.");
							}
							dataConnection.a((fu.Length > 0 || base.i_ != null) ? 3 : 1);
							OpenDataConnection();
							if (restartOffset.Length > 0 && !restartOffset.Equals("0"))
							{
								SendCommand("REST", restartOffset);
							}
							SendCommand("RETR", remoteFile);
							// After the reply, dd() is called while the data connection reports
							// cu() or cv(), then WaitForTransfer runs. The upload and listing
							// cases repeat this.
							while (dataConnection.cu() || dataConnection.cv())
							{
								dd();
							}
							WaitForTransfer();
							break;
						}
						case 5:
						case 12:
						case 13:
							// STOU (13) may run without a remote name, but STOR and APPE need one.
							// All three need fu or fs.
							if (p1 != 13 && (remoteFile == null || remoteFile.Length == 0))
							{
								throw new ipw80dh(146, "Please specify a remote file for upload.");
							}
							if ((fu == null || fu.Length == 0) && fs == null)
							{
								throw new ipw80dh(145, "Plese specify a local file for upload.");
							}
							dataConnection.a(2);
							OpenDataConnection();
							if (restartOffset.Length > 0 && !restartOffset.Equals("0"))
							{
								SendCommand("REST", restartOffset);
							}
							switch (p1)
							{
							case 5:
								SendCommand("STOR", remoteFile);
								break;
							case 12:
								SendCommand("APPE", remoteFile);
								break;
							case 13:
								SendCommand("STOU", remoteFile);
								break;
							}
							while (dataConnection.cu() || dataConnection.cv())
							{
								dd();
							}
							WaitForTransfer();
							break;
						case 6:
							SendCommand("DELE", remoteFile);
							break;
						case 7:
							SendCommand("RNFR", remoteFile);
							SendCommand("RNTO", newName);
							break;
						case 8:
							// NLST and LIST use data modes 4 and 5 and pass remoteFile, which may
							// be empty.
							dataConnection.a(4);
							OpenDataConnection();
							SendCommand("NLST", remoteFile);
							while (dataConnection.cu() || dataConnection.cv())
							{
								dd();
							}
							WaitForTransfer();
							break;
						case 9:
							dataConnection.a(5);
							OpenDataConnection();
							SendCommand("LIST", remoteFile);
							while (dataConnection.cu() || dataConnection.cv())
							{
								dd();
							}
							WaitForTransfer();
							break;
						case 10:
							SendCommand("MKD", remoteFile);
							break;
						case 11:
							SendCommand("RMD", remoteFile);
							break;
						case 14:
							SendCommand("TYPE", "A");
							qn = 1;
							break;
						case 15:
							SendCommand("TYPE", "I");
							qn = 2;
							break;
						case 16:
							if (remotePath.Equals(".."))
							{
								SendCommand("CDUP");
							}
							else
							{
								SendCommand("CWD", remotePath);
							}
							break;
						case 17:
							SendCommand(command, null, singleLineResponse);
							break;
						case 18:
							SendCommand("SIZE", remoteFile);
							break;
						case 19:
							SendCommand("MDTM", remoteFile);
							break;
						default:
							break;
						}
					}
				}
				catch (ipw80dh ex)
				{
					ag(ex);
				}
				finally
				{
					currentAction = 0;
					by();
					if (((ipw80fk)this).r != null)
					{
						ipw80dh ex = ((ipw80fk)this).r;
						ag(null);
						dataConnection.d(false);
                        dataConnection.e();

                        if (ex.b() == 301)
						{
							string text = cu() ? "Interrupted." : "Timeout.";
							ex = new ipw80dh(ex.b(), text);
						}
						throw ex;
					}
				}
		}

		/// <summary>
		/// Each ap(1) goes through the override above, so events queued during the transfer get ten
		/// chances to be dispatched on g.
		/// </summary>
		private void WaitForTransfer()
		{
			for (int i = 0; i < 10; i++)
			{
				ap(1);
			}
		}

		public ipw80c u()
		{
			return dirEntries;
		}

		public int s()
		{
			return dirEntries.af();
		}

		/// <summary>
		/// c validates p1 and fills an empty slot with a new ipw80aw, so any index below s()
		/// returns an entry.
		/// </summary>
		public ipw80aw b(int p1)
		{
			c(p1);
			return (ipw80aw) dirEntries.c(p1);
		}

		internal void c(int p1)
		{
			// Any index outside 0 to count-1 throws ipw80dh 202.
			if (p1 < 0 || p1 >= dirEntries.af())
			{
				throw new ipw80dh(202, "Invalid DirEntry index.");
			}
			if (dirEntries.c(p1) == null)
			{
				dirEntries.a(new ipw80aw(), p1);
			}
		}

		/// <summary>
		/// Parses one listing line. Lines starting with "total" in any case are dropped. When p2 is
		/// false, the raw line is reported as the name with no size or date. Otherwise
		/// dirEntryFormat handles the line when set, else the built-in parser splits it into
		/// tokens.
		/// </summary>
		public void a(string p1, bool p2)
		{
			if (p1.ToLower().StartsWith("total"))
			{
				return;
			}
			if (p2)
			{
				if (dirEntryFormat != null)
				{
					dirEntryFormat.a(p1, owner);
					return;
				}
				string text = "";
				string text2 = "";
				long num = 0L;
				bool flag = false;
				try
				{
					j2cs.ipw80g tokenizer = new j2cs.ipw80g(p1);
					// A leading digit selects a form where text2 joins the first two tokens and
					// the third is either <DIR> or a size. Only the size's digit characters go
					// through ipw80a before parsing.
					char c = p1[0];
					if (c >= '0' && c <= '9')
					{
						text2 = tokenizer.b() + " " + tokenizer.b();
						string text3 = tokenizer.b();
						flag = ipw80fa.b(text3, "<DIR>");
						if (!flag)
						{
							nsoftware.core.j2cs.ipw80a digits = new nsoftware.core.j2cs.ipw80a();
							int length = text3.Length;
							for (int i = 0; i < length; i++)
							{
								c = text3[i];
								if (c >= '0' && c <= '9')
								{
									digits.a(c);
								}
							}
							num = long.Parse(digits.b());
						}
					}
					else
					{
						// Otherwise a leading 'd' marks a directory, and three tokens are skipped.
						// For "perms 1 u g 512 x y z name", g fails to parse, so 512 becomes the
						// size and text2 becomes "x y z". With a numeric group, as in "perms 1 u
						// 100 512 x y z name", the second parse replaces 100 with 512.
						flag = (c == 'd');
						tokenizer.b();
						tokenizer.b();
						tokenizer.b();
						string text3 = tokenizer.b();
						try
						{
							num = long.Parse(text3);
							text2 = tokenizer.b();
							try
							{
								num = long.Parse(text2);
								text2 = tokenizer.b();
							}
							catch (Exception)
							{
							}
						}
						catch (Exception)
						{
							try
							{
								num = long.Parse(tokenizer.b());
							}
							catch (Exception)
							{
							}
							text2 = tokenizer.b();
						}
						text2 = text2 + " " + tokenizer.b();
						text2 = text2 + " " + tokenizer.b();
					}
					// The name is the next token plus tokenizer.a("") when tokenizer.c() is true.
					// A parse exception is swallowed, and whatever fields were filled are still
					// reported.
					text = tokenizer.b() + (tokenizer.c() ? tokenizer.a("") : ipw80fk.eo);
				}
				catch (Exception)
				{
				}
				a(p1, text, flag, num, text2);
				return;
			}
			a(p1, p1, false, 0L, "");
		}

		public override void cx(string p1, int p2, string p3, string p4)
		{
			if (owner != null)
			{
				owner.a(p1, p2, p3);
			}
		}

		/// <summary>
		/// When synchronizeEvents is on, g is set and ipw80b.b() is not g, the event is queued and
		/// am() blocks. Otherwise owner is called at once. ci, cj and the entry method below follow
		/// the same rule.
		/// </summary>
		public override void ch(int p1)
		{
			if (synchronizeEvents && ((ipw80cn)this).g != null && (object)ipw80b.b() != (object)((ipw80cn)this).g)
			{
				deferredEvents.QueueStart(p1);
				am();
				return;
			}
			if (owner != null)
			{
				owner.a(p1);
			}
		}

		public override void ci(int p1, long p2, byte[] p3)
		{
			if (synchronizeEvents && ((ipw80cn)this).g != null && (object)ipw80b.b() != (object)((ipw80cn)this).g)
			{
				deferredEvents.QueueTransfer(p1, p2, p3);
				am();
				return;
			}
			if (owner != null)
			{
				owner.a(p1, p2, base.n[p1].a(p2), p3);
			}
		}

		public override void cj(int p1)
		{
			if (synchronizeEvents && ((ipw80cn)this).g != null && (object)ipw80b.b() != (object)((ipw80cn)this).g)
			{
				deferredEvents.QueueEnd(p1);
				am();
				return;
			}
			if (owner != null)
			{
				owner.b(p1);
			}
		}

		public override void ck(int p1, string p2)
		{
			if (owner != null)
			{
				owner.b(p1, p2);
			}
		}

		public override void cg(int p1, string p2)
		{
			if (owner != null)
			{
				owner.a(p1, p2);
			}
		}

		virtual public void a(string p1, string p2, bool p3, long p4, string p5)
		{
			if (synchronizeEvents && ((ipw80cn)this).g != null && (object)ipw80b.b() != (object)((ipw80cn)this).g)
			{
				deferredEvents.QueueDirEntry(p1, p2, p3, p4, p5);
				am();
				return;
			}
			// Storing obeys maxDirEntries, but owner is called for every entry whether or not it
			// was stored.
			if (maxDirEntries == -1 || (maxDirEntries > 0 && dirEntries.af() < maxDirEntries))
			{
				ipw80aw val = new ipw80aw(p1, p2, p3, p4, p5);
				dirEntries.b(val);
			}
			if (owner != null)
			{
				owner.a(p1, p2, p3, p4, p5);
			}
		}
	}
}
