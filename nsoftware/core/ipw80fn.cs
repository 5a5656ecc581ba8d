/*
 * Parses and builds MIME messages. Decoding reads a header block, then scans for boundary lines
 * and records each part's body as a start offset and length in the input. Encoding writes the
 * message headers, then each part's headers and body between boundary lines. The decode, encode
 * and reset calls all go through i(int) and PerformAction, which runs one action at a time under a
 * lock and remembers the last action, so aa and a(part, toFile) can later reopen the same input
 * and decode a recorded range. The shared coder carries the source and sink for each body copy and
 * is cleared after each use, while ProgressInputStream reports percentages through e(int).
 */
using nsoftware.core.j2cs;
using System;
using System.IO;
namespace nsoftware.core
{
	internal class ipw80fn : ipw80cn
	{
		/// <summary>
		/// Shared by decoding and encoding: its zy and zz fields are set as source and sink for one
		/// body copy at a time and reset to null afterwards, and g() also uses it to derive a
		/// boundary.
		/// </summary>
		private ipw80by coder = new ipw80by(null, new object());
		/// <summary>
		/// Nonzero while PerformAction runs; it is checked under the lock on base.t so that a
		/// second concurrent action is rejected.
		/// </summary>
		private int currentAction = 0;
		/// <summary>
		/// Set by PerformAction even when the action fails; aa and a(part, toFile) use it to choose
		/// how to reopen the decoded input.
		/// </summary>
		private int lastAction = 0;
		private string boundary = "";
		private string boundaryPrefix = "boundary";
		private ipw80c headers = new ipw80c();
		private int maxParts = 0;
		private bool includeHeaders = false;
		/// <summary>
		/// Read offset into headerBytes, shared by ReadHeaderName and ReadHeaderValue; f(ipw80co)
		/// resets it to zero before each header block.
		/// </summary>
		private int headerPos = 0;
		private byte[] headerBytes = ipw80fk.b;
		private byte[] headerName = ipw80fk.b;
		private byte[] headerValue = ipw80fk.b;
		/// <summary>
		/// Copy of message.oh saved before u() replaces the message, so decoded ranges can be
		/// reread later: a file name for action 1, the raw bytes for action 2.
		/// </summary>
		private byte[] messageData = ipw80fk.b;
		private long totalSize = 0L;
		private int progress = 0;
		private bool unfoldedHeaders = false;
		private bool leadingNewLine = true;
		private string tempFilePath = ipw80fk.eo;
		private ipw80c parts = new ipw80c();
		private ipw80co message = null;
		private j2cs.ipw80w inputStream = null;
		private j2cs.ipw80w outputStream = null;
		private ipw80a1 events = null;
		private bool versionHeaderFound = false;
		private bool requireVersionHeader = false;

		/// <summary>
		/// Events are forwarded only when the owner implements ipw80a1; f(100) sets the default
		/// part limit and, through u(), creates the initial message.
		/// </summary>
		public ipw80fn(object owner, object context) : base(context)
		{
			if (owner is ipw80a1)
				events = (ipw80a1) owner;
			f(100);
		}
		/// <summary>
		/// When setting.a() is true the current value is returned as a string; otherwise the value
		/// is applied and an empty string returned, and unknown names go to the base class.
		/// </summary>
		protected internal override string cf(ipw80an setting)
		{
			if (setting.a("TempFilePath"))
			{
				if (!setting.a())
					this.a(setting.c());
				else
					return e();
			}
			else if (setting.a("MaxParts"))
			{
				if (!setting.a())
					f(setting.b());
				else
					return (ipw80fk.eo + q());
			}
			else if (setting.a("IncludeHeaders"))
			{
				if (!setting.a())
					includeHeaders = setting.d();
				else
					return (ipw80fk.eo + includeHeaders);
			}
			else if (setting.a("RequireVersionHeader"))
			{
				if (!setting.a())
					requireVersionHeader = setting.d();
				else
					return (ipw80fk.eo + requireVersionHeader);
			}
			else
			{
				return base.cf(setting);
			}
			return ipw80fk.eo;
		}
		
		/// <summary>
		/// Changing the limit also calls u(), which discards any parsed parts, the boundary and the
		/// current message.
		/// </summary>
		public void  f(int count)
		{
			maxParts = count;
			if (parts.af() > count)
			{
				parts.d(count);
			}
			u();
		}
		
		public int q()
		{
			return maxParts;
		}
		
		/// <summary>
		/// A new ipw80co replaces the message instead of clearing it, so callers that need
		/// message.oh must save it first, as the decode actions do.
		/// </summary>
		public void  u()
		{
			boundary = ipw80fk.eo;
			parts.Clear();
			message = new ipw80co(false, this);
		}
		
		public void  h()
		{
			i(1);
		}
		
		public void  f()
		{
			i(2);
		}
		
		/// <summary>
		/// Seeking is required because decoding moves the stream back to where it started, and
		/// later part reads seek within it.
		/// </summary>
		public void  b(j2cs.ipw80w stream)
		{
			if (!stream.v())
			{
                throw new ipw80dh(290, "InputStream must have seeking enabled.");
			}
			inputStream = stream;
			i(6);
		}
		
		public void  w()
		{
			i(3);
		}
		
		public void  s()
		{
			i(4);
		}
		
		public void  c(j2cs.ipw80w stream)
		{
			outputStream = stream;
			i(7);
		}
		
		public void  o()
		{
			i(5);
		}
		
		public void  a(string path)
		{
			tempFilePath = ipw80fa.h(path);
		}
		
		public string e()
		{
			return tempFilePath;
		}
		
		public string r()
		{
			return boundary;
		}
		
		public void  g(string value)
		{
			boundary = (value != null)?value:ipw80fk.eo;
		}
		
		public string ac()
		{
			return message.e();
		}
		
		/// <summary>
		/// A changed content type on the message rebuilds the message headers through BuildHeaders;
		/// an identical value does nothing.
		/// </summary>
		public void  f(string value)
		{
			if (value.Equals(message.e()))
				return ;
			message.c(value);
			BuildHeaders(message);
		}
		
		public string v()
		{
			return message.f();
		}
		
		/// <summary>
		/// Works like the content-type setter, but for the content-type parameters.
		/// </summary>
		public void  d(string value)
		{
			if (value.Equals(message.f()))
				return ;
			message.b(value);
			BuildHeaders(message);
		}
		
		/// <summary>
		/// After decoding from a file or string, the message body is decoded again from the saved
		/// input into memory, and any ipw80dh error yields an empty array; after other actions the
		/// stored bytes are returned as they are.
		/// </summary>
		public byte[] aa()
		{
			if (!(lastAction == 2 || lastAction == 1))
			{
				return message.oh;
			}
			else
			{
				try
				{
					this.a(message, false);
					return message.oh;
				}
				catch (ipw80dh)
				{
					return ipw80fk.b;
				}
			}
		}
		
		public void  a(byte[] data)
		{
			message.oh = (data != null)?data:ipw80fk.b;
		}
		
		public ipw80c c()
		{
			return headers;
		}
		
		/// <summary>
		/// Writes one line per entry, e.g. name Content-Id with value abc gives Content-Id: abc and
		/// a line break; the value is always preceded by one space.
		/// </summary>
		public string t()
		{
			System.String text = "";
			for (int index = 0; index < headers.af(); index++)
			{
				// Header name is an optional field, so don't write a colon (":") unless the name is present:
				if (((ipw80c7) headers.c(index)).b().Length > 0)
				{
					text += ((ipw80c7) headers.c(index)).b() + ":";
				}
				text += " " + ((ipw80c7) headers.c(index)).a() + "\r\n";
			}
			return text;
		}
		
		/// <summary>
		/// Replaces the whole header collection with the entries ipw80bz parses from the text.
		/// </summary>
		public void  e(string text)
		{
			headers.Clear();
			ipw80bz parser = new ipw80bz();
			parser.c(text);
			parser.b();
			for (int index = 0; index < parser.c(); index++)
			{
				headers.Add(new ipw80c7(parser.a(index), parser.b(index)));
			}
		}
		
		public ipw80c ab()
		{
			return parts;
		}
		
		/// <summary>
		/// An index equal to maxParts stands for the message itself; a null slot in the list is
		/// filled with a fresh part on first access.
		/// </summary>
		public ipw80co d(int index)
		{
			if (index == maxParts)
				return message;
			if (index >= parts.af())
			{
                throw new ipw80dh(202, "MIMEPart index was outside the bounds of the array.");
			}
			ipw80co part = (ipw80co) parts.e(index);
			if (part == null)
				parts.a(part = new ipw80co(), index);
			return part;
		}
		
		public void  f(int index, string value)
		{
			d(index).f(value);
		}
		

		public void  c(int index, string value)
		{
			d(index).c(value);
		}
		
		public void  b(int index, string value)
		{
			d(index).b(value);
		}
		
		public void  e(int index, string value)
		{
			d(index).i(value);
		}
		
		public void  a(int index, int value)
		{
			d(index).a(value);
		}
		
		/// <summary>
		/// Decodes one recorded body range (part.s, part.t) from the input of the last decode
		/// action into a temporary file or into part.oh. Actions 1 and 2 open a new source over the
		/// saved messageData; action 6 reuses inputStream, which is left open and repositioned
		/// afterwards.
		/// </summary>
		public void  a(ipw80co part, bool toFile)
		{
			j2cs.ipw80w source = null;
			int remaining = 0;
			bool ownsSource;
			try
			{
				ownsSource = true;
				switch (lastAction)
				{
					
					case 1:  try
						{
							source = new j2cs.ipw80o(ipw80fa.c(messageData));
						}
						catch (System.IO.IOException )
						{
							throw new ipw80dh(303, "Could not open file \"" + ipw80fa.c(message.oh) + "\".");
						}
						break;
					
					
					case 2:  source = new j2cs.ipw80e(messageData); break;
					
					case 6:  source = inputStream;
						try
						{
							// Bytes left before decoding; the finally block seeks by the
							// difference to restore this position.
							remaining = inputStream.bg();
						}
						catch (System.IO.IOException )
						{
						}
						ownsSource = false;
						break;
					}
				// The source handed to ipw80dy is limited to the part's start and length;
				// ownsSource is false only for the caller's stream.
				coder.zy = new ipw80dy(source, part.s, part.t, ownsSource);
				
				j2cs.ipw80t tempFile = null;
				if (toFile)
				{
					try
					{
						tempFile = j2cs.ipw80t.a(tempFilePath);
						coder.zz = new j2cs.ipw80p(tempFile);
					}
					catch (System.IO.IOException )
					{
						throw new ipw80dh(306, "Could not create temporary file.");
					}
				}
				else
				{
					coder.zz = new j2cs.ipw80l();
				}
				
				try
				{
					// Values 1 and 2 of part.o() select coder routines; any other value copies
					// bytes unchanged in 20000-byte chunks until the source reports none.
					switch (part.o())
					{
						
						case 1:  coder.w(); break;
						
						case 2:  coder.at(); break;
						
						default: 
							byte[] buffer = new byte[20000];
							int count;
							while ((count = coder.zy.t(buffer)) > 0)
							{
								coder.zz.bc(buffer, 0, count);
							}
							break;
						}
				}
				catch (System.IO.IOException )
				{
					throw new ipw80dh(304, "Could not write to file.");
				}
				
				if (toFile)
				{
					part.d(tempFile.e());
				}
				else
				{
					part.oh = ((j2cs.ipw80l) coder.zz).a();
				}
			}
			finally
			{
				// The caller's stream from action 6 is not closed here; only sources this method
				// opened are.
				if (coder.zy != null && 6 != lastAction)
				{
					try
					{
						coder.zy.b6();
					}
					catch (System.IO.IOException )
					{
					}
				}
				if (coder.zz != null)
				{
					try
					{
						coder.zz.b6();
					}
					catch (System.IO.IOException )
					{
					}
				}
				
				if (6 == lastAction)
				{
					if (inputStream != null)
					{
						try
						{
							// Seeks by bg() minus the count taken earlier, e.g. 500 bytes left
							// before and 200 after gives a seek of -300, back to the start.
							inputStream.u(inputStream.bg() - remaining);
						}
						catch (System.IO.IOException )
						{
						}
					}
				}
				
				coder.zy = null;
				coder.zz = null;
			}
		}
		
		public void  a(int index, string value)
		{
			d(index).d(value);
		}
		
		public byte[] j(int index)
		{
			return d(index).q();
		}
		
		public void  a(int index, byte[] value)
		{
			d(index).a(value);
		}
		
		public void  d(int index, string value)
		{
			d(index).h(value);
		}
		
		public int b(int index)
		{
			return d(index).k();
		}
		
		public int d()
		{
			return parts.af();
		}
		
		public void  c(int index)
		{
			if (index < 0 && index >= maxParts)
			{
				throw new ipw80dh(280, "Invalid PartIdx index.");
			}
			parts.d(index);
			// Removing the first part or the last remaining one rebuilds the message headers,
			// because the default content type depends on whether parts exist.
			if (index == 0 || parts.af() == 0)
			{
				BuildHeaders(message);
			}
		}
		
		/// <summary>
		/// Finds the next byte 58 from headerPos; the bytes before it become headerName and
		/// headerPos moves past it. It returns false at the end of the block or when no such byte
		/// remains, which ends header parsing.
		/// </summary>
		private bool ReadHeaderName()
		{
			if (headerPos == headerBytes.Length)
				return false;
			ipw80fo buffer = new ipw80fo(headerBytes);
			int colon = buffer.a((System.Byte) 58, headerPos);
			if (colon == - 1)
			{
				return false;
			}
			headerName = buffer.a(headerPos, colon);
			headerPos = colon + 1;
			return true;
		}
		
		/// <summary>
		/// Collects the value up to the terminator ipw80fk.l and joins folded continuation lines
		/// that begin with a space or tab. Example: a value ' a' followed by a line ' b' gives ' a
		/// b', because headerPos skips the terminator and the first blank, and one space byte is
		/// added in their place.
		/// </summary>
		private void  ReadHeaderValue()
		{
			int lineEnd;
			int length = headerBytes.Length;
			ipw80a6 value = new ipw80a6();
			ipw80fo buffer = new ipw80fo(headerBytes);
			while (true)
			{
				lineEnd = buffer.a(ipw80fk.l, headerPos);
				value.e(buffer.a(headerPos, lineEnd));
				byte next;
				// The offsets of two assume a two-byte terminator; when the terminator ends the
				// block there is no next line to check.
				if (lineEnd + 2 == length)
					break;
				next = headerBytes[lineEnd + 2];
				if (next != 32 && next != 9)
					break;
				headerPos = lineEnd + 3;
				value.e(32);
			}
			headerPos = lineEnd + 2;
			headerValue = ipw80fo.a(value.f());
		}
		
		static bool IsBlank(char c)
		{
			return c == ' ' || c == '\t';
		}
		
		/// <summary>
		/// Looks the name up as written, then in a lowercased copy of the text, so names must be
		/// lowercase to match case-insensitively. Blanks may come between the name and '='. A
		/// quoted value ends at the first quote not preceded by a backslash; an unquoted one ends
		/// at ';', space or tab, and a backslash skips the next character. Example: boundary in
		/// charset=x; boundary="abc" returns abc. Any failure becomes error 289.
		/// </summary>
		static string GetParameter(string text, string name)
		{
			int pos = text.IndexOf(name);
			if (pos == - 1)
				pos = text.ToLower().IndexOf(name);
			if (pos == - 1)
				return null;
			pos += name.Length;
			bool found = text[pos] == '=';
			if (found)
				pos++;
			while (pos < text.Length && IsBlank(text[pos]))
			{
				pos++;
				if (!found && text[pos] == '=')
				{
					found = true;
					pos++;
				}
			}
			if (!found)
				return null;
			try
			{
				if (text[pos] == '"')
				{
					int quoteEnd = pos + 1;
					while ((quoteEnd = text.IndexOf('"', quoteEnd)) != - 1)
					{
						// Ignore quotes that have been escaped.
						if (text[quoteEnd - 1] != '\\')
							return ipw80fa.a(text, pos + 1, quoteEnd);
						quoteEnd++;
					}
					throw new ipw80dh(289, "Could not find MIME separator.");
				}
				int end = pos;
				while (end < text.Length)
				{
					char c = text[end];
					if (c == ';' || c == ' ' || c == '\t')
						return ipw80fa.a(text, pos, end);
					if (c == '\\')
						end++;
					end++;
				}
				return ipw80fa.a(text, pos);
			}
			catch (System.Exception )
			{
				throw new ipw80dh(289, "Could not find MIME separator.");
			}
		}
		
		/// <summary>
		/// The message only takes its boundary from the parameters; a part only takes its name.
		/// </summary>
		private void  ParseContentTypeParams(ipw80co part)
		{
			string value;
			System.String parameters = part.f();
			if (part == message)
			{
				value = GetParameter(parameters, "boundary");
				if (value != null)
					boundary = value;
			}
			else
			{
				// MIMEPart
				value = GetParameter(parameters, "name");
				if (value != null)
					part.a8(value);
			}
		}
		
		/// <summary>
		/// Splits headerValue at the first byte 59: the text before it becomes the content type,
		/// and the trimmed rest is stored as parameters and searched. Without that byte the whole
		/// value is the type and the parameters are left unchanged.
		/// </summary>
		private void  ParseContentType(ipw80co part)
		{
			ipw80fo value = new ipw80fo(headerValue);
			int separator = value.a((System.Byte) 59);
			if (separator == - 1)
			{
				part.c(base.q.a(headerValue));
			}
			else
			{
				part.c(base.q.a(value.a(0, separator)));
				System.String parameters = base.q.a(value.a(separator + 1)).Trim();
				part.b(parameters);
				ParseContentTypeParams(part);
			}
		}
		
		private void  ParseDispositionParams(ipw80co part)
		{
			string value;
			System.String parameters = part.n();
			value = GetParameter(parameters, "name");
			if (value != null)
				part.a8(value);
			value = GetParameter(parameters, "filename");
			if (value != null)
				part.e(value);
		}
		
		/// <summary>
		/// Uses the same split as ParseContentType, filling the disposition; its parameters supply
		/// both name and filename.
		/// </summary>
		private void  ParseContentDisposition(ipw80co part)
		{
			ipw80fo value = new ipw80fo(headerValue);
			int separator = value.a((System.Byte) 59);
			if (separator == - 1)
			{
				part.i(base.q.a(headerValue));
			}
			else
			{
				part.i(base.q.a(value.a(0, separator)));
				System.String parameters = base.q.a(value.a(separator + 1)).Trim();
				part.j(parameters);
				ParseDispositionParams(part);
			}
		}
		
		/// <summary>
		/// Keeps the raw header text on the part, fills its fields from the recognised headers, and
		/// raises every header as an event. The event index is -1 for the message and otherwise
		/// parts.af(), the index the part will get, since it is added only after parsing.
		/// </summary>
		internal void  f(ipw80co part)
		{
			headerPos = 0;
			System.String text = base.q.a(headerBytes);
			part.h(text);
			while (ReadHeaderName())
			{
				ReadHeaderValue();
				string name = base.q.a(headerName);
				string value = base.q.a(headerValue);
				if (ipw80fa.b(name, "MIME-Version"))
				{
					// A message version not starting with 1.0 is rejected; whether the header was
					// present at all is checked by the caller when requireVersionHeader is set.
					if (part == message && !value.StartsWith("1.0"))
					{
                        throw new ipw80dh(281, "Unknown MIME type.");
					}
					versionHeaderFound = true;
				}
				else if (ipw80fa.b(name, "Content-Id"))
				{
					part.f(value);
				}
				else if (ipw80fa.b(name, "Content-Type"))
				{
					ParseContentType(part);
				}
				else if (ipw80fa.b(name, "Content-Disposition"))
				{
					ParseContentDisposition(part);
				}
				else if (ipw80fa.b(name, "Content-Transfer-Encoding"))
				{
					part.g(value);
				}
				if (part == message)
					this.a(-1, name, headerValue);
				else
					this.a(parts.af(), name, headerValue);
			}
		}
		
		/// <summary>
		/// Headers already in headerBytes are used as they are; otherwise the header block is read
		/// from the input. Without a boundary the rest of the input becomes a single part, the
		/// message itself. With one, each part's headers are parsed and its body is recorded as
		/// offset s and length t, until maxParts parts are found or the closing delimiter is
		/// reached.
		/// </summary>
		internal void  a(j2cs.ipw80w source, long length)
		{
			ProgressInputStream tracked = new ProgressInputStream(source, length, 0, 100, this, base.t);
			ipw80al reader = new ipw80al(tracked, ipw80fk.m);
			ipw80a6 buffer;
			if (headerBytes.Length == 0)
			{
				buffer = new ipw80a6();
				buffer.a(reader.e());
				buffer.e(ipw80fk.l);
				headerBytes = buffer.f();
			}
			this.e(base.q.a(headerBytes));
			versionHeaderFound = false;
			this.f(message);
			if (!versionHeaderFound && requireVersionHeader)
                throw new ipw80dh(281, "Unknown MIME type.");
			message.s = reader.d();
			if (boundary.Length == 0)
			{
				// The body runs from the end of the headers to the end of input, e.g. length 1000
				// with headers ending at 120 gives t = 880.
				message.t = length - message.s;
				headerBytes = ipw80fa.d(this.t());
				this.f(message);
				parts.Add(message);
			}
			else
			{
				// message.t covers the preamble before the first delimiter, whose length
				// boundary.Length + 2 includes the two leading dashes.
				reader.a(ipw80fa.d("--" + boundary));
				reader.a(base.q);
				message.t = reader.d() - message.s - (boundary.Length + 2);
				string separator = "--" + boundary;
				// The delimiter plus two bytes; this is subtracted from each part's end position
				// to leave only its body.
				int separatorLength = separator.Length + 2;
				
				while (parts.af() < maxParts)
				{
					reader.a(ipw80fk.m);
					byte[] line = reader.e();
					// A line starting with -- right after a delimiter marks the closing delimiter
					// and ends the loop.
					if (ipw80a6.b(line, ipw80fa.d("--")))
						break;
					ipw80co part = new ipw80co(false, this);
					ipw80fo lineBuffer = new ipw80fo(line);
					// A line starting with the terminator has headers after it; they are
					// re-terminated so ReadHeaderValue finds a final line end. Otherwise
					// headerBytes is emptied and the part gets no headers.
					if (ipw80a6.b(line, ipw80fk.l))
					{
						buffer = new ipw80a6();
						buffer.a(lineBuffer.a(2));
						buffer.e(ipw80fk.l);
						headerBytes = buffer.f();
					}
					else
					{
						headerBytes = ipw80fk.b;
					}
					
					this.f(part);
					part.s = reader.d();
					reader.a(ipw80fa.c(separator));
					// If the input runs out before the next delimiter, the truncated message fails
					// with 282.
					if (!reader.c())
					{
						throw new ipw80dh(282, "No MIME-boundary found.");
					}
					part.t = reader.d() - part.s - separatorLength;
					parts.Add(part);
				}
			}
			
			try
			{
				// Moves the source back by reader.d() bytes from its current position.
				source.u(- reader.d());
			}
			catch (System.IO.IOException ex)
			{
				throw new ipw80dh(ex);
			}
		}
		
		/// <summary>
		/// Acts only when no boundary is set: the coder is seeded from this object's hash code,
		/// boundaryPrefix is prepended to the text of its result, and ipw80dh errors from
		/// configuring the coder are ignored.
		/// </summary>
		internal void  g()
		{
			
			// Generate a Boundary string from this object's hash code.
			if (boundary.Length == 0)
			{
				byte[] seed = ipw80fa.c(GetHashCode());
				coder.a(seed);
				try
				{
					coder.f(1);
					coder.e(2);
				}
				catch (ipw80dh )
				{
				}
                boundary = boundaryPrefix + ipw80fa.b(coder.q());
			}
		}
		
		// Sets MIME headers based on current MIMEPart object data.
		private void  BuildHeaders(ipw80co part)
		{
            // Headers are rebuilt from the part's fields on every call, so header text set earlier
            // is replaced.
            nsoftware.core.j2cs.ipw80a builder = new nsoftware.core.j2cs.ipw80a();
            // If this is the MessageHeader string, then write the MIME-version.
            if (part == message)
                builder.a("MIME-Version: 1.0" + ipw80fk.g);
            // Write the Content-ID header.
            string contentId = part.p();
            if (contentId.Length > 0)
            {
                builder.a(base.q.a("Content-Id: ", contentId, 70)).a(ipw80fk.g);
            }
            // Now write the Content-Type header.
            string contentType = part.e();
            if (contentType.Length == 0)
            {
                // With no type set, the message becomes multipart/mixed once parts exist, and
                // anything else becomes text/plain.
                contentType = (part == message && parts.af() > 0) ? "multipart/mixed" : "text/plain";
            }
            // Write any mime-type parameters.
            string parameters = part.f();
            if (parameters.Length == 0 && part != message)
            {
                // Parts without parameters get a charset default; a message with a quoted boundary
                // parameter adopts that boundary.
                parameters = "charset=\"iso-8859-1\"";
            }
            else if (part == message && parameters.IndexOf("boundary=\"") >= 0)
            {
                int start = parameters.IndexOf("boundary=\"") + "boundary=\"".Length;
                int end = parameters.IndexOf("\"", start);
                boundary = ipw80fa.a(parameters, start, end);
            }
            // A message with no boundary parameter gets one from g(), appended after a folded
            // separator when other parameters exist, e.g. charset=x becomes charset=x, a line
            // break and a tab, then boundary="...".
            if (part == message && parameters.IndexOf("boundary") == -1) {
                g();
                if (parameters.Length > 0) {
                    parameters += ";\r\n\t";
                }
                parameters = parameters + "boundary=\"" + boundary + "\"";
            }
            // Now write the Content-Type header and parameters.
            if (!unfoldedHeaders) {
              builder.a(base.q.a("Content-Type: ", contentType + ";\r\n\t" + parameters, 70));
            }
            else {
              builder.a("Content-Type: " + contentType + "; " + parameters);
            }
            builder.a(ipw80fk.g);
            // Now write the Content-Disposition header and parameters.
            string disposition = part.l();
            if (disposition.Length > 0) {
                string dispositionParams = part.n();
                if (dispositionParams.Length > 0) {
                    disposition = disposition + "; " + dispositionParams;
                }
                builder.a(base.q.a("Content-Disposition: ", disposition, 70));
                builder.a(ipw80fk.g);
            }
            // Now write the Content-Transfer-Encoding header.
            string encoding = part.h();
            if (encoding.Length > 0)
                builder.a("Content-Transfer-Encoding: " + encoding + ipw80fk.g);
            // The message's header text replaces the header collection; a part's text is stored on
            // the part for WriteMessage.
            if (part == message)
            {
                e(builder.b());
            }
            else {
              part.h(builder.b());
            }
		}
		
		private void  WritePart(j2cs.ipw80w output, int index)
		{
            WritePart(output, this.d(index));
		}
		
		/// <summary>
		/// The body source is chosen in order: a stream from part.g(), then a file named by
		/// part.m(), then the bytes in part.oh.
		/// </summary>
		private void  WritePart(j2cs.ipw80w output, ipw80co part)
		{
			coder.zz = output;
			try
			{
				j2cs.ipw80w source;
				if (part.g() != null)
				{
					source = part.g();
				}
				else if (part.m().Length > 0)
				{
					try
					{
						source = new j2cs.ipw80o(part.m());
					}
					catch (System.IO.IOException )
					{
						throw new ipw80dh(303, "Could not open file \"" + part.m() + "\".");
					}
				}
				else
				{
					source = new j2cs.ipw80e(part.oh);
				}

				int size = part.k();
				// Each part gets its share of 100 percent by size, e.g. parts of 300 and 100 bytes
				// give totalSize 401 and shares 74 and 24, so progress spans 0 to 74 and then 74
				// to 98.
				int share = (int) (size * 100 / totalSize);
				coder.zy = new ProgressInputStream(source, size, progress, progress + share, this, base.t);
				progress += share;

				try
				{
					switch (part.o())
					{
						
						case 1:  coder.ay(); break;
						
						case 2:  coder.@as(); break;
						
						default: 
							byte[] buffer = new byte[20000];
							int count;
							while ((count = coder.zy.t(buffer)) > 0)
							{
								coder.zz.bc(buffer, 0, count);
							}
							break;
						}
				}
				catch (System.IO.IOException )
				{
					throw new ipw80dh(304, "Could not write to file.");
				}
			}
			finally
			{
				// Closing the wrapper closes the source, including a stream taken from part.g();
				// the output is left open for the caller.
				if (coder.zy != null)
				{
					try
					{
						coder.zy.b6();
					}
					catch (System.IO.IOException )
					{
					}
				}
				
				coder.zy = null;
				coder.zz = null;
			}
		}
		
		internal void  a(bool value)
		{
			leadingNewLine = value;
		}
		
		/// <summary>
		/// Writes the optional message headers, then for each part a delimiter, its headers between
		/// terminators and its body, then the closing delimiter. The first delimiter omits the
		/// leading ipw80fk.g when leadingNewLine is false; later ones always carry it.
		/// </summary>
		private void  WriteMessage(j2cs.ipw80w output)
		{
			BuildHeaders(message);
			try
			{
				if (includeHeaders)
				{
					output.bb(ipw80fa.c(t()));
				}
				if (parts.af() > 0)
				{
					byte[] separator = ipw80fa.c(ipw80fk.g + "--" + boundary);
					output.bb(leadingNewLine?separator:ipw80fa.c("--" + boundary));
					progress = 0;
					// Starts at one so the share division in WritePart never divides by zero.
					totalSize = 1L;
					for (int index = 0; index < parts.af(); index++)
					{
						totalSize += b(index);
					}
					for (int index = 0; index < parts.af(); index++)
					{
						ipw80co part = d(index);
						// Parts without header text get headers built from their fields; existing
						// text is written unchanged.
						if (part.i().Length == 0)
							BuildHeaders(part);
						output.bb(ipw80fk.l);
						output.bb(ipw80fa.c(part.i()));
						output.bb(ipw80fk.l);
						WritePart(output, index);
						
						output.bb(separator);
					}
					// The last separator followed by these dashes forms the closing delimiter.
					output.bb(ipw80fa.c("--" + ipw80fk.g));
				}
			}
			catch (System.IO.IOException )
			{
				throw new ipw80dh(304, "Could not write to file.");
			}
		}
		
		public void  i(int action)
		{
			PerformAction(action);
		}
		
		/// <summary>
		/// Decode actions (1 file, 2 bytes, 6 stream) first capture the current headers as
		/// headerBytes, so headers set beforehand are used instead of being read from the input,
		/// and they keep message.oh across u(). Encode actions (3 file, 4 bytes, 7 stream) call
		/// WriteMessage, and 5 only resets. The caller's streams for 6 and 7 are not closed.
		/// </summary>
		private void  PerformAction(int action)
		{
			j2cs.ipw80w input;
			j2cs.ipw80w output;
			string fileName;
			lock (base.t)
			{
				if (currentAction != 0)
				{
					throw new ipw80dh(284, "Busy performing current action.");
				}
				currentAction = action;
			}
			input = null;
			output = null;
			try
			{
				try
				{
					switch (action)
					{
						// Decode from file
						case 1:
							messageData = message.oh;
							if (base.q.d().Length > 0)
								headerBytes = ipw80fa.a(t(), base.q.d());
							else
								headerBytes = ipw80fa.d(t());
							fileName = ipw80fa.c(messageData);
							input = new j2cs.ipw80o(fileName);
							u();
							message.oh = messageData;
							this.a(input, new j2cs.ipw80t(fileName).i());
							break;
						// Decode from string
						case 2:
							messageData = message.oh;
							if (base.q.d().Length > 0)
								headerBytes = ipw80fa.a(t(), base.q.d());
							else
								headerBytes = ipw80fa.d(t());
							input = new j2cs.ipw80e(message.oh);
							u();
							message.oh = messageData;
							this.a(input, (long) messageData.Length);
							break;
						// Decode from stream
						case 6:
							messageData = message.oh;
							if (base.q.d().Length > 0)
								headerBytes = ipw80fa.a(t(), base.q.d());
							else
								headerBytes = ipw80fa.d(t());
							input = inputStream;
							u();
							message.oh = messageData;
							this.a(input, (long) input.bg());
							break;
						// Encode to file
						case 3:
							output = new j2cs.ipw80p(ipw80fa.c(message.oh));
							WriteMessage(output);
							break;
						// Encode to string
						case 4:
							output = new j2cs.ipw80l();
							WriteMessage(output);
							message.oh = ((j2cs.ipw80l) output).a();
							break;
						// Encode to stream
						case 7:
							output = outputStream;
							WriteMessage(output);
							break;
						// Reset
						case 5:
							u();
							break;
					}
				}
				catch (System.IO.IOException )
				{
					// Any IO failure inside an action, including while reading or writing, is
					// reported as 303.
					throw new ipw80dh(303, "Could not open file.");
				}
			}
			finally
			{
				if (input != null && 6 != action)
				{
					try
					{
						input.b6();
					}
					catch (System.IO.IOException )
					{
					}
				}
				if (output != null && 7 != action)
				{
					try
					{
						output.b6();
					}
					catch (System.IO.IOException )
					{
					}
				}
				// lastAction is updated even when the action threw.
				lastAction = action;
				currentAction = 0;
			}
		}
		
		/// <summary>
		/// Header events fire only when the owner implements ipw80a1.
		/// </summary>
		public virtual void  a(int partIndex, string name, byte[] value)
		{
			if (events != null)
				events.a(partIndex, name, value);
		}
		
		public virtual void  e(int percent)
		{
			if (events != null)
				events.a(percent);
		}
	}
	
    /// <summary>
    /// Forwards reads to an inner stream and reports progress through owner.e, mapping bytes read
    /// onto the range startPercent to endPercent.
    /// </summary>
    internal class ProgressInputStream : j2cs.ipw80w
    {
      private j2cs.ipw80w inner;
      private long total;
      private int startPercent;
      private int endPercent;
      private long reportInterval;
      private object lockObject;
      private ipw80fn owner;
      private long bytesRead = 0L;
      private long lastReported = 0L;

      internal ProgressInputStream( j2cs.ipw80w inner, long total, int startPercent, int endPercent, ipw80fn owner, object lockObject ) {
        this.inner = inner;
        this.total = total;
        this.startPercent = startPercent;
        this.endPercent = endPercent;
        this.owner = owner;
        this.lockObject = lockObject;
        // This is about one percent's worth of bytes between reports, and an empty range uses a
        // fixed 1000000. Example: total 1000 over 0 to 100 gives 10, so a report comes once more
        // than 10 bytes have been read since the last one, and 11 bytes reports 1.
        reportInterval = endPercent > startPercent ? this.total / ( endPercent - startPercent ) : 1000000L;
      }

      private void Advance( int count ) {
        bytesRead += count;
        if (bytesRead - lastReported > reportInterval) {
          // Locks the same object PerformAction uses for its busy check.
          lock (lockObject) {
            owner.e( startPercent + (int) ( bytesRead * ( endPercent - startPercent ) / total ) );
            lastReported = bytesRead;
          }
        }
      }

      public override int bm() {
        int result = inner.bm();
        Advance( 1 );
        return result;
      }

      public override int t( byte[] buffer ) {
        int result = inner.t( buffer );
        Advance( result );
        return result;
      }

      public override int bl( byte[] buffer, int offset, int count ) {
        int result = inner.bl( buffer, offset, count );
        Advance( result );
        return result;
      }

      /// <summary>
      /// Seeking counts the offset as bytes read without reporting, so progress stays in step with
      /// the position.
      /// </summary>
      public override long u( long offset ) {
        long result = inner.u( offset );
        bytesRead += offset;
        return result;
      }

      public override void b6() {
        inner.b6();
      }
    }
 
}
