/*
 * Runs an IMAP client session. Public methods store their arguments in fields and call c(int),
 * which hands an action code to DoAction. DoAction claims the busy slot under a lock and connects
 * first when needed. It then sends one or more tagged commands through SendCommand and clears the
 * busy state in a finally block. SendCommand reads lines until the tagged reply and passes each
 * untagged '*' line to a parser chosen by currentAction and actionMode. The parsers fill shared
 * fields that the getters expose, and they report items through virtual methods that store them in
 * capped lists and forward them to the owner when one exists.
 */
namespace nsoftware.core
{
	using System;


	internal class ipw80dl : ipw80fp
	{
		private string aclUser = "";
		private string aclRights = "";
		/// <summary>
		/// Action code being run; 0 means idle. DoAction refuses a new action while this is nonzero
		/// and resets it in its finally block, and b6 reports idle only when it is 0.
		/// </summary>
		private int currentAction = 0;
		/// <summary>
		/// Sub-mode that changes how SendCommand routes untagged lines: 29 while a search fetches
		/// each hit, 30 while SortMessages runs, 0 otherwise.
		/// </summary>
		private int actionMode = 0;
		private string customCommand = "";
		/// <summary>
		/// Used as the argument of SELECT, EXAMINE, CREATE, DELETE, RENAME, SUBSCRIBE, ACL commands
		/// and as the LIST/LSUB pattern, always quoted through ipw80cw.a.
		/// </summary>
		private string mailbox = "Inbox";
		private string mailboxFlags = "";
		private string messageBodyParams = "";
		private string messageContentType = "";
		private int messageCount = 0;
		private string messageDate = "";
		private string internalDate = "";
		private string messageFlags = "";
		private string messageFrom = "";
		/// <summary>
		/// Cap on entries kept in messageHeaders by ParseHeaders; -1 keeps all, and the per-header
		/// callback b(name, value) fires either way.
		/// </summary>
		private int headerLimit = -1;
		private j2cs.ipw80c messageHeaders = new j2cs.ipw80c();
		private string messageNumber = "";
		private string messageInReplyTo = "";
		private string messageId = "";
		private string messageReplyTo = "";
		private string messageSender = "";
		private string messageSet = "";
		private int messageSize = 0;
		private string messageSubject = "";
		private string messageText = "";
		private string newMailboxName = "";
		private string partId = "";
		private string password = "";
		private int recentCount = 0;
		private string searchCriteria = "";
		private string sortCriteria = "";
		private bool useUids = false;
		private bool peekMode = false;
		private string userName = "";
		/// <summary>
		/// Untagged SEARCH or SORT line captured during action 9; SimpleSearch and the per-hit
		/// fetch loop in DoAction both read it. It is null until a search has run.
		/// </summary>
		private string searchResponse = null;
		/// <summary>
		/// Set only after SELECT or EXAMINE returns OK and cleared when a new connection is opened;
		/// al() throws 314 while it is false.
		/// </summary>
		private bool mailboxSelected = false;
		/// <summary>
		/// 1-based inclusive byte range for partial fetches; 0 in either field means that end is
		/// unset (see actions 21 and 22).
		/// </summary>
		private int rangeStart = 0;
		private int rangeEnd = 0;
		private bool autoDecodeParts = false;
		private bool alwaysReturnUids = false;
		private string uidValidity = ipw80fk.eo;
		private bool simpleSearch = false;
		private bool sessionFlag = false;
		private string partEncoding = ipw80fk.eo;
		/// <summary>
		/// Incremented before each command is built, so the first command of the object's life
		/// carries tag 1; SendAuthLine compares replies against the current value.
		/// </summary>
		private int commandTag = 0;
		/// <summary>
		/// Set only when the parent is an ipw80ab; every notification method below forwards to it
		/// and does nothing when it is null.
		/// </summary>
		private ipw80ab owner = null;
		/* ServerResponseLimit properties */
		private int messagePartLimit = -1;
		private int messageInfoLimit = -1;
		private int mailboxLimit = -1;
		/* End ServerResponseLimit properties */
		private j2cs.ipw80c recipients = new j2cs.ipw80c();
		private j2cs.ipw80c messageParts = new j2cs.ipw80c();
		private j2cs.ipw80c messageInfos = new j2cs.ipw80c();
		private j2cs.ipw80c mailboxList = new j2cs.ipw80c();

		public ipw80dl(Object parent, Object settings) : base(parent, settings)
		{
			if (parent is ipw80ab)
			{
				this.owner = (ipw80ab) parent;
			}
			(this as ipw80cr).k(ipw80fk.l);
			// An ipw80dh raised by these two setup calls is swallowed, so construction does not
			// fail because of them.
			try
			{
				(this as ipw80cr).g(20000);
				v(143);
			}
			catch (ipw80dh e)
			{
			}
		}

		/// <summary>
		/// After the base handling, mode 0 passes null to q.c and mode 1 passes ipw80fa.adb; any
		/// other mode gets only the base behaviour.
		/// </summary>
		public override void bh(int mode)
		{
			base.bh(mode);
			if (mode == 0)
			{
				(this as ipw80fk).q.c(null);
			}
			else if (mode == 1)
			{
				(this as ipw80fk).q.c(ipw80fa.adb);
			}
		}

		/// <summary>
		/// Reads or writes named settings. When option.a() is true, the current value is returned
		/// as text; otherwise the value is stored from option.d() for booleans or option.b() for
		/// integers. PrivateSimpleSearch can only be read, and reading it runs a search. Names not
		/// matched here fall through to the base class.
		/// </summary>
		protected internal override string cf(ipw80an option)
		{
			if (option.a("AlwaysReturnUIDs"))
			{
				if (option.a())
				{
					return ipw80fk.eo + this.alwaysReturnUids;
				}
				this.alwaysReturnUids = option.d();
			}
			else if (option.a("PrivateSimpleSearch"))
			{
				if (option.a())
				{
					return this.SimpleSearch();
				}
			}
			else if (option.a("MessagePartLimit"))
			{
				if (option.a())
				{
					return ipw80fk.eo + this.messagePartLimit;
				}
				this.messagePartLimit = option.b();
			}
			else if (option.a("MessageInfoLimit"))
			{
				if (option.a())
				{
					return ipw80fk.eo + this.messageInfoLimit;
				}
				this.messageInfoLimit = option.b();
			}
			else if (option.a("MailboxLimit"))
			{
				if (option.a())
				{
					return ipw80fk.eo + this.mailboxLimit;
				}
				this.mailboxLimit = option.b();
			}
			else if (option.a("HeaderLimit"))
			{
				if (option.a())
				{
					return ipw80fk.eo + this.headerLimit;
				}
				this.headerLimit = option.b();
			}
			else
			{
				return base.cf(option);
			}
			// Reached after any successful write.
			return ipw80fk.eo;
		}

		public void r()
		{
			c(10);
		}

		public void bs()
		{
			c(12);
		}

		public void b8()
		{
			c(14);
		}

		public void b5()
		{
			c(2);
		}

		public void aa()
		{
			c(11);
		}

		public void bf()
		{
			c(6);
		}

		public void b2()
		{
			c(7);
		}

		public void a6()
		{
			c(27);
		}

		/// <summary>
		/// Stores the user and runs action 32, which sends DELETEACL for the current mailbox.
		/// </summary>
		public void v(string user)
		{
			aclUser = user;
			c(32);
		}

		public void bn()
		{
			c(31);
		}

		/// <summary>
		/// Runs action 33, which sends SETACL with the user and rights joined by one space.
		/// </summary>
		public void c(string user, string rights)
		{
			aclUser = user;
			aclRights = rights;
			c(33);
		}

		/// <summary>
		/// Runs action 9 with simpleSearch set, so DoAction skips the per-hit FETCH loop. The
		/// method then returns the text after the second space of searchResponse; for "* SEARCH 2 5
		/// 9" the index passed to ipw80fa.a points at "2". If sortCriteria is set, searchResponse
		/// holds the "* SORT" line instead, so the numbers come back in sorted order.
		/// </summary>
		private string SimpleSearch()
		{
			simpleSearch = true;
			try
			{
				o(searchCriteria);
				int index = searchResponse.IndexOf(" ");
				if (index == -1)
				{
					return ipw80fk.eo;
				}
				index = searchResponse.IndexOf(" ", index + 1);
				if (index == -1)
				{
					return ipw80fk.eo;
				}
				return ipw80fa.a(searchResponse, index + 1);
			}
			finally
			{
				// Reset in finally so a failed search does not leave later searches in simple
				// mode.
				simpleSearch = false;
			}
		}

		public void aq()
		{
			c(3);
		}

		public void ay()
		{
			c(5);
		}

		public void a9()
		{
			c(13);
		}

		public void av()
		{
			c(20);
		}

		public void v()
		{
			c(19);
		}

		/// <summary>
		/// With autoDecodeParts on, action 50 runs first so ParsePartInfo can record the part's
		/// Content-Transfer-Encoding into partEncoding. Action 22 then fetches the body, and
		/// ParseBody decodes it. Clearing partEncoding beforehand keeps a previous part's encoding
		/// from being reused when the server reports none.
		/// </summary>
		public void q(string part)
		{
			this.z(part);
			if (autoDecodeParts)
			{
				partEncoding = ipw80fk.eo;
				c(50);
			}
			c(22);
		}

		public void ad()
		{
			c(21);
		}

		public void aj()
		{
			c(15);
		}

		public void be()
		{
			c(16);
		}

		public string aa(string value)
		{
			return ipw80ea.a(value);
		}

		public void aw()
		{
			c(26);
		}

		public void bd()
		{
			c(1);
		}

		public void y(string newName)
		{
			newMailboxName = newName;
			c(8);
		}

		public void a1()
		{
			c(23);
		}

		/// <summary>
		/// A null criteria string becomes ipw80fk.eo before action 9 runs.
		/// </summary>
		public void o(string criteria)
		{
			searchCriteria = criteria != null ? criteria : ipw80fk.eo;
			c(9);
		}

		public void bo()
		{
			c(4);
		}

		public void p(string flags)
		{
			messageFlags = flags;
			c(24);
		}

		public void bp()
		{
			c(17);
		}

		public void a7()
		{
			c(25);
		}

		public void b3()
		{
			c(18);
		}

		public void a(j2cs.ipw80w stream)
		{
			c(stream);
			if (base.i != null)
			{
				fu = ipw80fk.eo;
			}
		}

		// getter/setter methods
		public bool a2()
		{
			return peekMode;
		}

		public void b(bool value)
		{
			peekMode = value;
		}

		public void e(int value)
		{
			rangeStart = value;
		}

		public int ax()
		{
			return rangeStart;
		}

		public void b(int value)
		{
			rangeEnd = value;
		}

		public int ag()
		{
			return rangeEnd;
		}

		public void m(string command)
		{
			customCommand = command != null ? command : ipw80fk.eo;
			c(28);
		}

		public string bg()
		{
			return mailbox;
		}

		public void ab(string value)
		{
			mailbox = value != null ? value : ipw80fk.eo;
		}

		public string br()
		{
			return mailboxFlags;
		}

		public j2cs.ipw80c ab()
		{
			return recipients;
		}

		public j2cs.ipw80c b4()
		{
			return messageInfos;
		}

		/// <summary>
		/// Count of stored entries, which mailboxLimit, messageInfoLimit and messagePartLimit
		/// compare against.
		/// </summary>
		public int ah()
		{
			return messageInfos.af();
		}

		public j2cs.ipw80c bb()
		{
			return messageParts;
		}

		public int bi()
		{
			return messageParts.af();
		}

		public j2cs.ipw80c az()
		{
			return mailboxList;
		}

		public int ao()
		{
			return mailboxList.af();
		}

		public int b7()
		{
			return c2();
		}

		public void d(int port)
		{
			v(port);
		}

		public string b0()
		{
			return cy();
		}

		public void n(string server)
		{
			a0(server);
		}

		public string b9()
		{
			return messageBodyParams;
		}

		public string an()
		{
			return messageContentType;
		}

		public int s()
		{
			return messageCount;
		}

		public string bz()
		{
			return messageDate;
		}

		public string bt()
		{
			return internalDate;
		}

		public string a3()
		{
			return messageFlags;
		}

		public void u(string value)
		{
			messageFlags = value != null ? value : ipw80fk.eo;
		}

		public string @as()
		{
			return messageFrom;
		}

		public j2cs.ipw80c a4()
		{
			return messageHeaders;
		}

		/// <summary>
		/// Builds one line per header as name, colon, space, value and line break; a header with an
		/// empty name yields only the space and the value. For ("Subject","Hi") the line is
		/// "Subject: Hi" followed by a line break.
		/// </summary>
		public string bc()
		{
			string headers = "";
			int index = 0;
			while (index < messageHeaders.af())
			{
				if (((ipw80c7) messageHeaders.c(index)).b().Length > 0)
				{
					headers = headers + ((ipw80c7) messageHeaders.c(index)).b() + ":";
				}
				headers = headers + " " + ((ipw80c7) messageHeaders.c(index)).a() + "\r\n";
				index++;
			}
			return headers;
		}

		/// <summary>
		/// Replaces every stored header with the name/value pairs that the ipw80bz parser produces
		/// from the text.
		/// </summary>
		public void l(string headers)
		{
			messageHeaders.Clear();
			int index = 0;
			ipw80bz parser = new ipw80bz();
			parser.c(headers);
			parser.b();
			for (index = 0; index < parser.c(); index++)
			{
				messageHeaders.Add(new ipw80c7(parser.a(index), parser.b(index)));
			}
		}

		public string ar()
		{
			return messageNumber;
		}

		public string w()
		{
			return messageInReplyTo;
		}

		public string ap()
		{
			return messageId;
		}

		public string ba()
		{
			return messageReplyTo;
		}

		public string bh()
		{
			return messageSender;
		}

		public string t()
		{
			return messageSet;
		}

		public void r(string value)
		{
			messageSet = value != null ? value : ipw80fk.eo;
		}

		public int bq()
		{
			return messageSize;
		}

		public string a5()
		{
			return messageSubject;
		}

		public string ac()
		{
			return messageText;
		}

		public void s(string value)
		{
			messageText = value != null ? value : ipw80fk.eo;
		}

		public void a(bool value)
		{
			autoDecodeParts = value;
		}

		public bool am()
		{
			return autoDecodeParts;
		}

		public void z(string value)
		{
			partId = value != null ? value : ipw80fk.eo;
		}

		public string af()
		{
			return password;
		}

		public void w(string value)
		{
			password = value != null ? value : ipw80fk.eo;
		}

		public int at()
		{
			return recentCount;
		}

		public string bm()
		{
			return sortCriteria;
		}

		public void x(string value)
		{
			sortCriteria = value != null ? value : ipw80fk.eo;
		}

		public bool bl()
		{
			return useUids;
		}

		public string b1()
		{
			return uidValidity;
		}

		public void c(bool value)
		{
			useUids = value;
		}

		public string a8()
		{
			return userName;
		}

		// local methods

		public void t(string value)
		{
			// A username with a space after its first character is wrapped in double quotes,
			// adding only the quote that is missing on each side, so the LOGIN command keeps it as
			// one argument. For example, a value of john smith becomes "john smith". A space at
			// index 0 alone does not trigger quoting.
			if (value != null && value.IndexOf(' ') > 0)
			{
				if (!value.StartsWith("\""))
				{
					value = "\"" + value;
				}
				if (!value.EndsWith("\""))
				{
					value += "\"";
				}
			}
			userName = value != null ? value : ipw80fk.eo;
		}

		protected internal override string bi(byte[] buffer, int offset, int count)
		{
			return (this as ipw80fk).q.a(buffer, offset, count);
		}

		protected internal override int bj()
		{
			return 0;
		}

		/// <summary>
		/// After base.bk, a line ending in "}" announces an IMAP literal. Its length is read from
		/// between the last '{' and the end, and further lines are appended, each followed by
		/// ipw80fk.g, until the counted characters reach that length. If the last line read does
		/// not end with ")", one more line is appended to take in the rest of the response. The
		/// joined text replaces fr, so the parsers see a single line.
		/// </summary>
		internal override void bk()
		{
			base.bk();
			if (!fr.EndsWith("}"))
			{
				// normal line
			}
			else
			{
				// literal start
				int literalLength = k(ipw80fa.a(fr, fr.LastIndexOf('{') + 1, fr.Length - 1));
				j2cs.ipw80a buffer = new j2cs.ipw80a(fr + ipw80fk.g);
				int received = 0;
				while ((received < literalLength))
				{
					base.bk();
					buffer.a(fr + ipw80fk.g);
					// Counts characters, including the separator, toward the announced length. For
					// a literal of 12 with lines of 5 characters and a separator of length s, the
					// loop stops once 10 + 2s reaches 12.
					received += fr.Length + ipw80fk.g.Length;
				}
				if (!fr.EndsWith(")"))
				{
					base.bk();
					buffer.a(fr);
				}
				fr = buffer.b();
			}
		}

		/// <summary>
		/// Only FormatException is caught and turned into 0, so a non-numeric count or size reads
		/// as 0; a null or out-of-range value still throws.
		/// </summary>
		internal static int k(string value)
		{
			try
			{
				return int.Parse(value);
			}
			catch (System.FormatException e)
			{
				return 0;
			}
		}

		/// <summary>
		/// Walks the parameter list as alternating name and value tokens and returns the value
		/// paired with NAME. For "CHARSET us-ascii NAME a.txt" it returns "a.txt", and it returns
		/// an empty string when there is no match.
		/// </summary>
		private string GetNameParameter(string parameters)
		{
			ipw80cw tokens = new ipw80cw(parameters);
			while ((tokens.c()))
			{
				string name, value;
				name = tokens.b();
				value = tokens.b();
				if ((ipw80fa.b(name, "NAME")))
				{
					return value;
				}
			}
			return "";
		}

		/// <summary>
		/// Skips the "*" token and classifies the line by its next two tokens. "* FLAGS (...)"
		/// stores the flag list, "* 12 EXISTS" sets messageCount to 12, and "* 3 RECENT" sets
		/// recentCount. An "* OK" line containing UIDVALIDITY stores the trimmed text between that
		/// keyword and the following "]".
		/// </summary>
		private void ParseMailboxStatus()
		{
			ipw80cw tokens = new ipw80cw(fr);
			tokens.b();
			string first = tokens.b();
			string second = tokens.b();
			if (ipw80fa.b(first, "FLAGS"))
			{
				mailboxFlags = second;
			}
			else if (ipw80fa.b(second, "EXISTS"))
			{
				messageCount = k(first);
			}
			else if (ipw80fa.b(second, "RECENT"))
			{
				recentCount = k(first);
			}
			else if (ipw80fa.b(first, "OK"))
			{
				// The keyword is found case-insensitively on a lowered copy, and the index is then
				// applied to the original line.
				int start = fr.ToLower().IndexOf("uidvalidity");
				if (start == -1)
				{
					return ;
				}
				start += "uidvalidity".Length;
				int end = fr.IndexOf("]", start);
				if (end == -1)
				{
					return ;
				}
				uidValidity = ipw80fa.a(fr, start, end).Trim();
			}
		}

		/// <summary>
		/// Count updates are handled first. For a line such as "* LIST (flags) delim name", "*" and
		/// the command word are skipped, and the flags, delimiter and name are reported through d.
		/// </summary>
		private void ParseMailboxListLine()
		{
			ipw80cw tokens;
			string flags, delimiter, name;
			if ((ParseUntaggedCount()))
			{
				return ;
			}
			tokens = new ipw80cw(fr);
			tokens.b();
			tokens.b();
			flags = tokens.b();
			delimiter = tokens.b();
			name = tokens.b();
			d(name, delimiter, flags);
		}

		/// <summary>
		/// Reads an IMAP address group of name, route, mailbox and host. The name is decoded
		/// through q.d unless it is NIL, the route is skipped, and the result is "name
		/// &lt;mailbox@host&gt;". For example, ("X" NIL "user" "host") becomes X &lt;user@host&gt;.
		/// </summary>
		private string FormatAddress(string address)
		{
			ipw80cw tokens = new ipw80cw(address, true);
			j2cs.ipw80a result = new j2cs.ipw80a();
			string name = tokens.b();
			if (!ipw80fa.b(name, "NIL"))
			{
				result.a((this as ipw80fk).q.d(name) + " ");
			}
			tokens.b();
			result.a("<" + tokens.b() + "@" + tokens.b() + ">");
			return result.b();
		}

		/// <summary>
		/// NIL or an empty "()" list yields an empty string. Otherwise each parenthesised address
		/// group is formatted and the results are joined with ", "; tokens.a(false) returns an
		/// empty string when no group is left.
		/// </summary>
		private string FormatAddressList(string list)
		{
			ipw80cw tokens;
			string address;
			j2cs.ipw80a result;
			if ((ipw80fa.b(list, "NIL")) || (list.Equals("()")))
			{
				return "";
			}
			tokens = new ipw80cw(list, true);
			address = tokens.a(false);
			result = new j2cs.ipw80a(this.FormatAddress(address));
			while ((address = tokens.a(false)).Length > 0)
			{
				result.a(", ").a(this.FormatAddress(address));
			}
			return result.b();
		}

		/// <summary>
		/// Same walk as FormatAddressList, but it keeps each formatted address as a separate entry
		/// for the recipient list.
		/// </summary>
		private j2cs.ipw80c ParseAddressList(string list)
		{
			j2cs.ipw80c addresses = new j2cs.ipw80c();
			ipw80cw tokens;
			string address;
			if ((ipw80fa.b(list, "NIL")) || (list.Equals("()")))
			{
				return addresses;
			}
			tokens = new ipw80cw(list, true);
			address = tokens.a(false);
			addresses.b(this.FormatAddress(address));
			while ((address = tokens.a(false)).Length > 0)
			{
				addresses.b(this.FormatAddress(address));
			}
			return addresses;
		}

		/// <summary>
		/// Reads the envelope fields in their fixed IMAP order: date, subject, from, sender,
		/// reply-to, to, cc, bcc, in-reply-to and message-id. Each NIL becomes an empty string. To,
		/// Cc and Bcc addresses are appended to recipients with a final argument of 0, 1 and 2. The
		/// subject is decoded through q.d before its NIL check.
		/// </summary>
		private void ParseEnvelope(string envelope)
		{
			ipw80cw tokens = new ipw80cw(envelope, true);
			messageDate = tokens.b();
			if ((messageDate.Equals("NIL")))
			{
				messageDate = "";
			}
			messageSubject = (this as ipw80fk).q.d(tokens.b());
			if ((messageSubject.Equals("NIL")))
			{
				messageSubject = "";
			}
			messageFrom = FormatAddressList(tokens.a(false));
			messageSender = FormatAddressList(tokens.a(false));
			messageReplyTo = FormatAddressList(tokens.a(false));
			j2cs.ipw80c toList = ParseAddressList(tokens.a(false));
			int index;
			for (index = 0; index < toList.af(); index++)
			{
				recipients.Add(new ipw80bp("", (string) toList.c(index), "", 0));
			}
			j2cs.ipw80c ccList = ParseAddressList(tokens.a(false));
			for (index = 0; index < ccList.af(); index++)
			{
				recipients.Add(new ipw80bp("", (string) ccList.c(index), "", 1));
			}
			j2cs.ipw80c bccList = ParseAddressList(tokens.a(false));
			for (index = 0; index < bccList.af(); index++)
			{
				recipients.Add(new ipw80bp("", (string) bccList.c(index), "", 2));
			}
			messageInReplyTo = tokens.b();
			if ((messageInReplyTo.Equals("NIL")))
			{
				messageInReplyTo = "";
			}
			messageId = tokens.b();
			if ((messageId.Equals("NIL")))
			{
				messageId = "";
			}
		}

		/// <summary>
		/// For "* n EXISTS" or "* n RECENT" it stores n and returns true, which tells each parser
		/// that calls it to skip its own handling of that line.
		/// </summary>
		private bool ParseUntaggedCount()
		{
			ipw80cw tokens = new ipw80cw(fr);
			tokens.b();
			string count = tokens.b();
			string kind = tokens.b();
			if ((ipw80fa.b(kind, "EXISTS")))
			{
				messageCount = k(count);
				return true;
			}
			if ((ipw80fa.b(kind, "RECENT")))
			{
				recentCount = k(count);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Discards parts from any earlier fetch. A first token that starts with "(" marks a
		/// multipart body: each leading group is handed to ParseBodyPart as top-level part 1, 2,
		/// and so on, and the loop stops at the first token that is not a group. A single-part body
		/// adds no parts; it only sets the content type, parameters and size, skipping the id,
		/// description and encoding tokens.
		/// </summary>
		private void ParseBodyStructure(string structure)
		{
			ipw80cw tokens = new ipw80cw(structure, true);
			messageParts.Clear();
			string part;
			part = tokens.a(false);
			if ((part.StartsWith(su)))
			{ // if "(s1" we have a multipart
				j2cs.ipw80a subtypeBuffer = new j2cs.ipw80a();
				ipw80cw.a(tokens.a(), 0, subtypeBuffer);
				string subtype = subtypeBuffer.b();
				messageContentType = "multipart/" + subtype;
				int index;
				for (index = 1; (part.StartsWith(su)); index++)
				{
					this.ParseBodyPart(part, "" + index, subtype);
					part = tokens.a(false);
				}
			}
			else
			{
				messageContentType = part + "/" + tokens.b();
				messageBodyParams = tokens.b();
				tokens.b();
				tokens.b();
				tokens.b();
				messageSize = k(tokens.b());
			}
		}

		/// <summary>
		/// Works recursively. A nested multipart gives its children numbers under the parent, so
		/// part 2 yields 2.1 and 2.2, while an empty partNumber yields plain 1 and 2. Leaf parts
		/// are reported through a(...) with their lowered type/subtype, parameters, encoding and
		/// size.
		/// </summary>
		private void ParseBodyPart(string part, string partNumber, string parentSubtype)
		{
			ipw80cw tokens = new ipw80cw(part, true);
			string first = tokens.a(false);
			if ((first.StartsWith(su)))
			{ // if "(s1" we have a multipart
				string prefix;
				string subtype = tokens.a();
				int index;
				for (index = 1; (first.StartsWith(su)); index++)
				{
					prefix = (partNumber.Length != 0) ? partNumber + "." : partNumber;
					this.ParseBodyPart(first, "" + prefix + index, subtype);
					first = tokens.a(false);
				}
			}
			else
			{
				string contentType = first.ToLower() + '/' + tokens.b().ToLower();
				string parameters = tokens.b();
				tokens.b();
				tokens.b();
				string encoding = tokens.b();
				int size = k(tokens.b());
				// An embedded message is reported as a part with no name. The envelope token is
				// then skipped and its body is parsed. A single-part body, whose second character
				// is not "(", is numbered partNumber.1. A multipart body keeps partNumber so that
				// its children become partNumber.1 and partNumber.2. For example, part 3 holding a
				// text message yields 3.1.
				if ((ipw80fa.b(contentType, "message/rfc822")))
				{
					this.a(partNumber, size, contentType, "", encoding, parameters, parentSubtype);

					tokens.b();
					string embedded = tokens.a(false);
					if ((embedded.Length) == 0)
						return ;
					string embeddedNumber;
					if ((embedded.Length > 1 && embedded[1] != su[0]))
					{
						embeddedNumber = partNumber + ".1";
					}
					else
					{
						embeddedNumber = partNumber;
					}
					this.ParseBodyPart(embedded, embeddedNumber, "");
				}
				else
				{
					string parameterList = "";
					try
					{
						// Strips the outer parentheses before the NAME lookup. If the call throws,
						// parameterList stays empty and the part is reported with no name.
						parameterList = ipw80fa.a(parameters, 1, parameters.Length - 1);
					}
					catch (System.Exception e)
					{
						// no parameters, the part has no name.
					}

					string name = this.GetNameParameter(parameterList);

					this.a(partNumber, size, contentType, name, encoding, parameters, parentSubtype);
				}
			}
		}

		/// <summary>
		/// For "* 12 FETCH (...)", "*" and FETCH are skipped and the parenthesised item list is
		/// parsed. Action 50 sends it to ParsePartInfo; every other action sends it to
		/// ParseMessageInfo with the sequence number.
		/// </summary>
		private void ParseFetchResponse()
		{
			if ((!ParseUntaggedCount()))
			{
				ipw80cw tokens = new ipw80cw(fr);
				tokens.b();
				string number = tokens.b();
				tokens.b();
				if (currentAction != 50)
				{
					this.ParseMessageInfo(number, new ipw80cw(tokens.a(false), true));
				}
				else
				{
					this.ParsePartInfo(new ipw80cw(tokens.a(false), true));
				}
			}
		}

		/// <summary>
		/// Acts only on the BODY[partId.MIME] item when autoDecodeParts is on. It scans those MIME
		/// headers and sets partEncoding from Content-Transfer-Encoding; when that header appears
		/// more than once, the last one wins.
		/// </summary>
		private void ParsePartInfo(ipw80cw items)
		{
			string name;
			while ((name = items.b()).Length > 0)
			{
				string value = items.a(false);
				if ((autoDecodeParts) && (ipw80fa.b(name, ("BODY[" + partId + ".MIME]"))))
				{
					ipw80bz headers = new ipw80bz(value);
					int index;
					for (index = 0; index < headers.c(); index++)
					{
						if ((ipw80fa.b(headers.a(index), ("Content-Transfer-Encoding"))))
						{
							partEncoding = headers.b(index);
						}
					}
				}
			}
		}

		/// <summary>
		/// Resets every per-message field first so that values from the previous message in a
		/// multi-message fetch do not carry over. messageNumber starts as the sequence number and
		/// is replaced when a UID item appears.
		/// </summary>
		private void ParseMessageInfo(string number, ipw80cw items)
		{
			messageNumber = number;
			messageSubject = "";
			messageContentType = "";
			messageBodyParams = "";
			messageInReplyTo = "";
			messageId = "";
			messageFlags = "";
			messageFrom = "";
			messageSender = "";
			messageReplyTo = "";
			messageDate = "";
			internalDate = "";
			messageText = "";
			messageHeaders.Clear();
			messageSize = 0;
			recipients = new j2cs.ipw80c();
			string name;
			while ((name = items.b()).Length > 0)
			{
				string value = items.a(false);
				if ((ipw80fa.b(name, "UID")))
				{
					messageNumber = value;
				}
				else if ((ipw80fa.b(name, "FLAGS")))
				{
					messageFlags = value.Equals("NIL") ? ipw80fk.eo : value;
				}
				else if ((ipw80fa.b(name, "INTERNALDATE")))
				{
					internalDate = value.Equals("NIL") ? ipw80fk.eo : value;
				}
				else if ((ipw80fa.b(name, "RFC822.SIZE")))
				{
					messageSize = k(value);
				}
				else if ((ipw80fa.b(name, "ENVELOPE")))
				{
					ParseEnvelope(value);
				}
				else if ((ipw80fa.b(name, "BODY")) || (ipw80fa.b(name, "BODYSTRUCTURE")))
				{
					// During the per-hit fetches of a search (mode 29) the body structure is
					// skipped, so messageParts keeps its earlier contents.
					if ((actionMode != 29))
					{
						ParseBodyStructure(value);
					}
				}
			}
			this.a(messageNumber, messageSubject, messageDate, messageFrom, messageFlags, messageSize);
		}

		/// <summary>
		/// Skips "*", the number and FETCH, then splits each BODY or RFC822 item's text into lines.
		/// Each line is divided at its first colon; a line without one gets an empty name and the
		/// whole line as its value. Each value passes through q.d and is reported through b(name,
		/// value) before headerLimit decides whether it is stored.
		/// </summary>
		private void ParseHeaders()
		{
			if ((ParseUntaggedCount()))
			{
				return ;
			}
			messageHeaders.Clear();
			ipw80cw items, line = new ipw80cw(fr);
			line.b();
			line.b();
			line.b();
			items = new ipw80cw(line.a(false), true);
			string name;
			while ((name = items.b().ToUpper()).Length > 0)
			{
				string value = items.a(false);
				if ((name.Equals("UID")))
				{
					messageNumber = value;
				}
				else if ((name.StartsWith("BODY")) || (name.StartsWith("RFC822")))
				{
					string text = ipw80fa.f(value);
					string[] lines = ipw80fa.c(text, "\r\n");
					int index;
					for (index = 0; index < lines.Length; index++)
					{
						int colon;
						string header, headerName;
						header = lines[index];
						colon = header.IndexOf(":");
						headerName = (colon > -1) ? header.Substring(0, colon) : "";
						header = ((colon > -1) ? header.Substring(colon + 1) : header);
						header = (this as ipw80fk).q.d(header);
						this.b(headerName, header);
						if ((headerLimit == -1) || (messageHeaders.af() < headerLimit))
						{
							messageHeaders.Add(new ipw80c7(headerName, header));
						}
					}
				}
			}
		}

		/// <summary>
		/// Takes the bytes of the last BODY or RFC822 item; if there is none, ipw80fk.b is used.
		/// The data is then decoded when autoDecodeParts is set and reported between ch(1) and
		/// cj(1). An ipw80dh during decoding is passed to f and ag and the method returns early, so
		/// cj(1) is not called and messageText stays reset.
		/// </summary>
		private void ParseBody()
		{
			if ((ParseUntaggedCount()))
			{
				return ;
			}
			ipw80cw items, line = new ipw80cw(fr);
			line.b();
			line.b();
			line.b();
			items = new ipw80cw(line.a(false), true);
			byte[] data;
			data = ipw80fk.b;
			string name;
			while ((name = items.b().ToUpper()).Length > 0)
			{
				string value = items.a(false);
				if ((name.Equals("UID")))
				{
					messageNumber = value;
				}
				else if ((name.StartsWith("BODY")) || (name.StartsWith("RFC822")))
				{
					data = (this as ipw80fk).q.b(value + ipw80fk.g);
				}
			}
			messageText = ipw80fk.eo;
			this.ch(1);
			try
			{
				if ((autoDecodeParts))
				{
					// Quoted-printable goes through ipw80fa.b with mode 2 and base64 with mode 1.
					// 7bit, 8bit and binary pass through unchanged, and any other encoding calls
					// ck with code 317.
					if ((ipw80fa.b(partEncoding, ("quoted-printable"))))
					{
						data = ipw80fa.b(2, data);
					}
					else if ((ipw80fa.b(partEncoding, ("base64"))))
					{
						data = ipw80fa.b(1, data);
					}
					else if ((ipw80fa.b(partEncoding, ("7bit")) || ipw80fa.b(partEncoding, ("8bit")) || ipw80fa.b(partEncoding, ("binary"))))
					{
						;
					}
					else
					{
						this.ck(317, "Unknown content encoding \"" + partEncoding + "\".");
					}
				}
			}
			catch (ipw80dh e)
			{
				(this as ipw80fk).f(e);
				this.ag(e);
				return;
			}
			// When cl() is true, the raw bytes are also handed to a(data, ...); b(0L) is called
			// first whenever fu is non-empty.
			if (cl())
			{
				try
				{
					if ((fu.Length != 0))
					{
						(this as ipw80fp).b(0L);
					}
					this.a(data, ipw80fk.b);
				}
				catch (ipw80dh e)
				{
					this.ag(e);
					(this as ipw80fk).f(e);
				}
			}
			messageText = (this as ipw80fk).q.a(data);
			this.a(1, messageText);
			this.cj(1);
			this.cc();
		}

		/// <summary>
		/// After "*", ACL and the mailbox name, the remaining tokens are read as user/rights pairs,
		/// and each pair is reported through c(mailbox, user, rights).
		/// </summary>
		private void ParseAcl()
		{
			if ((ParseUntaggedCount()))
			{
				return ;
			}
			ipw80cw tokens = new ipw80cw(fr);
			tokens.b();
			tokens.b();
			string mailboxName = tokens.b();
			string user = "";
			string rights = "";
			while ((tokens.c()))
			{
				user = tokens.b();
				rights = tokens.b();
				this.c(mailboxName, user, rights);
			}
		}

		/// <summary>
		/// Sends one line of an AUTHENTICATE exchange and logs both directions. With checkResponse
		/// set, the reply must start with the current tag followed by " OK ", otherwise error 311
		/// is thrown. NTLM's first line passes false because its reply is a new challenge.
		/// </summary>
		private void SendAuthLine(string line, bool checkResponse)
		{
			this.cg(0, line);
			this.g(line, ipw80fk.g);
			this.cg(1, fr);
			if ((checkResponse) && !(fr.StartsWith("" + commandTag + " OK ")))
			{
				throw new ipw80dh(311, "IMAP protocol error. " + fr + ".");
			}
		}

		/// <summary>
		/// Builds the line as tag, command, then the optional arguments and an optional
		/// literal-size marker "{n}". A null argument is left out, and an empty one is sent as ""
		/// so the field is still present. Calling this with a command already running is how
		/// DoAction chains several commands under one action.
		/// </summary>
		private void SendCommand(string command, string argument1, string argument2, string literal)
		{
			j2cs.ipw80a buffer = new j2cs.ipw80a();
			string tag = ipw80fa.a(commandTag = commandTag + 1);
			buffer.a(tag).a(' ');
			buffer.a(command);
			if (argument1 != null)
			{
				buffer.a(" ").a(argument1.Length > 0 ? argument1 : "\"\"");
			}
			if (argument2 != null)
			{
				buffer.a(" ").a(argument2.Length > 0 ? argument2 : "\"\"");
			}
			if (literal != null)
			{
				buffer.a(" {").a(literal.Length).a("}");
			}
			this.cg(0, buffer.b());
			this.g(buffer.b(), ipw80fk.g);
			// With a literal, the server's continuation in fr is logged, and then the literal text
			// is logged and written before the closing ipw80fk.l.
			if (literal != null)
			{
				this.cg(1, fr);
				this.cg(0, literal);
				aw(literal);
				this.g(ipw80fk.l);
			}
			// Handles the text already in fr first and calls bk at the bottom for the next line.
			// The loop ends only on a line starting with this command's tag, or on a "+" line
			// during logon.
			while (true)
			{
				this.cg(1, fr);
				if ((fr.StartsWith("*")))
				{
					// During a sort, action 9 keeps the raw line for DoAction's search code. Any
					// other action turns "* SORT 5 2 9" into the message set "5,2,9" by taking the
					// text from index 7, just past "* SORT ".
					if ((actionMode == 30))
					{
						switch (currentAction)  // sort
						{
							case 9:  // search
								searchResponse = fr;
								break;
							default:
								this.r(fr.StartsWith("* SORT ") ? ipw80fa.a(fr, 7).Replace(' ', ',') : "");
								break;
						}
					}
					else
					{
						switch (currentAction)
						{
							case 1:  // capabilityInfo
							case 4:  // selectMailbox
							case 5:  // examineMailbox
								this.ParseMailboxStatus();
								break;
							case 9:  // search
								// During the per-hit fetches of a search (mode 29), the FETCH
								// replies go to ParseFetchResponse; otherwise the "* SEARCH" line
								// is kept.
								if ((actionMode == 29))
								{
									this.ParseFetchResponse();
								}
								else
								{
									searchResponse = fr;
								}
								break;
							case 31:  // getMetaData
								this.ParseAcl();
								break;
							case 15:  // listMailboxes
							case 16:  // listSubscribedMailboxes
								this.ParseMailboxListLine();
								break;
							case 19:  // getSummaryInfo
							case 50:  // getPartInfo
								this.ParseFetchResponse();
								break;
							case 20:  // setCurrentMessageHeader
								this.ParseHeaders();
								break;
							case 21:  // getHeader
							case 22:  // getPart
								this.ParseBody();
								break;
							default:
								break;
						}
					}
				}
				else if (fr.StartsWith("+"))  // handshake and continuation
				{
					// During logon a "+" challenge ends the command early so that DoAction can
					// read the challenge from fr and answer it with SendAuthLine.
					switch (currentAction)
					{
						case 2:  // logon
							return;
						default:
							break;
					}
				}
				else if (fr.StartsWith(tag))  // done
				{
					// A tagged NO or BAD reply becomes error 311 carrying the server's line; an
					// untagged line never ends the loop.
					if (!fr.StartsWith(tag + " OK "))
					{
						throw new ipw80dh(311, "IMAP protocol error. " + fr + ".");
					}
					return;
				}
				this.bk();
			}
		}

		private void SendCommand(string command)
		{
			this.SendCommand(command, null, null, null);
		}

		private void SendCommand(string command, string argument1)
		{
			this.SendCommand(command, argument1, null, null);
		}

		private void SendCommand(string command, string argument1, string argument2)
		{
			this.SendCommand(command, argument1, argument2, null);
		}

		internal void al()
		{
			if (mailboxSelected == false)
			{
				throw new ipw80dh(314, "Please select a mailbox first.");
			}
		}

		/// <summary>
		/// Runs SortMessages first, which may replace messageSet with the sorted list, and then
		/// requires a non-empty messageSet (error 315).
		/// </summary>
		private void CheckMessageSet()
		{
			this.SortMessages();
			if (messageSet.Length == 0)
			{
				throw new ipw80dh(315, "MessageSet cannot be empty for this Action.");
			}
		}

		/// <summary>
		/// Only the start is checked: \Seen becomes (\Seen), and a value already starting with "("
		/// is returned unchanged.
		/// </summary>
		private string Parenthesize(string value)
		{
			if ((value.StartsWith("(")))
			{
				return value;
			}
			else
			{
				return "(" + value + ")";
			}
		}

		public bool b6()
		{
			return currentAction == 0 ? true : false;
		}

		public void c(int action)
		{
			DoAction(action);
		}

		/// <summary>
		/// Action 0 only calls bu. Any other action checks the busy flag under the lock on t. When
		/// there is no connection, it runs logon (2) first, unless the action is logon or logout
		/// (3). The recursive call is made before currentAction is set so that its busy check
		/// passes, and C#'s lock lets the same thread enter again. A code with no matching case
		/// sends nothing.
		/// </summary>
		private void DoAction(int action)
		{
			string fetchItems;
			if (action == 0)
			{
				bu();  // then return
			}
			else
			{
				lock ((this as ipw80fk).t)
				{
					if (currentAction != 0)
					{
						throw new ipw80dh(312, "Busy performing current action.");
					}
					au();

					// If not connected connect
					if (!cu() && (action != 2) && (action != 3))
					{  // is there an established connection
						this.DoAction(2);
					}
					currentAction = action;
					actionMode = 0;
				}
				try
				{
					switch (action)
					{
						case 1:	// capabilityInfo
						{
							this.SendCommand("NOOP");
							break;
						}
						case 2:	// logon
						{
							// A new connection resets the selected-mailbox flag and reads the
							// greeting with bk before authenticating. An existing connection goes
							// straight to authentication.
							if (!cu())
							{
								this.cg(2, "Connecting to IMAP server.");
								sessionFlag = false;
								mailboxSelected = false;
								this.cm();
								this.bk();  // handshake
								this.cg(1, fr);
							}
							// base.l selects the scheme: 0 sends LOGIN with the user and password,
							// 1 answers a CRAM-MD5 challenge, and 2 runs the two-line NTLM
							// exchange. Any other value sends nothing.
							switch (base.l)
							{
								case 0:
									this.SendCommand("LOGIN", userName, password);
									break;
								case 1:
									this.SendCommand("AUTHENTICATE CRAM-MD5");
									// fr still holds the "+" line at which SendCommand returned;
									// the challenge is the text after its first space.
									string challenge = ipw80fa.a(fr, fr.IndexOf(" ") + 1);
									string response = ipw80fa.b(a(ipw80fa.d(challenge), userName, password));
									this.SendAuthLine(response, true);
									break;
								case 2:
									this.SendCommand("AUTHENTICATE NTLM");
									this.SendAuthLine(this.a("NTLM", userName, password, this.cy(), ""), false);
									this.SendAuthLine(this.a("NTLM", userName, password, this.cy(), ipw80fa.a(fr, fr.IndexOf(" ") + 1)), true);
									break;
							}
							break;
						}
						case 3:	// logout
						{
							if (cu())
							{
								this.SendCommand("LOGOUT");
								this.cg(2, "Forcing disconnection from IMAP server.");
								(this as ipw80cr).d(false);
							}
							break;
						}
						case 4:  // selectMailbox
						{
							// Status fields are cleared before SELECT so the untagged replies fill
							// them afresh. mailboxSelected is set only if SendCommand returns
							// without throwing. EXAMINE does not reset uidValidity.
							mailboxFlags = "";
							messageCount = recentCount = 0;
							uidValidity = ipw80fk.eo;
							SendCommand("SELECT", ipw80cw.a(mailbox));
							mailboxSelected = true;
							break;
						}
						case 5:  // examineMailbox
						{
							mailboxFlags = "";
							messageCount = recentCount = 0;
							SendCommand("EXAMINE", ipw80cw.a(mailbox));
							mailboxSelected = true;
							break;
						}
						case 6:  // makeMailbox
						{
							SendCommand("CREATE", ipw80cw.a(mailbox));
							break;
						}
						case 7:  // deleteMailbox
						{
							SendCommand("DELETE", ipw80cw.a(mailbox));
							break;
						}
						case 8:  // renameMailbox
						{
							SendCommand("RENAME", ipw80cw.a(mailbox), ipw80cw.a(newMailboxName));
							break;
						}
						case 9:  // search
						{
							this.al();
							searchResponse = "";
							SendCommand(useUids ? "UID SEARCH" : "SEARCH", searchCriteria);
							// "* SEARCH " is 9 characters, so sorting happens only when at least
							// one hit came back. The hits become the message set, and the SORT
							// reply then replaces searchResponse.
							if (sortCriteria.Length > 0 && searchResponse.Length > 9)
							{  // "* SEARCH "
								this.r(ipw80fa.a(searchResponse, 9).Replace(' ', ','));
								this.SortMessages();
							}
							// Skips "*" and the SEARCH or SORT word, then fetches each listed
							// number separately with FULL in mode 29. The replies are reported
							// through ParseMessageInfo without touching messageParts.
							if (!simpleSearch)
							{
								ipw80cw results = new ipw80cw(searchResponse);
								results.b();
								results.b();
								actionMode = 29;
								string fetchCommand = useUids ? "UID FETCH" : "FETCH";
								string number;
								while ((number = results.b()).Length > 0)
								{
									this.SendCommand(fetchCommand, number, "FULL");
								}
							}
							break;
						}
						case 10:  // appendMessage
						{
							this.al();
							// The stored headers from u(), followed by ipw80fk.g when any headers
							// exist, come before messageText. The flags argument is dropped when
							// no flags are set, and the whole message is sent as a literal.
							string message = ((messageHeaders.af() > 0) ? this.u() + ipw80fk.g : ipw80fk.eo) + messageText;
							SendCommand("APPEND", ipw80cw.a(mailbox), (messageFlags.Length > 0) ? this.Parenthesize(messageFlags) : null, message);
							break;
						}
						case 11:  // copyMessage
						{
							this.al();
							this.CheckMessageSet();
							SendCommand(useUids ? "UID COPY" : "COPY", messageSet, ipw80cw.a(mailbox));
							break;
						}
						case 26:  // moveMessage
						{
							this.al();
							this.CheckMessageSet();
							// Copies and then flags the source messages \Deleted; they stay in the
							// mailbox until an EXPUNGE (action 13).
							SendCommand(useUids ? "UID COPY" : "COPY", messageSet, ipw80cw.a(mailbox));
							SendCommand(useUids ? "UID STORE" : "STORE", messageSet, "+FLAGS (\\Deleted)");
							break;
						}
						case 27:  // deleteMessage
						{
							this.al();
							this.CheckMessageSet();
							SendCommand(useUids ? "UID STORE" : "STORE", messageSet, "+FLAGS (\\Deleted)");
							break;
						}
						case 12:  // checkMailbox
						{
							this.al();
							SendCommand("CHECK");
							break;
						}
						case 13:  // expunge
						{
							this.al();
							SendCommand("EXPUNGE");
							break;
						}
						case 14:  // closeMailbox
						{
							this.al();
							SendCommand("CLOSE");
							break;
						}
						case 15:  // listMailboxes
						{
							// Sends an empty reference with the mailbox field as the pattern, so
							// the mailbox field also controls which names are listed.
							SendCommand("LIST \"\"", ipw80cw.a(mailbox));
							break;
						}
						case 16:  // listSubscribedMailboxes
						{
							SendCommand("LSUB \"\"", ipw80cw.a(mailbox));
							break;
						}
						case 17:  // subscribeMailbox
						{
							SendCommand("SUBSCRIBE", ipw80cw.a(mailbox));
							break;
						}
						case 18:  // unSubscribeMailbox
						{
							this.SendCommand("UNSUBSCRIBE", ipw80cw.a(mailbox));
							break;
						}
						case 19:  // getSummaryInfo 
						{
							this.al();
							this.CheckMessageSet();
							// When alwaysReturnUids is set, the FULL macro is spelled out with UID
							// added so that ParseMessageInfo can replace the sequence number.
							fetchItems = alwaysReturnUids ? "(FLAGS INTERNALDATE RFC822.SIZE ENVELOPE BODY UID)" : "FULL";
							SendCommand(useUids ? "UID FETCH" : "FETCH", messageSet, fetchItems);
							break;
						}
						case 20:  // setCurrentMessageHeader
						{
							this.al();
							this.CheckMessageSet();
							// The PEEK form fetches headers without the server setting \Seen;
							// adding UID lets ParseHeaders record each message's UID.
							fetchItems = peekMode ? "BODY.PEEK[HEADER]" : "RFC822.HEADER";
							if (alwaysReturnUids)
							{
								fetchItems = "(" + fetchItems + " UID)";
							}
							this.SendCommand(useUids ? "UID FETCH" : "FETCH", messageSet, fetchItems);
							break;
						}
						case 21:  // getHeader
						{
							this.al();
							this.CheckMessageSet();
							// A set range becomes a partial fetch <offset.count> of the whole
							// message using BODY.PEEK[], whatever peekMode says. The offset is
							// rangeStart-1, and the count is rangeEnd-rangeStart+1, or 0 when
							// rangeEnd is unset. For example, start 101 and end 200 give
							// <100.100>.
							if (rangeStart > 0 || rangeEnd > 0)
							{
								fetchItems = "BODY.PEEK[]<" + (rangeStart == 0 ? 0 : rangeStart - 1) + "." + (rangeEnd > 0 ? rangeEnd - rangeStart + 1 : 0) + ">";
							}
							else
							{
								fetchItems = peekMode ? "BODY.PEEK[TEXT]" : "RFC822.TEXT";
							}
							if (alwaysReturnUids)
							{
								fetchItems = "(" + fetchItems + " UID)";
							}
							this.SendCommand(useUids ? "UID FETCH" : "FETCH", messageSet, fetchItems);
							break;
						}
						case 50:  // getPartInfo
						{
							this.al();
							// Needs a part id and a range that is not reversed, but it does not
							// call CheckMessageSet, so messageSet is neither sorted nor checked
							// for emptiness here.
							if (partId.Length == 0 || rangeEnd < rangeStart)
							{
								throw new ipw80dh(315, "A valid PartId is required for this Action.");
							}
							fetchItems = "BODY[" + partId + ".MIME]";
							SendCommand(useUids ? "UID FETCH" : "FETCH", messageSet, fetchItems);
							break;
						}
						case 22:  // getPart
						{
							this.al();
							if (partId.Length == 0 || rangeEnd < rangeStart)
							{
								throw new ipw80dh(315, "A valid PartId is required for this Action.");
							}
							// Builds, for example, BODY.PEEK[2.1]<0.500> for part 2.1 with
							// peekMode on and a range from 1 to 500.
							fetchItems = "BODY" + (peekMode ? ".PEEK" : "") + "[" + partId + "]";
							if (rangeStart > 0 || rangeEnd > 0)
							{
								fetchItems = fetchItems + "<" + (rangeStart == 0 ? 0 : rangeStart - 1) + "." + (rangeEnd > 0 ? rangeEnd - rangeStart + 1 : 0) + ">";
							}
							SendCommand(useUids ? "UID FETCH" : "FETCH", messageSet, fetchItems);
							break;
						}
						case 23:  // setFlags
						{
							this.al();
							this.CheckMessageSet();
							SendCommand(useUids ? "UID STORE" : "STORE", messageSet, "FLAGS " + this.Parenthesize(messageFlags));
							break;
						}
						case 24:  // addFlags
						{
							this.al();
							this.CheckMessageSet();
							SendCommand(useUids ? "UID STORE" : "STORE", messageSet, "+FLAGS " + this.Parenthesize(messageFlags));
							break;
						}
						case 25:  // removeFlags
						{
							this.al();
							this.CheckMessageSet();
							SendCommand(useUids ? "UID STORE" : "STORE", messageSet, "-FLAGS " + this.Parenthesize(messageFlags));
							break;
						}
						/* ACL extentions */
						case 31:  // getMetaData
						{
							this.SendCommand("GETACL", ipw80cw.a(mailbox));
							break;
						}
						case 32:  // deleteMetaData
						{
							this.SendCommand("DELETEACL", ipw80cw.a(mailbox), aclUser);
							break;
						}
						case 33:  // addMetaData
						{
							this.SendCommand("SETACL", ipw80cw.a(mailbox), aclUser + " " + aclRights);
							break;
						}
						case 28:  // other
						{
							// The custom text is sent as the whole command with no arguments, and
							// its untagged replies fall to the default case and are ignored.
							SendCommand(customCommand);
							break;
						}
					}
				}
				finally
				{
					// Always clears the busy state and mode, even when the action threw. When
					// r.b() returns 201, a(false, false) is tried with ipw80dh ignored before dl()
					// runs.
					lock ((this as ipw80fk).t)
					{
						currentAction = 0;
						this.by();
						actionMode = 0;
						if ((this as ipw80fk).r != null)
						{
							if ((this as ipw80fk).r.b() == 201)
							{
								try
								{
									(this as ipw80cr).a(false, false);
								}
								catch (ipw80dh e)
								{
									;
								}
							}
							this.dl();
						}
					}
				}
			}
		}

		private void SortMessages()
		{	// if sort criteria is empty, do nothing.
			// Builds SORT (criteria) charset set, where charset is dk() or UTF-8 when dk() is
			// empty. The set is messageSet, or else searchCriteria, or else ALL; for example,
			// "REVERSE DATE" over "1:10" sends "SORT (REVERSE DATE) UTF-8 1:10". actionMode 30
			// makes SendCommand store the result; if the command throws, DoAction's finally clears
			// the mode instead.
			if (sortCriteria.Length > 0)
			{
				al();
				searchResponse = "";
				string criteria = (bm().StartsWith("(") ? "" : "(") + sortCriteria + (bm().EndsWith(")") ? "" : ")");
				string charset = (dk().Length > 0 ? dk() : "UTF-8");
				string messages = (t().Length > 0 ? messageSet : (searchCriteria.Length > 0 ? searchCriteria : "ALL"));
				actionMode = 30;
				SendCommand(useUids ? "UID SORT" : "SORT", criteria + " " + charset + " " + messages);
				actionMode = 0;
			}
		}

		/// <summary>
		/// Unlike bc, every header is written as name, colon and space even when the name is empty;
		/// this text forms the header block of an APPEND.
		/// </summary>
		internal string u()
		{
			string headers = "";
			for (int index = 0; index < messageHeaders.af(); index++)
			{
				ipw80c7 header = (ipw80c7) messageHeaders.c(index);
				headers = headers + header.b() + ": " + header.a() + "\r\n";
			}
			return headers;
		}

		public override void cx(string value, int code, string description, string detail)
		{
			if (owner != null)
			{
				owner.a(value, code, description);
			}
		}

		public override void ch(int direction)
		{
			if (owner != null)
			{
				owner.a(direction);
			}
		}

		public override void cj(int direction)
		{
			if (owner != null)
			{
				owner.b(direction);
			}
		}

		public virtual void b(string field, string value)
		{
			if (owner != null)
			{
				owner.a(field, value);
			}
		}

		public override void cg(int direction, string line)
		{
			if (owner != null)
			{
				owner.a(direction, line);
			}
		}

		public void c(string mailboxName, string user, string rights)
		{
			if (owner != null)
			{
				owner.a(mailboxName, user, rights);
			}
		}

		public virtual void d(string name, string delimiter, string flags)
		{
			// Stores the entry when mailboxLimit is -1 or the list is still under a positive cap,
			// then always notifies the owner.
			if (mailboxLimit == -1 || (mailboxLimit > 0 && ao() < mailboxLimit))
			{
				ipw80am entry = new ipw80am(name, delimiter, flags);
				mailboxList.b(entry);
			}
			if (owner != null)
			{
				owner.b(name, delimiter, flags);
			}
		}

		public virtual void a(string number, string subject, string date, string fromAddress, string flags, int size)
		{
			// Same capping rule with messageInfoLimit; the owner still hears about every message.
			if (messageInfoLimit == -1 || (messageInfoLimit > 0 && ah() < messageInfoLimit))
			{
				ipw80cy info = new ipw80cy(number, subject, date, fromAddress, flags, size);
				messageInfos.b(info);
			}
			if (owner != null)
			{
				owner.a(number, subject, date, fromAddress, flags, size);
			}
		}

		public virtual void a(string partNumber, int size, string contentType, string fileName, string encoding, string parameters, string parentSubtype)
		{
			// Same capping rule with messagePartLimit; ParseBodyStructure clears this list before
			// each structure is parsed.
			if (messagePartLimit == -1 || (messagePartLimit > 0 && bi() < messagePartLimit))
			{
				ipw80s part = new ipw80s(partNumber, size, contentType, fileName, encoding, parameters, parentSubtype);
				messageParts.b(part);
			}
			if (owner != null)
			{
				owner.a(partNumber, size, contentType, fileName, encoding, parameters, parentSubtype);
			}
		}

		public virtual void a(int direction, string text)
		{
			// Passes the text's length and 100 along with the text itself.
			if (owner != null) owner.a(direction, text.Length, 100, text);
		}

		// byte arrays as strings
		protected internal static byte[] sq = ipw80fa.c("0 OK");
		protected internal static byte[] sr = ipw80fa.c("0 STARTTLS" + ipw80fk.g);
		// special format characters
		internal static string su = "(";
		internal static string sv = ")";
	}
}
