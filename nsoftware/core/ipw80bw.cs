/*
 * Runs a POP3 client session on top of the inherited connection class. Public methods map to
 * numbered actions, and performAction runs these one at a time under the lock on t. Each command
 * goes through sendCommand, which throws error 171 unless the reply starts with '+'. For
 * multi-line replies (RETR/TOP, LIST, UIDL) the action sets readState and loops in
 * waitForCompletion while cz consumes the incoming lines. State 1 parses headers into headers and
 * recipients, state 2 streams the body up to the lone '.' line, and states 3 and 4 parse "number
 * size" and "number id" lines. Events are forwarded only when the container is an ipw80fw.
 */
using System;
using System.Net.Sockets;
using System.Security;
using nsoftware.core;

namespace nsoftware.core {
	internal class ipw80bw : ipw80fp {
		private long messageBytes = 0L;
		private int currentAction = 0;
		private int readState = 0;
		private int messageCount = 0;
		private long mailboxSize = 0L;
		private int messageNumber = 1;
		private int maxLines = 0;
		private bool includeHeaders = false;
		private string command = "";
		private string user = "";
		private string password  = "";
		private string lastHeaderName = "";
		private nsoftware.core.j2cs.ipw80c headers = new nsoftware.core.j2cs.ipw80c();
		private ipw80a6 messagePart = null;
		private int messageSize = 0;
		private bool lineStart = false;
		private bool secureStarted = false;
		private ipw80fw owner = null;
		private int maxHeaders = -1;
		private nsoftware.core.j2cs.ipw80c recipients = new nsoftware.core.j2cs.ipw80c();
		private int lastHeaderIndex = -1;

		protected internal static byte[] adn = ipw80fa.c("+");
		protected internal static byte[] ado = ipw80fa.c("STLS" + ipw80fk.g);

		private static string toHeader = "TO";
		private static string ccHeader = "CC";
		private static string bccHeader = "BCC";

		public ipw80bw(object container, object context) : base(container, context)
		{
			if (container is ipw80fw)
			{
				owner = (ipw80fw)container;
			}
			// Port 110 is the default. An ipw80dh thrown by these setup calls is swallowed, so
			// construction still succeeds.
			k(ipw80fk.l);
			try
			{
				this.g(20000);
				v(110);
			}
			catch(ipw80dh)
			{

			}
		}

		protected internal override string cf(ipw80an setting)
		{
			// For MaxHeaders and IncludeHeaders, setting.a() being true returns the current value
			// as text; otherwise the new value is stored and ipw80fk.eo is returned. Every other
			// name is passed to the base class.
			if (setting.a("MaxHeaders"))
			{
				if(setting.a()) return ipw80fk.eo + maxHeaders;
				maxHeaders = setting.b();
			}
			else if (setting.a("IncludeHeaders"))
			{
				if (setting.a()) return ipw80fk.eo + includeHeaders;
				includeHeaders = setting.d();
			}
			else
			{
				return base.cf(setting);
			}

			return ipw80fk.eo;
		}

		public void av()
		{
			d(1);
		}

		public void ao()
		{
			d(4);
		}

		public void aq()
		{
			d(2);
		}

		public void ap()
		{
			d(5);
		}

		public void o()
		{
			d(3);
		}

		public void s()
		{
			// Headers-only retrieval sets maxLines to -1, which the public setter c can never
			// produce. The finally block restores the caller's value even when retrieval throws.
			int previousMaxLines = maxLines;
			maxLines = -1;
			try
			{
				d(3);
			}
			finally
			{
				maxLines = previousMaxLines;
			}
		}

		public void v()
		{
			d(7);
		}

		public void ad()
		{
			d(8);
		}

		public string h(string text)
		{
			return ipw80ea.a(text);
		}

		public void a(nsoftware.core.j2cs.ipw80w target)
		{
			c(target);
			if(base.i != null) fu = ipw80fk.eo;
		}

		private void sendCommand(string line)
		{
			if(line != null)
			{
				lock(((ipw80fk)this).t)
				{
					// The password is masked in the outgoing log line. With a null line nothing
					// outgoing is logged, but the reply is still logged and checked; the connect
					// path uses this for the reply received right after connecting.
					cg(0, line.StartsWith("PASS ") ? "PASS ********" : line);
				}
			}
			
			g(line, ipw80fk.g);

			lock(((ipw80fk)this).t)
			{
				cg(1, fr);
			}
			if(!fr.StartsWith("+"))
			{
				throw new ipw80dh(171, "POP protocol error. " + fr + ".");
			}
		}

		private void resetMessage()
		{
			lastHeaderName = ipw80fk.eo;
			recipients.Clear();
			// messagePart is only created when the inherited d is non-zero; otherwise body lines
			// are not collected into it.
			if (((ipw80cn)this).d == 0)
			{
				headers.Clear();
				messagePart = null;
			}
			else
			{
				headers.Clear();
				messagePart = new ipw80a6();
			}
		}

		private void waitForCompletion()
		{
			lock(((ipw80fk)this).t)
			{
				f(true);

				// Loops until cz sets readState back to 0, either at the end-of-message line in
				// state 2 or on a line that fails to parse in states 3 and 4.
				while(readState != 0)
				{
					dd();
				}
			}

			f(false);
		}

		private void stat()
		{
			sendCommand("STAT");
			// The count is read from index 4, just past "+OK ", up to the first space found from
			// index 5, and the size is whatever follows that space. For example, "+OK 3 1200"
			// gives 3 messages and 1200 bytes.
			int separator = fr.IndexOf(' ', 5);
			string part = ipw80fa.a(fr, 4, separator);
			messageCount = int.Parse(part);
			part = ipw80fa.a(fr, separator + 1);
			mailboxSize = long.Parse(part);
		}

		internal void au()
		{
			base.au();
			((ipw80fk)this).q.a();
		}

		public bool am()
		{
			return currentAction == 0;
		}

		public void d(int action)
		{
			performAction(action);
		}

		private void performAction(int action)
		{
			// Action 0 skips the busy check entirely.
			if(action == 0)
			{
				bu();
				return;
			}

			lock(((ipw80fk)this).t)
			{
				// Only one action may run at a time; a second call while one is in progress fails
				// with error 174 rather than waiting.
				if(currentAction != 0)
				{
					throw new ipw80dh(174, "Busy performing current action.");
				}
				au();
				currentAction = action;
			}
			try
			{
				switch(action)
				{
					case 1:
						// The connect sequence only runs when not already connected, and it zeroes
						// the STAT results first. The login below runs on every call.
						if(!cu())
						{
							messageCount = 0;
							mailboxSize = 0L;
							cg(2, "Connecting to mail server.");
							secureStarted = false;
							cm();
							b(1);
							sendCommand(null);
						}
						switch(base.l)
						{
							case 0:
								sendCommand("USER " + user);
								sendCommand("PASS " + password);
								break;
							case 1:
								sendCommand("AUTH CRAM-MD5");
								string challenge = ipw80fa.a(fr, fr.IndexOf(" ") + 1);
								string decodedChallenge = ipw80fa.b(1, challenge);
								byte[] response = a(decodedChallenge, user, password);
								sendCommand(ipw80fa.c(response));
								break;
							case 2:
								sendCommand("APOP " + user + " " + apopDigest());
								break;
							case 3:
								sendCommand("AUTH NTLM");
								sendCommand(a("NTLM", user, password, cy(), ""));
								// The second NTLM message is built from the text after the first
								// space of the server's reply to the first one.
								sendCommand(a("NTLM", user, password, cy(), ipw80fa.a(fr, fr.IndexOf(" ") + 1)));
								break;
						}
						break;
					case 2:
						if(cu())
						{
							try
							{
								lock(((ipw80fk)this).t)
								{
									cg(2, "Forcing disconnection from POP server.");
								}
								sendCommand("QUIT");
							}
							finally
							{
								d(false);
							}
						}
						break;					
					case 5:
						sendCommand("RSET");
						break;
					case 4:
						sendCommand("DELE " + messageNumber);
						break;
					case 3:
						string retrieveCommand;
						lock(((ipw80fk)this).t)
						{ 
							resetMessage();
							// -1 asks for headers only (TOP n 0), 0 for the whole message (RETR
							// n), and a positive value for TOP with that many body lines.
							switch(maxLines)
							{
								case -1:
									retrieveCommand = "TOP " + messageNumber + " 0";
									break;
								case 0:
									retrieveCommand = "RETR " + messageNumber;
									break;
								default:
									retrieveCommand = "TOP " + messageNumber + " " + maxLines;
									break;
							}
						}
						sendCommand(retrieveCommand);
						
						readState = 1;
						messageBytes = 0L;
						if(includeHeaders)
						{
							if(fu.Length != 0)
							{
								try
								{
									// This setup runs here before the headers when includeHeaders
									// is true, and in endHeaders otherwise. Either way it runs
									// once per retrieval, before the first line passed to a(data,
									// ...).
									b(0L);
								}
								catch(ipw80dh error)
								{
									ag(error);
									f(error);
								}
							}
							ch(1);
						}
						waitForCompletion();
						break;
					case 7:
						sendCommand("LIST");
						readState = 3;
						waitForCompletion();
						break;
					case 8:
						sendCommand("UIDL");
						readState = 4;
						waitForCompletion();
						break;
					case 9:
						stat();
						break;
					case 10:
						sendCommand("LIST " + messageNumber);
						break;
					case 11:
						sendCommand("UIDL " + messageNumber);
						break;
					case 6:
						if(command.Length > 0)
						{
							sendCommand(command);
						}
						break;
				}
			}
			finally
			{
				lock(((ipw80fk)this).t)
				{
					try
					{
						if(((ipw80fk)this).r != null)
						{
							if(((ipw80fk)this).r.b() == 201)
							{
								try
								{
									a(false, true);
								}
								catch(ipw80dh)
								{
								}
							}
							dl();
						}
					}
					finally
					{
						// Resetting currentAction in finally means an action that throws does not
						// leave the object busy.
						currentAction = 0;
						by();
					}
				}
			}
		}

		private string apopDigest()
		{
			// The APOP digest input is the reply text from the first '<' onward, followed by the
			// password.
			int index = fr.IndexOf("<");
			if(index == -1)
			{
				throw new ipw80dh(10000, "APOP timestamp not found.");
			}
			string timestamp = ipw80fa.a(fr, index);
			string digestInput = timestamp + password;
			return ipw80fa.a(8, ipw80fa.a(6, digestInput));
		}

		public nsoftware.core.j2cs.ipw80c q()
		{
			return recipients;
		}

		public string @as()
		{
			return cy();
		}

		public void g(string host)
		{
			a0(host);
		}

		public int aw()
		{
			return c2();
		}

		public void e(int port)
		{
			v(port);
		}

		public string ac()
		{
			return user;
		}

		public void d(string value)
		{
			user = (value != null) ? value : ipw80fk.eo;
		}

		public string ab()
		{
			return password;
		}

		public void f(string value)
		{
			password = (value != null) ? value : ipw80fk.eo;
		}

		public string h()
		{
			// Returns "" when not connected or on any failure. For a UIDL reply such as "+OK 2
			// abc", the text after the first space at or beyond index 4 is "abc".
			if(!cu()) return "";
			try
			{
				performAction(11);
				return ipw80fa.a(fr, fr.IndexOf(' ', 4) + 1);
			}
			catch(System.Exception)
			{
				return "";
			}
		}

		public int g()
		{
			try
			{
				performAction(9);
			}
			catch(System.Exception)
			{
			}
			// Errors from STAT are swallowed, so the result is the last stored count: 0 right
			// after connecting, or the value from the previous successful STAT.
			return messageCount;
		}

		public long aj()
		{
			try
			{
				performAction(9);
			}
			catch(System.Exception)
			{
			}
			return mailboxSize;
		}

		public int ah()
		{
			return messageNumber;
		}

		public void b(int value)
		{
			lock(((ipw80fk)this).t)
			{
				// Values below 1 become 1. Changing the number also drops the cached headers, body
				// and size, so an() queries LIST again for the new message.
				messageNumber = (value < 1) ? 1 : value;
				headers.Clear();
				messagePart = null;
				messageSize = 0;
			}
		}

		public int an()
		{
			if(!cu()) return 0;
			// 0 marks the size as not yet fetched. For example, "+OK 2 320" yields 320, which is
			// then reused until the message number changes.
			if(messageSize == 0)
			{
				try
				{
					performAction(10);
					messageSize = int.Parse(ipw80fa.a(fr, fr.IndexOf(' ', 4) + 1));
				}
				catch(System.Exception)
				{
				}
			}
			return messageSize;
		}

		public int t()
		{
			return maxLines;
		}

		public void c(int value)
		{
			maxLines = (value > 0) ? value : 0;
		}

		public bool r()
		{
			return includeHeaders;
		}

		public void a(bool value)
		{
			includeHeaders = value;
		}

		public void e(string value)
		{
			command = (value != null) ? value : ipw80fk.eo;
			// Setting the command sends it at once; an empty command sends nothing.
			performAction(6);
		}

		public nsoftware.core.j2cs.ipw80c w()
		{
			lock(((ipw80fk)this).t)
			{
				return headers;
			}			
		}

		public string at()
		{
			lock(((ipw80fk)this).t)
			{
				if (messagePart == null)
				{
					return ipw80fk.eo;
				}
				try
				{
					return messagePart.a();
				}
				catch(ipw80dh)
				{
					return messagePart.d();
				}
			}
		}

		public string ag()
		{
			string result = "";
			for (int index = 0; index < headers.af(); index++)
			{
				// Named headers become "Name: value\r\n" and unnamed continuation entries become "
				// value\r\n". For example, ("Subject","Hi") followed by ("","there") gives
				// "Subject: Hi\r\n there\r\n", which the subject, from and other header getters
				// then search.
				if (((ipw80c7)headers.c(index)).b().Length > 0)
					result = result + ((ipw80c7)headers.c(index)).b() + ":";
				result = result + " " + ((ipw80c7)headers.c(index)).a() + "\r\n";
			}
			return result;
		}

		public string aa()
		{
			return ((ipw80fk)this).q.d(ipw80fp.a(ag(), "subject"));
		}

		public string f()
		{
			return ((ipw80fk)this).q.d(ipw80fp.a(ag(), "from"));
		}

		public string ar()
		{
			return ipw80fp.a(ag(), "date");
		}

		public string u()
		{
			return ipw80fp.a(ag(), "cc");
		}

		public string af()
		{
			return ((ipw80fk)this).q.d(ipw80fp.a(ag(), "reply-to"));
		}

		public string al()
		{
			return ipw80fp.a(ag(), "to");
		}

		public override void cx(string host, int port, string address, string extra)
		{
			if(owner != null) {owner.a(host, port, address);}
		}

		public override void cw(int code, string description)
		{
			if(code == 0)
			{
				cg(2, "Connected.");
				return;
			}
			f(new ipw80dh(172, "Error communicating with server."));
		}

		public override void cy(int code, string description)
		{
			if(code == 0)
			{
				cg(2, "Disconnected.");
				return;
			}
			f(new ipw80dh(172, "Error communicating with server."));
		}

		private void endHeaders()
		{
			if(!includeHeaders)
			{
				if(fu.Length != 0)
				{
					try
					{
						b(0L);
					}
					catch(ipw80dh error)
					{
						ag(error);
						f(error);
					}
				}
			}
			// lineStart is true so that the first body line is checked for a leading '.'.
			lineStart = true;
			readState = 2;
			ch(1);
			lastHeaderIndex = -1;
		}

		public override void cz(byte[] data, bool complete)
		{
			ipw80dh error;
			string line, name, value;
			ipw80bp recipient;

			// A lone '.' in state 1 ends the headers without a blank line, as after TOP n 0.
			// endHeaders switches to state 2, and case 2 then sees the same '.' at a line start
			// and finishes the message.
			if(readState == 1 && complete != false && data.Length == 1 && data[0] == 46)
			{
				endHeaders();
			}
			switch (readState)
			{
				case 0:
					base.cz(data, complete);
					return;
				case 1:
					if(includeHeaders)
					{
						try
						{
							a(data, complete ? ipw80fk.l : ipw80fk.b);
						}
						catch(ipw80dh caught)
						{
							error = caught;
							ag(error);
							f(error);
						}
						if(messagePart != null)
						{
							messagePart.c(data).e(complete ? ipw80fk.l : ipw80fk.b);
						}
					}
					if(complete)
					{
						// The empty line between headers and body ends header parsing.
						if(data.Length == 0)
						{
							endHeaders();
							break;
						}
						line = ipw80fa.b(data);
						name = ipw80bz.b(line);
						value = ((ipw80fk)this).q.d(ipw80bz.a(line));
						a(name, value);
						if (name.Length > 0)
						{
							// A MaxHeaders of -1 stores every header, 0 stores none, and a
							// positive value caps how many entries are kept, continuation entries
							// included.
							if(maxHeaders == -1 || (maxHeaders > 0 && headers.af() < maxHeaders))
							{
								headers.Add(new ipw80c7(name, value));
								lastHeaderIndex = headers.af() - 1;
							}
                            
                            if (ipw80fa.b(name, ipw80bw.toHeader))
							{
                                // A To value becomes a recipient of type 0 and a Cc value one of
                                // type 1. A trailing comma is cut off first, so "a@x," gives
                                // "a@x".
                                if (value.EndsWith(","))
                                    recipient = new ipw80bp("", ipw80fa.a(value, 0, value.LastIndexOf(",")), "", 0);
                                else
                                    recipient = new ipw80bp("", value.Trim(), "", 0);
                                recipients.Add(recipient);
							}
							else if (ipw80fa.b(name, ipw80bw.ccHeader))
							{
                                if (value.EndsWith(","))
                                    recipient = new ipw80bp("", ipw80fa.a(value, 0, value.LastIndexOf(",")), "", 1);
                                else
                                    recipient = new ipw80bp("", value.Trim(), "", 1);
                                recipients.Add(recipient);
							}
						}
						else if (value.Length > 0 && lastHeaderIndex > -1)
						{
							try
							{
								if (maxHeaders == -1 || (maxHeaders > 0 && headers.af() < maxHeaders)) headers.Add(new ipw80c7("", value));

                                if (ipw80fa.b(ipw80bw.toHeader, ((ipw80c7)headers.c(lastHeaderIndex)).b()))
								{
                                    if (value.EndsWith(","))
                                        recipient = new ipw80bp("", ipw80fa.a(value, 0, value.LastIndexOf(",")), "", 0);
                                    else
                                        recipient = new ipw80bp("", value.Trim(), "", 0);
									recipients.Add(recipient);
								}
                                else if (ipw80fa.b(ipw80bw.ccHeader, ((ipw80c7)headers.c(lastHeaderIndex)).b()))
								{
                                    if (value.EndsWith(","))
                                        recipient = new ipw80bp("", ipw80fa.a(value, 0, value.LastIndexOf(",")), "", 1);
                                    else
                                        recipient = new ipw80bp("", value.Trim(), "", 1);
                                	recipients.Add(recipient);
								}
							}
							catch(ipw80dh caught)
							{
								error = caught;
								ag(error);
								f(error);
							}
						}
                        if (name.Length > 0)
							lastHeaderName = name;
						// lastHeaderName keeps the last named header, so continuation lines of
						// Content-Type are passed to q as well.
						if (ipw80fa.b(lastHeaderName, "Content-Type"))
						{
							((ipw80fk)this).q.a(value);
							if(messagePart != null)
							{
								messagePart.b(((ipw80fk)this).q.b());
							}
						}
					}
					break;
				case 2:
				{
					int length = data.Length;
					// A '.' at the start of a line is removed. A line that was only '.' ends the
					// message: the end event fires, readState goes to 0, and PulseAll on t wakes
					// any thread waiting there.
					if(lineStart && length > 0 && data[0] == 46)
					{
						length--;
						if(length == 0)
						{
							cc();
							cj(1);
							readState = 0;
							ipw80b.a(((ipw80fk)this).t);
							break;
						}
						byte[] previous = data;
						data = new byte[length];
						nsoftware.core.j2cs.ipw80b.a(previous, 1, data, 0, length);
					}
					// Partial chunks leave lineStart false, so a '.' at the start of the next
					// chunk is treated as data rather than as a line start.
					lineStart = complete;
					messageBytes += (long)length;
					if(complete)
					{
						// The count uses the unstuffed length plus 2 for CRLF on each complete
						// line. For example, the complete line "..abc" adds 4 + 2 = 6.
						messageBytes += 2L;
					}
					try
					{
						a(data, complete ? ipw80fk.l : ipw80fk.b);
					}
					catch(ipw80dh caught)
					{
						error = caught;
						ag(error);
						f(error);
					}
					if(messagePart != null)
					{
						messagePart.c(data).e(complete ? ipw80fk.l : ipw80fk.b);
					}
					if(((ipw80fk)this).q.b().Length > 0)
					{
						data = ipw80fa.d(((ipw80fk)this).q.a(data));
					}
					a(1, messageBytes, data, complete);
					break;
				}			
				case 3:
				{
					string entry = ((ipw80fk)this).q.a(data);
					int separator = entry.IndexOf(' ');
					try
					{
						int number = int.Parse(ipw80fa.a(entry, 0, separator));
						int size = int.Parse(ipw80fa.a(entry, separator + 1));
						a(number, size);
					}
					catch(System.Exception)
					{
						// A line that does not parse, which includes the terminating '.', ends the
						// listing by setting readState to 0.
						readState = 0;
					}
					break;
				}
				case 4:
				{
					string entry = ((ipw80fk)this).q.a(data);
					int separator = entry.IndexOf(' ');
					try
					{
						int number = int.Parse(ipw80fa.a(entry, 0, separator));
						string uniqueId = ipw80fa.a(entry, separator + 1);
						a(number, uniqueId);
					}
					catch(System.Exception)
					{
						readState = 0;
					}
					break;
				}
			}
		}

		public override void ch(int direction)
		{
			if (owner != null) owner.a(direction);
		}

		public void a(int direction, long bytesTransferred, byte[] text, bool complete)
		{
			if(owner != null) owner.a(direction, bytesTransferred, base.n[direction].a(bytesTransferred), text, complete);
		}

		public override void ci(int direction, long bytesTransferred, byte[] text)
		{
			if(owner != null) owner.a(direction, bytesTransferred, base.n[direction].a(bytesTransferred), text, false);
		}

		public override void cj(int direction)
		{
			if (owner != null) owner.b(direction);
		}

		public override void ck(int code, string description)
		{
			if (owner != null) owner.b(code, description);
		}

		public virtual void a(int number, int size)
		{
			if (owner != null) owner.a(number, ipw80fk.eo, size);
		}

		public virtual void a(int number, string uniqueId)
		{
			if (owner != null) owner.a(number, uniqueId, 0);
		}

		public override void cg(int direction, string message)
		{
			if (owner != null) owner.a(direction, message);
		}

		public virtual void a(string name, string value)
		{
			if (owner != null) owner.a(name, value);
		}
	}
}
