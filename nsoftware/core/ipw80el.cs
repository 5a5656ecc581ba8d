/*
 * Splits text on a delimiter one field at a time: a() returns the next field and b() the unread
 * rest; for "a,,b" with "," a() gives a, "", b and then "".
 */
namespace nsoftware.core
{
	internal class ipw80el
	{
		internal ipw80el(string source, string separator)
		{
			text = (source != null) ? source : ald;
			delimiter = (separator != null) ? separator : ald;
		}
		internal string a()
		{
			start = end + 1;
			if (start < text.Length)
			{
				end = text.IndexOf(delimiter, start);
				if (end == -1) end = text.Length;
				return ipw80fa.a(text, start, end);
			}
			else
			 return "";
		}
		internal string b()
		{
			if (end + 1 < text.Length)
			 return ipw80fa.a(text, end + 1);
			return "";
		}
		private string text;
		private string delimiter;
		private int start;
		/// <summary>
		/// end starts at -1 so the first a() begins at index 0.
		/// </summary>
		private int end = -1;
		public static string ald = "";
	}
}
