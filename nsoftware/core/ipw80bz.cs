/*
 * Parses a block of CRLF-separated header lines into parallel name and value arrays that callers
 * read by index. c(string) stores the text and b() parses it, which the string constructor does at
 * once. ReadLine folds each line that begins with a space or tab into the line before it, and
 * parsing stops at the first empty line.
 */
using System;

namespace nsoftware.core
{
	internal class ipw80bz
	{
		private static bool IsWhitespace(char value)
		{
			return value == ' ' || value == '\t';
		}

		private string text = "";

		private int position = 0;

		/// <summary>
		/// Starts with 500 slots; when it is full it doubles, and values is resized to the same
		/// length so the two arrays stay paired.
		/// </summary>
		private string[] names = new string[maxHeaders];

		private string[] values = new string[maxHeaders];

		private int count = 0;

		private static int maxHeaders = 500;

		internal ipw80bz()
		{
		}

		internal ipw80bz(string headers)
		{
			c(headers);
			this.b();
		}

		public void c(string headers)
		{
			text = headers;
		}

		public int c()
		{
			return count;
		}

		public string a(int index)
		{
			return names[index];
		}

		public string b(int index)
		{
			return values[index];
		}

		private string ReadLine()
		{
			string line = "";
			while (position < text.Length)
			{
				int end = text.IndexOf("\r\n", position);
				if (end == -1)
				{
					int start = position;
					position = text.Length;
					return ipw80fa.a(text, start);
				}
				// The piece up to the CRLF is appended and position skips both CRLF characters; a
				// following space or tab keeps the loop going, so "a\r\n b\r\n" comes back as one
				// line.
				line += ipw80fa.a(text, position, end);
				position = end + 2;
				if (position == text.Length || !IsWhitespace(text[position]))
				{
					return line;
				}
			}
			return line;
		}

		public void b()
		{
			count = 0;
			position = 0;
			while (position < text.Length)
			{
				string line = ReadLine();
				if (line.Length == 0)
				{
					break;
				}
				int colon = line.IndexOf(':');
				if (colon >= 0)
				{
					if (count >= names.Length)
					{
						Array.Resize(ref names, names.Length * 2);
						Array.Resize(ref values, names.Length);
					}
					names[count] = ipw80fa.a(line, 0, colon);
					// One blank after the colon is skipped: in "Host: x" the colon is at 4 and the
					// value starts at 6.
					int valueStart = (colon + 1 < line.Length && IsWhitespace(line[colon + 1])) ? colon + 2 : colon + 1;
					values[count] = ipw80fa.a(line, valueStart);
					count++;
				}
			}
		}

		/// <summary>
		/// Name of a single raw line: the text before the first colon, the whole line when there is
		/// no colon, and "" for an empty or continuation line.
		/// </summary>
		internal static string b(string line)
		{
			if (line.Length == 0 || line.StartsWith(" ") || line.StartsWith("\t"))
			{
				return "";
			}
			int colon = line.IndexOf(':');
			if (colon == -1)
			{
				colon = line.Length;
			}
			return ipw80fa.a(line, 0, colon);
		}

		/// <summary>
		/// Value of a single raw line: a continuation line gives all but its first character;
		/// otherwise ": " is preferred over a bare ':', and a line with no colon gives "".
		/// </summary>
		internal static string a(string line)
		{
			if (line.StartsWith(" ") || line.StartsWith("\t"))
			{
				return ipw80fa.a(line, 1);
			}
			int colon = line.IndexOf(": ");
			if (colon != -1)
			{
				return ipw80fa.a(line, colon + 2);
			}
			colon = line.IndexOf(':');
			if (colon == -1)
			{
				return "";
			}
			return ipw80fa.a(line, colon + 1);
		}
	}
}
