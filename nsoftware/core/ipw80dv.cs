namespace nsoftware.core
{
	using System;
	using System.IO;
	using System.Net;

	/// <summary>
	/// SMTP client logic: connects and identifies to a mail server, optionally authenticates,
	/// builds the message headers and sends the message directly or into a queue file.
	/// Queued files in a directory can later be delivered; while being delivered a file is
	/// renamed to ".sending", and afterwards it is deleted, or renamed to ".sent" when
	/// KeepQueue is set, or to ".failed" when delivery did not succeed.
	/// </summary>
	internal class ipw80dv : ipw80fp
	{
		protected internal static byte[] ol = ipw80fa.c("220");
		protected internal static byte[] om = ipw80fa.c("250");
		protected internal static byte[] oo = ipw80fa.c("STARTTLS" + ipw80fk.g);
		private int activeAction = 0; // Action currently performed, 0 when idle
		private int maxHeaderLength = 72; // Max length of each header line
		private bool useEhlo = true; // Determines whether to use ESMTP.
		private bool stopOnBccErrors = false; // Determines whether to stop if a recipient is rejected.
		private string messageFrom = ""; // Message sender
		private string toAddresses = ""; // "To" recipients
		private string ccAddresses = ""; // "CC" recipients
		private string bccAddresses = ""; // "BCC" recipients
		private string replyTo = ""; // Reply to sender
		private string subject = ""; // Message subject
		private string otherHeaders = ""; // Additional headers
		private string messageText = ""; // Message text
		private string localHostName = ""; // Name sent with HELO/EHLO
		private string command = ""; // Command to perform
		private string user = ""; // SMTP login username
		private string password = ""; // SMTP login password
		private string returnPath = ""; // Override Return Path
		private j2cs.ipw80p queueFile = null; // Queue file being written, if any
		private bool keepQueue = false; // Keep delivered queue files as ".sent"
		private byte[] messageBytes = ipw80fk.b; // Message contents
		private bool sessionStarted = false;
		private string returnReceiptTo = ipw80fk.eo; // Return receipts recipient
		private string notificationTo = ipw80fk.eo; // Notification recipient
		private int priority = 0; // Priority header value
		private int importance = 0; // Importance header value
		private int sensitivity = 0; // Sensitivity header value
		private ipw80da owner = null; // Object being wrapped
		private string messageDate = "*"; // Override message date
		private string generatedDate = ipw80fk.eo; // Date generated when messageDate is "*"
		private string messageId = "*"; // Override the Message-Id
		private string generatedMessageId = ipw80fk.eo; // Message-Id generated when messageId is "*"
		private j2cs.ipw80c recipients = new j2cs.ipw80c(); // Contains the recipients
		private j2cs.ipw80c headerItems = new j2cs.ipw80c(); // See aw()
		private string messageHeaders = ipw80fk.eo; // See ax()
		
		public ipw80dv(object source, object context) : base(source, context)
		{
			if (source is ipw80da)
			{
				owner = (ipw80da)source;
			}
			k(ipw80fk.l);
			try
			{
				h(65536 * 1);
				((ipw80cr)this).g(1024 * 4);
				v(25); // default SMTP port
			}
			catch (ipw80dh)
			{
			}
			resetProperties();
		}
		
		protected internal override string cf(ipw80an setting) 
		{
			if (setting.a("KeepQueue")) 
			{
				if (setting.a())
					return ipw80fk.eo + (keepQueue);
				keepQueue = setting.d();
			}
			else if (setting.a("MaxHeaderLength")) 
			{
				if (setting.a())
					return ipw80fk.eo + (al());
				k(setting.b());
			}
			else if (setting.a("Hello")) 
			{
				if (setting.a())
					return ipw80fk.eo + (a1());
				ag(setting.c());
			}
			else if (setting.a("StopOnBccErrors")) 
			{
				if (setting.a())
					return ipw80fk.eo + (stopOnBccErrors);
				stopOnBccErrors = setting.d();
			}
			else if (setting.a("OtherHeaders")) 
			{
				if (setting.a())
					return ce();
				x(setting.f());
			}
			else if (setting.a("ReturnPath")) 
			{
				if (setting.a())
					return (az());
				af(setting.f());
			}
			else
				return base.cf(setting);
			return ipw80fk.eo;
		}

		/// <summary>
		/// Connects to the mail server, identifies with EHLO or HELO and logs in if required.
		/// </summary>
		public void ag() 
		{
			r(1);
		}
		
		/// <summary>
		/// Sends QUIT to the server and ends the session.
		/// </summary>
		public void aq() 
		{
			r(2);
		}
		
		/// <summary>
		/// Asks the server to expand the given address (EXPN).
		/// </summary>
		/// <param name="address">The address to be expanded (for example, a mailing list).</param>
		public void w(string address) 
		{
			this.recipients.Clear();
			this.recipients.Add(new ipw80bp("", address, "", 0));
			this.r(5);
		}
		
		/// <summary>
		/// Delivers all queued message files found in the given directory.
		/// </summary>
		/// <param name="directory">The queue directory.</param>
		public void ad(string directory) 
		{
			j2cs.ipw80t folder = new j2cs.ipw80t(directory);
			directory = folder.e();
			if (!folder.f())
			{
				string message = "Could not find QueueDir \"" + directory + "\".";
				throw new ipw80dh(202, message);
			}
			string[] files = folder.a(new ipw80c2());
			// An empty directory returns without connecting to the server.
			if (files.Length == 0)
				return;
			try
			{
				// A single connection is opened for all files in the directory, and the finally
				// block closes it even if one file throws.
				this.connectToServer();
				for (int index = 0; index < files.Length; index++)
					this.sendQueuedFile(directory, files[index]);
			}
			finally
			{
				this.disconnectFromServer();
			}
		}

		private void sendQueuedFile(string directory, string fileName)
		{
			au();
			j2cs.ipw80t file = null;
			j2cs.ipw80j reader = null;
			if (!directory.EndsWith(j2cs.ipw80t.a()))
				directory += j2cs.ipw80t.a();
			string path = directory + fileName;
			// The base name drops the last extension, so "msg.queued" gives "msg". A file name
			// without a dot makes LastIndexOf return -1.
			string baseName = ipw80fa.a(path, 0, path.LastIndexOf("."));
			bool sent = false;
			try
			{
				try
				{
					file = new j2cs.ipw80t(path);
					// Renaming to ".sending" first means a second delivery run does not pick the
					// file up again while it is in progress.
					if (!file.a(new j2cs.ipw80t(baseName + ".sending")))
						throw new ipw80dh(306, "Could not create file \"" + baseName + ".sending\".");
					file = new j2cs.ipw80t(baseName + ".sending");
					reader = new j2cs.ipw80j(file.e(), "r");
					// RSET clears any state left from the previous queued file on the same
					// connection.
					s("RSET");
					string line;
					// Stored envelope commands are replayed one per line up to and including DATA;
					// the rest of the file is the raw message and is streamed as bytes.
					while ((line = reader.b()).Length > 0)
					{
						s(line);
						if (line.Equals("DATA"))
							break;
					}
					byte[] buffer = new byte[c1()];
					int count;
					ch(0);
					while ((count = reader.b(buffer, 0, buffer.Length)) > 0)
						((ipw80cr)this).a(buffer, 0, count, 2);
					cj(0);
					// A null line sends nothing and just waits for the server's reply to the end
					// of the data.
					s(null);
					sent = true;
				}
				catch (IOException)
				{
					throw new ipw80dh(305, "Could not read file.");
				}
			}
			finally
			{
				try
				{
					if (reader != null)
						reader.a();
				}
				catch (IOException)
				{
				}
				// The finally block runs even when sending throws, so a file always ends up
				// deleted, ".sent" or ".failed", unless one of the renames here fails.
				if (sent)
				{
					if (keepQueue)
					{
						if (!file.a(new j2cs.ipw80t(baseName + ".sent")))
							throw new ipw80dh(306, "Could not create file \"" + baseName + ".sent\".");
					}
					else
					{
						if (!file.d())
							throw new ipw80dh(304, "Could not delete file \"" + baseName + ".sending\".");
					}
				}
				else
				{
					if (!file.a(new j2cs.ipw80t(baseName + ".failed")))
						throw new ipw80dh(306, "Could not create file \"" + baseName + ".failed\".");
				}
			}
		}
		
		/// <summary>
		/// Writes the current message into a queue file and renames it to ".queued".
		/// </summary>
		/// <param name="fileName">The path the queue file is created from.</param>
		/// <returns>The path of the queued file.</returns>
		public string n(string fileName) 
		{
			j2cs.ipw80t file = j2cs.ipw80t.a(fileName);
			string path = file.e();
			try
			{
				// With the queue file open, cd() writes the envelope into the file instead of
				// contacting a server, because r() only connects when queueFile is null.
				this.openQueueFile(path);
				this.cd();
			}
			finally
			{
				// Closing the file before the rename is needed because an open file generally
				// cannot be renamed.
				this.closeQueueFile();
			}
			
			string baseName = ipw80fa.a(path, 0, path.LastIndexOf("."));
			int attempt = 0;
			bool queued = false;
			// If renaming to ".queued" fails, "_0", "_1" and so on are appended to the base name,
			// for example "msg_0.queued", with up to 10000 attempts. After that the file keeps its
			// original name, and that name is what is returned.
			while (!(queued = file.a(new j2cs.ipw80t(baseName + ".queued")))
				   && (attempt < 10000))
			{
				baseName = ipw80fa.a(path, 0, path.LastIndexOf(".")) + "_" + (attempt++);
			}
			return queued ? new j2cs.ipw80t(baseName + ".queued").e() : file.e();
		}
		
		/// <summary>
		/// Resets all message properties to their defaults.
		/// </summary>
		public void an() 
		{
			r(4);
		}
		
		/// <summary>
		/// Sends the current message using MAIL FROM.
		/// </summary>
		public virtual void cd() 
		{
			r(3);
		}
		
		/// <summary>
		/// Sends the current message using SAML FROM.
		/// </summary>
		public void ab() 
		{
			r(7);
		}
		
		/// <summary>
		/// Sends the current message using SEND FROM.
		/// </summary>
		public void ay() 
		{
			r(9);
		}
		
		/// <summary>
		/// Sends the current message using SOML FROM.
		/// </summary>
		public void ap() 
		{
			r(8);
		}
		
		/// <summary>
		/// Asks the server to verify the given address (VRFY).
		/// </summary>
		/// <param name="address">The address to be verified.</param>
		public void y(string address) 
		{
			this.recipients.Clear();
			this.recipients.Add(new ipw80bp("", address, "", 0));
			this.r(6);
		}
		
		/// <summary>
		/// Sets a stream as the source of the message body.
		/// </summary>
		/// <param name="stream">The stream containing the message body.</param>
		public void b(j2cs.ipw80w stream) 
		{
			d(stream);
			if (fs != null)
				ft = ipw80fk.eo;
		}
		
		// Sends a command and waits for the reply.
		internal void s(string line) 
		{
			a(line, (j2cs.ipw80p) null);
		}
		
		// Sends a command to the server, or writes it into the given queue file.
		internal void a(string line, j2cs.ipw80p target) 
		{
			if (line != null)
				cg(0, line);
			// With a target, the command goes into the queue file followed by the line ending and
			// no reply is awaited, so replies are only ever read on a live connection.
			if (target != null) 
			{
				try 
				{
					target.bb(ipw80fa.d(line + ipw80fk.g));
				}
				catch (IOException ex) 
				{
					throw new ipw80dh(304, ex.Message);
				}
			}
			else 
			{
				g(line, ipw80fk.g);
				bool failed = false;
				while (true)
				{
					// Each reply line is logged as received before its code is inspected.
					cg(1, fr);
					int length = fr.Length;
					if (length > 0) 
					{
						// Only the first character of the reply decides the outcome: 1xx means
						// keep reading, 2xx and 3xx mean success, and anything else, including an
						// empty line, throws error 161.
						switch (fr[0]) 
						{
							case '1' :
								break; // Preliminary reply, keep reading
							case '2' :
								if (length > 3)
								{
									// During EXPN (action 5) every positive reply line after the
									// code and separator is reported to the owner as one expanded
									// address.
									if (activeAction == 5)
									{
										k(ipw80fa.a(fr, 4));
									}
									// A hyphen in the fourth column marks a multi-line reply, for
									// example "250-SIZE"; reading continues until a line such as
									// "250 OK" arrives.
									if (fr[3] == '-')
									{
										break; // Keep going, more responses are coming
									}
								}
								return;
							case '3' :
								return;
							
							case '4' :
							case '5' :
							default :
								failed = true;
								break;
						}
					}
					else
						failed = true;
					if (failed)
					{
						throw new ipw80dh(161, "SMTP protocol error. " + fr + ".");
					}
					// Reached only for 1xx replies and multi-line continuation lines, before the
					// next line is read.
					bk();
				}
			}
		}
		
		private string extractAddress(string address) // Takes the part between brackets, if any
		{
			// When there is no "<", start becomes 0, so the whole string up to ">" or the end is
			// used. The result is limited to 256 characters.
			int start = address.IndexOf('<') + 1;
			int end = address.IndexOf('>');
			if (end == -1) 
			{
				end = address.Length;
			}
			if (end - start > 256) 
			{
				end = start + 256;
			}
			return ipw80fa.a(address, start, end);
		}
		
		private j2cs.ipw80c parseHeaders(string headers) { // Returns the header fields as a collection
			j2cs.ipw80c items = new j2cs.ipw80c();
			ipw80bz parser = new ipw80bz();
			parser.c(headers);
			parser.b();
			for (int index = 0; index < parser.c(); index++) {
				items.Add(new ipw80c7(parser.a(index), parser.b(index)));
			}
			return items;
		}
		
		/// <summary>
		/// Returns the header fields of the current message.
		/// </summary>
		/// <returns>The collection of header fields.</returns>
		public j2cs.ipw80c aw() 
		{
			b(false);
			return headerItems;
		}
		
		/// <summary>
		/// The complete string of headers for the current message.
		/// </summary>
		/// <returns>The headers of the message.</returns>
		public string ax() 
		{
			b(false);
			return messageHeaders;
		}
		
		/// <summary>
		/// Builds the message headers. When generate is true, a new date and Message-Id are created
		/// for the headers that are set to "*".
		/// </summary>
		public void b(bool generate) 
		{
			// Other headers that begin with a line ending take over the complete header block: the
			// first two characters are dropped and no generated headers are added.
			if (ce().StartsWith(ipw80fk.g)) 
			{
				messageHeaders = ce().Substring(2);
				headerItems = parseHeaders(messageHeaders);
			}
			else
			{
				j2cs.ipw80a builder = new j2cs.ipw80a();
				if (aj().Length > 0)
					builder.a(((ipw80fk)this).q.a("To: ", aj(), maxHeaderLength) + ipw80fk.g);
				if (messageFrom.Length > 0)
					builder.a(((ipw80fk)this).q.a("From: ", messageFrom, maxHeaderLength) + ipw80fk.g);
				if (((ipw80fk)this).q.e().Length > 0)
				{
					int contentTypeIndex = ce().ToLower().IndexOf("content-type:");
					// A Content-Type header is added only when OtherHeaders has none at the start
					// of a line. A match at index 0 counts as the start; elsewhere the line ending
					// must come directly before it.
					if ((contentTypeIndex == -1) || ((contentTypeIndex>0) && (ce().LastIndexOf(ipw80fk.g, contentTypeIndex) + 2 != contentTypeIndex)))
					{ // no Content-Type header at the start of a line
						builder.a(((ipw80fk)this).q.a("Content-Type: text/plain; charset="+((ipw80fk)this).q.e(), maxHeaderLength) + ipw80fk.g);
					}
				}
				if (subject.Length > 0)
					builder.a(((ipw80fk)this).q.a("Subject: ", subject, maxHeaderLength) + ipw80fk.g);
				if (replyTo.Length > 0)
					builder.a(((ipw80fk)this).q.a("Reply-To: ", replyTo, maxHeaderLength) + ipw80fk.g);
				
				string date = ipw80fk.eo;
				// "*" means a generated date. It is created only when generate is true, so header
				// previews reuse the last generated value, or leave the header out if none was
				// ever generated.
				if (messageDate.Equals("*")) 
				{
					if (generate)
					{					// Generate and store the date header
						generatedDate = ipw80ea.a();
					}
					if (generatedDate.Length > 0) 
					{
						date = generatedDate;
					}
				}
				else
				{
					date = messageDate;
				}
				if (date.Length > 0)
					builder.a(((ipw80fk)this).q.a("Date: " + date, maxHeaderLength) + ipw80fk.g);
				
				string id = ipw80fk.eo;
				if (messageId.Equals("*")) 
				{
					if (generate)
					{
						generatedMessageId = ipw80e1.a(this);
					}
					if (generatedMessageId.Length > 0) 
					{
						id = generatedMessageId;
					}
				}
				else
				{
					id = messageId;
				}
				if (id.Length > 0) 
				{
					// This overwrites the stored messageId setting with the helper's result after
					// the id has been chosen.
					messageId = ipw80e1.a(messageId, messageFrom);
					builder.a(((ipw80fk)this).q.a("Message-Id: <" + id + ">", maxHeaderLength) + ipw80fk.g);
				}
				if (r().Length > 0)
					builder.a(((ipw80fk)this).q.a("Cc: ", r(), maxHeaderLength) + ipw80fk.g);
				if (returnReceiptTo.Length > 0)
					builder.a("Return-Receipt-To: " + returnReceiptTo + ipw80fk.g);
				if (notificationTo.Length > 0)
					builder.a("Disposition-Notification-To: " + notificationTo + ipw80fk.g);

				switch(priority) 
				{
					case 1:
						builder.a("Priority: Normal" + ipw80fk.g);
						break;
					case 2:
						builder.a("Priority: Urgent" + ipw80fk.g);
						break;
					case 3:
						builder.a("Priority: Non-Urgent" + ipw80fk.g);
						break;
				}
				switch(importance) 
				{
					case 1:
						builder.a("Importance: High" + ipw80fk.g);
						break;
					case 2:
						builder.a("Importance: Normal" + ipw80fk.g);
						break;
					case 3:
						builder.a("Importance: Low" + ipw80fk.g);
						break;
				}				
				switch(sensitivity) 
				{
					case 1:
						builder.a("Sensitivity: Personal" + ipw80fk.g);
						break;
					case 2:
						builder.a("Sensitivity: Private" + ipw80fk.g);
						break;
					case 3:
						builder.a("Sensitivity: Company-Confidential" + ipw80fk.g);
						break;
				}
				// Other headers come last and are copied as they are, so each one must already end
				// with its own line ending.
				if (ce().Length > 0)
					builder.a(ce());
				messageHeaders = builder.b();
				headerItems = parseHeaders(messageHeaders);
			}
		}
		
		private void sendEnvelope(string mailCommand) // Sends the message, to the server or into the queue file.
		{
			if (messageFrom.Length == 0) 
			{
				throw new ipw80dh(164, "Please specify a sender (From).");
			}
			int toCount = 0;
			for (int index = 0; index < recipients.af(); index++) 
			{
				// Only recipients of role 0 (To) count; Cc or Bcc recipients alone are not enough
				// to send.
				if (o(index).e() == 0)
					toCount++;
			}
			if (toCount == 0) 
			{
				throw new ipw80dh(165, "Please specify a recepient (To).");
			}
			// RSET is sent only on a live connection, so that it is never written into queue
			// files; replay in sendQueuedFile issues its own RSET.
			if (queueFile == null) // not writing to a queue file
			{
				s("RSET");
			}
			
			// Recipients
			if (returnPath.Length > 0)
			{
				a(mailCommand + " FROM: <" + extractAddress(returnPath) + ">", queueFile);
			}
			else
			{
				a(mailCommand + " FROM: <" + extractAddress(messageFrom) + ">", queueFile);
			}
			for (int index = 0; index < recipients.af(); index++) 
			{
				// Recipients with an empty address are skipped. A rejected recipient throws only
				// when StopOnBccErrors is set; otherwise the error is reported and sending goes
				// on.
				if (((ipw80bp)recipients.c(index)).a().Length == 0)
					continue;
				try 
				{
					string options = o(index).c().Length > 0 ? " " + o(index).c() : "";
					a("RCPT TO: <" + o(index).a() + ">" + options, queueFile);
				}
				catch (ipw80dh ex) 
				{
					if (stopOnBccErrors)
						throw ex;
					((ipw80fk)this).f(ex);
				}
			}
			a("DATA", queueFile);
			
			// Headers
			base.a(ax() + ipw80fk.g, queueFile);
			
			// Body
			byte[] text = u();
			long streamLength = cg();
			long total = streamLength + text.Length;
			// The body size is the text bytes plus the stream length. With a total of 0, no body
			// and no progress events are produced.
			if (total != 0) 
			{
				base.n[0].vb = total;
				base.m = 0;
				this.ch(0);
				ipw80a6 buffer = new ipw80a6().a(text);
				a(ipw80dj.a(buffer).f(), 2, queueFile);
				if (streamLength != 0) 
				{
					b(ft, 2, 1, false, queueFile);
				}
				this.cj(0);
			}
			
			// Ending
			base.a(ipw80fk.g, queueFile);
			// A line holding just "." ends the DATA section.
			a(".", queueFile);
		}
		
		private void sendMessage(int action) // Sends the message with the command for the action.
		{
			// Headers are built with generate set to true, so every send gets a fresh date and
			// Message-Id when these are "*".
			b(true);
			switch (action) 
			{
				case 8:
					sendEnvelope("SOML");
					break;
				case 7:
					sendEnvelope("SAML");
					break;
				case 9:
					sendEnvelope("SEND");
					break;
				case 3:
					sendEnvelope("MAIL");
					break;
			}
		}
		
		private void expandAddress() // sends EXPN with the To recipients
		{
			s(((ipw80fk)this).q.a("EXPN ", aj(), maxHeaderLength));
		}
		
		private void verifyAddress() // sends VRFY with the To recipients
		{
			s(((ipw80fk)this).q.a("VRFY ", aj(), maxHeaderLength));
			recipients.Clear();
			recipients.Add(new ipw80bp("", fr, "", 0));
		}

		private void resetProperties() // Reset all settable props into their defaults.
		{	
			this.generatedMessageId = this.generatedDate = this.returnPath = this.returnReceiptTo = this.notificationTo = this.ft = this.messageText = this.otherHeaders = this.subject = this.replyTo = this.bccAddresses = this.ccAddresses = this.toAddresses = this.messageFrom	
					  = ipw80fk.eo;
			this.messageBytes = null;
			this.messageId = this.messageDate = "*";
			this.priority = this.importance = this.sensitivity = 0;
			this.recipients.Clear();
		} 

		private void connectToServer()
		{
			if (!cu()) // not connected yet
			{
				string hostName = this.localHostName;
				if(this.localHostName.Length == 0) 
				{
					try 
					{
						hostName = Dns.GetHostName();
					}
					catch(j2cs.ipw80d ex) 
					{
						throw new ipw80dh(ex);
					}
				}
				
				cg(2, "Connecting to mail server."); 
				this.sessionStarted = false;
				this.cm();
				try 
				{
					// Waits for the server greeting before anything is sent.
					this.s(null);
					bool useHelo = true;
					if(this.useEhlo) 
					{
						try 
						{
							// If EHLO is rejected, HELO is tried instead, so servers without ESMTP
							// still work.
							this.s("EHLO " + hostName);
							useHelo = false;
						}
						catch (ipw80dh) 
						{ 
						}
					}
					if(useHelo) 
					{               // EHLO not used or not supported, try HELO
						this.s("HELO " + hostName);
					}
					ipw80by encoder = new ipw80by(null, ((ipw80fk)this).t);
					encoder.l = 1;
					switch (base.l)
					{
						case 0:
							// AUTH LOGIN is used only when both user and password are non-empty;
							// each is sent as a separate base64 line.
							if (this.user.Length > 0 && this.password.Length > 0) 
							{
								this.s("AUTH LOGIN");
								encoder.a(ipw80fa.d(this.user));
								encoder.e(2);
								this.s(ipw80fa.b(encoder.q()));
								encoder.a(ipw80fa.d(this.password));
								encoder.e(2);
								this.s(ipw80fa.b(encoder.q()));
							}
							break;
						case 1: // CRAM-MD5
						{
							this.s("AUTH CRAM-MD5");	
							
							// Challenge
							string challenge = ipw80fa.a(fr, fr.IndexOf(" ") + 1);
							string digest = ipw80fa.b(this.a(ipw80fa.d(challenge), this.user, this.password));
							this.s(digest);
							break;
						}
						case 2: // NTLM
						{
							this.s("AUTH NTLM " + this.a("NTLM", this.user, this.password, this.cy(), ""));
							
							// Challenge	
							string challenge = ipw80fa.a(fr, fr.IndexOf(" ") + 1);
							this.s(this.a("NTLM", this.user, this.password, this.cy(), challenge));
							break;
						}
					}
				}
				catch (ipw80dh ex) 
				{ 
					// A failed handshake or login closes the socket, so a later connect starts
					// again from the beginning.
					this.disconnectFromServer();
					throw ex;
				}
			}
		}
		
		private void disconnectFromServer()
		{
			if(this.cu()) 
			{
				try 
				{
					cg(2, "Forcing disconnection from SMTP server.");
					this.s("QUIT");
				}
				catch (Exception) {}
				try 
				{
					this.d(false);
				}
				catch (Exception) {}
			}
		}
		
		internal void au() 
		{
			base.au();
		}
		
		/// <summary>
		/// Return true if the component is idle.
		/// </summary>
		/// <returns>"True" if idle</returns>
		public bool h() 
		{
			return activeAction == 0;
		}
		
		protected internal void r(int action)
		{
			if (action == 0) 
			{
				this.bu();
			}
			else 
			{
				// The check and the setting of the busy flag happen under the same lock, so two
				// calls cannot both start an action.
				lock(((ipw80fk)this).t) 
				{
					if(activeAction != 0) 
					{
						throw new ipw80dh(166, "Busy performing current action.");
					}
					au();
					activeAction = action;
				}
				// An action that found no open connection closes the one it opened, except
				// Connect. A connection that was already open stays open.
				bool keepConnection = this.cu() || action == 1;
				try 
				{
					switch (action) 
					{
						case 3: // MAIL
						case 7: // SAML
						case 8: // SOML
						case 9: // SEND
							if(queueFile == null) 
							{	// not writing to a queue file, so a connection is needed
								connectToServer();
							}
							sendMessage(action);
							break;
						case 1: // Connect
							connectToServer();
							break;
						case 2: // Disconnect
							this.disconnectFromServer();
							break;
						case 4: // Reset
							resetProperties();
							break;
						case 5: // EXPN
							connectToServer();
							expandAddress();
							break;
						case 6: // VRFY
							connectToServer();
							verifyAddress();
							break;
						case 10: // Custom command
							connectToServer();
							if(this.command.Length > 0) 
							{
								s(this.command);
							}
							break;
					}
				}
				catch (ipw80dh ex) 
				{
					this.ag(ex);
				}
				finally 
				{
					if (!keepConnection)
						this.disconnectFromServer();
					lock (((ipw80fk)this).t) 
					{
						try {
							if (((ipw80fk)this).r != null) 
							{
								// Status 201 closes the socket before the owner is notified.
								if (((ipw80fk)this).r.b() == 201)
									this.d(false);
								this.dl();
							}
						}
						finally 
						{
							// This runs in a finally block so the component always becomes idle
							// again, even when the notification throws.
							activeAction = 0;
						}
					}
					
				}
			}
		}
		
		/// <summary>
		/// Returns the recipient at the given index.
		/// </summary>
		/// <param name="index">The recipient index; must be greater than or equal to 0 and less than the recipient count.</param>
		/// <returns>The recipient.</returns>
		public ipw80bp o(int index) 
		{
			m(index);
			return (ipw80bp) this.recipients.c(index);
		}
		
		internal void m(int index) 
		{
			// The index must be between 0 and count minus 1. A null slot in that range is filled
			// with an empty recipient.
			if (index < 0 || index >= this.recipients.af()) 
			{
				throw new ipw80dh(202, "Invalid MessageRecipientIndex");
			}
			if (this.recipients.c(index) == null) 
			{
				this.recipients.a(new ipw80bp(), index);
			}
		}
		
		/// <summary>
		/// The list of message recipients.
		/// </summary>
		/// <returns>The list of recipients.</returns>
		public j2cs.ipw80c av() 
		{
			return recipients;
		}
		
		/// <summary>
		/// The username used to login to an SMTP server that requires authentication.
		/// </summary>
		public void z(string value) 
		{
			user = value != null ? value : ipw80fk.eo;
		}

		/// <summary>
		/// The username used to login to an SMTP server that requires authentication.
		/// </summary>
		/// <returns>The AuthUserName</returns>
		public string ar() 
		{
			return user;
		}
		
		/// <summary>
		/// The password used to login to an SMTP server that requires authentication.
		/// </summary>
		public void ab(string value) 
		{
			password = value != null ? value : ipw80fk.eo;
		}
		
		/// <summary>
		/// The password used to login to an SMTP server that requires authentication.
		/// </summary>
		/// <returns>The AuthPassword</returns>
		public string aa() 
		{
			return password;
		}
		
		public string t() 
		{
			return cy();
		}

		public void m(string value) 
		{
			try 
			{
				a0(value);
			}
			catch (ipw80dh ex) 
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// The port of the mail server.
		/// </summary>
		public int ac() 
		{
			return c2();
		}
		
		/// <summary>
		/// The port of the mail server.
		/// </summary>
		public void l(int value) 
		{
			v(value);
		}
		
		/// <summary>
		/// The sender of the message.
		/// </summary>
		public string ad() 
		{
			return messageFrom;
		}
		
		/// <summary>
		/// The sender of the message.
		/// </summary>
		public void l(string value) 
		{
			messageFrom = value != null ? value : ipw80fk.eo;
		}

		// Removes recipients with this role
		private void removeRecipients(int role)
		{
			// The loop runs backwards so that removing an entry does not shift the ones still to
			// be checked.
			for (int index = this.recipients.af() - 1; index >= 0; index--) 
			{
				if (((ipw80bp)this.recipients.e(index)).e() == role) 
				{
					this.recipients.bp(index);
				}
			}
		}

		/// <summary>
		/// Sets the "To" recipients, replacing the previous ones.
		/// </summary>
		public void aa(string value) 
		{
			toAddresses = value != null ? value : ipw80fk.eo;
			ipw80e3 parser = new ipw80e3(toAddresses);
			// Only recipients of this role are replaced; Cc and Bcc stay as they are.
			removeRecipients(0);
			while (parser.b4()) 
			{
				string name = parser.b();
				string address = ((string)parser.b3()).Trim();
				recipients.Add(new ipw80bp(name, address, "", 0));
			}
		}
		
		/// <summary>
		/// The "To" recipients, comma separated.
		/// </summary>
		public string aj() 
		{
			j2cs.ipw80a builder = new j2cs.ipw80a();
			for (int index = 0; index < recipients.af(); index++) 
			{
				ipw80bp recipient = (ipw80bp) recipients.c(index);
				if (recipient.e() == 0) 
				{
					if (builder.a() != 0)
						builder.a(", ");
					builder.a(recipient.b());
				}
			}
			return builder.b();
		}
		
		/// <summary>
		/// The carbon copy recipients, comma separated.
		/// </summary>
		public string r() 
		{
			j2cs.ipw80a builder = new j2cs.ipw80a();
			for (int index = 0; index < recipients.af(); index++) 
			{
				ipw80bp recipient = (ipw80bp) recipients.c(index);
				if (recipient.e() == 1) 
				{
					if (builder.a() != 0)
						builder.a(", ");
					builder.a(recipient.b());
				}
			}
			return builder.b();
		}
		
		/// <summary>
		/// The blind carbon copy recipients, comma separated.
		/// </summary>
		public string at() 
		{
			j2cs.ipw80a builder = new j2cs.ipw80a();
			for (int index = 0; index < recipients.af(); index++) 
			{
				ipw80bp recipient = (ipw80bp) recipients.c(index);
				if (recipient.e() == 2)
				{
					if (builder.a() != 0)
						builder.a(", ");
					builder.a(recipient.b());
				}
			}
			return builder.b();
		}

		/// <summary>
		/// The return path used in the MAIL FROM command instead of the sender.
		/// </summary>
		public string az() 
		{
			return returnPath;
		}
		
		/// <summary>
		/// The return path used in the MAIL FROM command instead of the sender.
		/// </summary>
		public void af(string value) 
		{
			returnPath = ipw80fa.h(value);
		}
		
		/// <summary>
		/// Sets the carbon copy recipients, replacing the previous ones.
		/// </summary>
		public void ae(string value) 
		{
			ccAddresses = value != null ? value : ipw80fk.eo;
			ipw80e3 parser = new ipw80e3(ccAddresses);
			removeRecipients(1);
			while (parser.b4()) 
			{
				string name = parser.b();
				string address = ((string)parser.b3()).Trim();
				recipients.Add(new ipw80bp(name, address, "", 1));
			}
		}
		
		/// <summary>
		/// Sets the blind carbon copy recipients, replacing the previous ones.
		/// </summary>
		public void v(string value) 
		{
			bccAddresses = value != null ? value : ipw80fk.eo;
			ipw80e3 parser = new ipw80e3(bccAddresses);
			removeRecipients(2);
			while (parser.b4()) 
			{
				string name = parser.b();
				string address = ((string)parser.b3()).Trim();
				recipients.Add(new ipw80bp(name, address, "", 2));
			}
		}
		
		/// <summary>
		/// The address the receiver should reply to.
		/// </summary>
		public string s() 
		{
			return replyTo;
		}
		
		/// <summary>
		/// The address the receiver should reply to.
		/// </summary>
		public void o(string value) 
		{
			replyTo = value != null ? value : ipw80fk.eo;
		}
		
		/// <summary>
		/// The date of the message. "*" means the current date is used when the message is sent.
		/// </summary>
		public string a3() 
		{
			// With "*", the generated date is returned once one exists; before that, "*" itself is
			// returned.
			if (!messageDate.Equals("*") || generatedDate.Length <= 0) 
			{
				return messageDate;
			} // else "*" and a date was generated
				return generatedDate;
		}
		
		/// <summary>
		/// The date of the message. "*" means the current date is used when the message is sent.
		/// </summary>
		public void u(string value) 
		{
			messageDate = value;
		}
		
		/// <summary>
		/// The subject or title of the current message.
		/// </summary>
		public string ao() 
		{
			return subject;
		}
		
		/// <summary>
		/// The subject or title of the current message.
		/// </summary>
		public void p(string value) 
		{
			subject = value != null ? value : ipw80fk.eo;
		}
		
		/// <summary>
		/// Additional message headers (CRLF delimited).
		/// </summary>
		public virtual string ce() 
		{
			return otherHeaders;
		}
		
		/// <summary>
		/// Additional message headers (CRLF delimited).
		/// </summary>
		public void x(string value) 
		{
			ac(value);
		}

		protected internal void ac(string value)
		{
			otherHeaders = ipw80fp.a(value);
		}

		internal byte[] u() 
		{
			if (messageBytes == null) 
			{
				try 
				{
					// The text is encoded lazily, and encoding errors give the empty default
					// value. d(string) clears the cache so the text is encoded again.
					messageBytes = ((ipw80fk)this).q.b(messageText);
				}
				catch (ipw80dh) 
				{
					messageBytes = ipw80fk.b;
				}
			}
			return messageBytes;
		}
		
		/// <summary>
		/// The message text to send.
		/// </summary>
		public string e() 
		{
			return ipw80fa.b(this.u());
		}
		
		/// <summary>
		/// The message text to send.
		/// </summary>
		public void d(string value) 
		{
			messageText = value != null ? value : ipw80fk.eo;
			messageBytes = null;
		}
		
		/// <summary>
		/// The name sent in the HELO or EHLO command when identifying to the server.
		/// </summary>
		/// <remarks>
		/// If this property is left empty the local host name will be used.
		/// </remarks>
		public string a1() 
		{
			return localHostName;
		}
		
		/// <summary>
		/// The name sent in the HELO or EHLO command when identifying to the server.
		/// </summary>
		/// <remarks>
		/// If this property is left empty the local host name will be used.
		/// </remarks>
		public void ag(string value) 
		{
			localHostName = value != null ? value : ipw80fk.eo;
		}
		
		/// <summary>
		/// The maximum length of the header lines in the resulting message.
		/// </summary>
		public int al() 
		{
			return maxHeaderLength;
		}
		
		/// <summary>
		/// The maximum length of the header lines in the resulting message. Negative values are stored as 0.
		/// </summary>
		public void k(int value) 
		{
			// Values of 0 or less are stored as 0.
			maxHeaderLength = value > 0 ? value : 0;
		}
		
		/// <summary>
		/// Sends the given command to the server.
		/// </summary>
		public void r(string value) 
		{
			command = value != null ? value : ipw80fk.eo;
			r(10);
		}
		
		/// <summary>
		/// Determines whether the component uses ESMTP.
		/// </summary>
		public bool a2() 
		{
			return useEhlo;
		}
		
		/// <summary>
		/// Determines whether the component uses ESMTP.
		/// </summary>
		public void c(bool value) 
		{
			useEhlo = value;
		}
		
		private void openQueueFile(string path) 
		{
			lock(((ipw80fk)this).t) 
			{
				try 
				{
					// Any queue file that is already open is closed first, so only one is ever
					// held.
					closeQueueFile();
					queueFile = new j2cs.ipw80p(path);
				}
				catch (IOException ex) 
				{
					throw new ipw80dh(303, ex.Message);
				}
			}
		}

		private void closeQueueFile() 
		{
			lock(((ipw80fk)this).t) 
			{
				if (queueFile != null) 
				{
					try 
					{
						queueFile.b6();
					}
					catch (IOException) {
					}
					finally 
					{
						// The field is cleared even when closing throws, so later sends go to the
						// server again.
						queueFile = null;
					}
				}
			}
		}
		
		/// <summary>
		/// The value of the Priority header: 1 Normal, 2 Urgent, 3 Non-Urgent, otherwise none.
		/// </summary>
		public void q(int value) 
		{
			priority = value;
		}
		
		/// <summary>
		/// The value of the Priority header.
		/// </summary>
		/// <returns>The priority</returns>
		public int @as() 
		{
			return priority;
		}
		
		/// <summary>
		/// The value of the Sensitivity header: 1 Personal, 2 Private, 3 Company-Confidential, otherwise none.
		/// </summary>
		public void n(int value) 
		{
			sensitivity = value;
		}
		
		/// <summary>
		/// The value of the Sensitivity header.
		/// </summary>
		/// <returns>The sensitivity</returns>
		public int am() 
		{
			return sensitivity;
		}
		
		/// <summary>
		/// The address sent in the Return-Receipt-To header.
		/// </summary>
		public string w() 
		{
			return returnReceiptTo;
		}
		
		/// <summary>
		/// The address sent in the Return-Receipt-To header.
		/// </summary>
		public void t(string value) 
		{
			returnReceiptTo = ipw80fa.h(value);
		}
		
		/// <summary>
		/// The value of the Importance header: 1 High, 2 Normal, 3 Low, otherwise none.
		/// </summary>
		public int af() 
		{
			return importance;
		}
		
		/// <summary>
		/// The value of the Importance header: 1 High, 2 Normal, 3 Low, otherwise none.
		/// </summary>
		public void p(int value) 
		{
			importance = value;
		}
		
		/// <summary>
		/// The Message-Id of the message. "*" means an id is generated when the message is sent.
		/// </summary>
		/// <returns>The Message-Id.</returns>
		public string ah() 
		{
			if (!messageId.Equals("*") || generatedMessageId.Length <= 0)
			{
				return messageId;
			} // else "*" and an id was generated
			return generatedMessageId;
		}
		
		/// <summary>
		/// The Message-Id of the message. "*" means an id is generated when the message is sent.
		/// </summary>
		public void ah(string value) 
		{
			messageId = value;
		}
		
		/// <summary>
		/// The address sent in the Disposition-Notification-To header.
		/// </summary>
		public string v() 
		{
			return notificationTo;
		}
		
		/// <summary>
		/// The address sent in the Disposition-Notification-To header.
		/// </summary>
		public void q(string value) 
		{
			notificationTo = ipw80fa.h(value);
		}
		
		public override void cx(string host, int port, string text, string extra) 
		{
			if ((owner != null)) 
			{
				owner.a(host, port, text);
			}
		}
		
		public override void cw(int code, string description) 
		{
			if (code == 0) 
			{
				cg(2, "Connected.");
			}
			else 
			{
				((ipw80fk)this).f(new ipw80dh(162, "Error communicating with server."));
			}
		}
		
		public override void cy(int code, string description) 
		{
			if (code == 0) 
			{
				cg(2, "Disconnected.");
			}
			else 
			{
				((ipw80fk)this).f(new ipw80dh(162, "Error communicating with server."));
			}
		}
		
		public override void ch(int direction) 
		{
			if ((owner != null))
				owner.a(direction);
		}
		
		public override void ci(int direction, long bytesTransferred, byte[] data) 
		{
			if ((owner != null))
				owner.a(direction, bytesTransferred, base.n[direction].a(bytesTransferred));
		}
		
		public override void cj(int direction) 
		{
			if ((owner != null))
				owner.b(direction);
		}
		
		public override void ck(int code, string text) 
		{
			if ((owner != null))
				owner.b(code, text);
		}
		
		public override void cg(int direction, string text)
		{
			if ((owner != null))
				owner.a(direction, text);
		}

		public virtual void k(string address)
		{
			if((owner != null))
				owner.a(address);
		}
	}
}
