/*
 * Holds a URL as scheme a, host b, port c and path with query d, built from parts, from a
 * UriBuilder, or from a string parsed by the third constructor.
 */
namespace nsoftware.core
{
	internal class ipw80ej
	{
		internal ipw80ej(string scheme, string host, int port, string path)
		{
			a = scheme;
			b = host;
			c = port;
			d = path;
		}
		internal ipw80ej(System.UriBuilder uri) : this(uri.Scheme, uri.Host, uri.Port, uri.Path + uri.Query)
		{
		}
		internal ipw80ej(string url)
		{
			int e = url.IndexOf(':');
			int f;
			// A scheme is taken only when there is a colon and the text does not start with '/';
			// only http and https change the port, so others keep 80.
			if (!(url.StartsWith("/") || e == -1))
			{
				a = ipw80fa.a(url, 0, e);
				if (a.Equals("http")) c = 80;
				if (a.Equals("https")) c = 443;
				url = ipw80fa.a(url, e + 1);
			}
			if (url.StartsWith("//"))
			{
				url = ipw80fa.a(url, 2);
				// For a bracketed IPv6 host the colon search starts at ']', so colons inside the
				// brackets are skipped and b keeps the brackets.
				e = url.IndexOf(':', url.StartsWith("[") ? System.Math.Max(url.IndexOf(']'), 0) : 0);
				f = url.IndexOfAny(new char[] { '/', '?' });
				// A colon counts as a port separator only before the first '/' or '?'.
				if (!(e == -1 || (f != -1 && e >= f)))
				{
					b = ipw80fa.a(url, 0, e);
					url = ipw80fa.a(url, e + 1);
					e = url.IndexOf('/');
					if (e == -1) e = url.IndexOf('?');
					if (e == -1) e = url.Length;
					c = int.Parse(ipw80fa.a(url, 0, e));
					d = ipw80fa.a(url, e);
					// A query with no path, as in h?x=1, becomes /?x=1.
					if (d.StartsWith("?")) d = "/" + d;
				}
				else
				{
					e = url.IndexOf('/');
					if (e == -1) e = url.IndexOf('?');
					if (e == -1) e = url.Length;
					b = ipw80fa.a(url, 0, e);
					d = ipw80fa.a(url, e);
					if (d.StartsWith("?")) d = "/" + d;
				}
			}
			else
			{
				// Text that starts with neither // nor / (host/path with no scheme) sets nothing,
				// leaving host empty and path "/".
				if (url.StartsWith("/")) d = url;
			}
			if (d.Length == 0) d = "/";
			// Only spaces are escaped.
			d = d.Replace(" ", "%20");
		}
		internal string a = "";
		internal string b = "";
		internal int c = 80;
		internal string d = "/";
	}
}
