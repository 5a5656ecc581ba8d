/*
 * Splits a comma-separated list into items, reading one ahead: ReadNext resumes at position with a
 * state kept between calls (3 plain, 1 in quotes, 2 in angle brackets, 4 after a closing bracket),
 * and b3 returns the stored item before scanning the next. A quoted part is recorded as the name;
 * a bracketed part becomes the item, and the rest up to the comma is skipped. For "N" <v>, w the
 * items are v, then w with its leading space.
 */
namespace nsoftware.core
{
	internal class ipw80e3 : j2cs.ipw80u
	{
		internal ipw80e3(string list)
		{
			text = list;
			length = list.Length;
			nextItem = ReadNext();
		}
		private object ReadNext()
		{
			ipw80e3 self = this;
			int start;char ch;
			int mark;
			nameEnd = mark = position;
			self.nameStart = mark;
			while (true)
			{
				// At the end only an open plain item is returned; a trailing comma or an
				// unfinished quoted or bracketed item ends with null.
				if (position == length)
				{
					if (state == 3 && tokenStart < position)
					{
						start = tokenStart;tokenStart = position;
						return ipw80fa.a(text, start, position);
					}
					return null;
				}
				ch = text[position++];
				switch (state)
				{
					case 1:
					if (ch == '"')
					{
						nameEnd = position - 1;
						state = 3;
						tokenStart = position;
					}
					break;
					case 2:
					if (ch == '>')
					{
						state = 4;
						return ipw80fa.a(text, tokenStart, position - 1);
					}
					goto case 4;
					case 4:
					if (ch == ',')
					{
						state = 3;
						tokenStart = position;
					}
					break;
					case 3:
					switch (ch)
					{
						case '"':
						nameStart = position;
						state = 1;
						break;
						case '<':
						state = 2;
						tokenStart = position;
						break;
						case ',':
						state = 3;
						start = tokenStart;
						tokenStart = position;
						return ipw80fa.a(text, start, position - 1);
					}
					break;
				}
			}
		}
		public override object b3()
		{
			object current = nextItem;
			nextItem = ReadNext();
			return current;
		}
		/// <summary>
		/// The range is reset by every ReadNext, so after b3 it belongs to the look-ahead item, not
		/// the one just returned.
		/// </summary>
		public string b()
		{
			return nameStart < nameEnd ? ipw80fa.a(text, nameStart, nameEnd) : "";
		}
		public override bool b4()
		{
			return nextItem != null;
		}
		private int length;
		private object nextItem;
		private string text;
		private int state = 3;
		private int nameStart = 0;
		private int nameEnd = 0;
		private int tokenStart = 0;
		private int position = 0;
	}
}
