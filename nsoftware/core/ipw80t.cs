/*
 * Implements an HTTP/1.x client. Setters fill in the URL parts, credentials, headers, cookies and
 * a body, and an action code (GET, POST, PUT, HEAD, DELETE) enters the loop in a(int). That loop
 * builds the request head in z, sends it through e or d, and then reads the reply through r. The
 * reply arrives in cz, a state machine over fy and fz that records headers, cookies, challenges
 * and body bytes. When an attempt ends with error 151 or 32000, the loop either follows the
 * Location through g and h or retries with credentials from a() and b(). Events go to the optional
 * ipw80em listener, and cf maps named settings onto fields.
 */
using System;

namespace nsoftware.core {

internal class ipw80t: ipw80fp {
	internal static string fv = "1.0";
	/// <summary>
	/// Current action code. 0 means idle. a(int) sets 1 GET, 2 POST, 3 HEAD, 4 reset, 5 PUT or 6
	/// DELETE, its finally block restores 0, and az() reports whether the value is 0.
	/// </summary>
	int fx = 0;
	/// <summary>
	/// Response parse state driven by cz: 0 waits for a status line, 1 reads headers, 2 reads the
	/// body, 3 is complete.
	/// </summary>
	protected internal int fy = 0;
	/// <summary>
	/// Body framing: 0 not yet known, 1 Content-Length, 2 chunked and waiting for a size line, 3
	/// inside a chunk, 4 reading trailers.
	/// </summary>
	int fz = 0;
	/// <summary>
	/// Body destination chosen when headers end: 1 appends to ht, 2 writes through a(byte[],
	/// byte[]), 0 stops delivery after a write failure.
	/// </summary>
	protected internal int ga = 0;
	/// <summary>
	/// Bytes still expected in the current Content-Length body or chunk; cz decrements it as data
	/// arrives.
	/// </summary>
	int gb = 0;
	/// <summary>
	/// Body bytes delivered so far. It is reported through ci and compared with the limit a0.
	/// </summary>
	long gc = 0;
	/// <summary>
	/// i is keep-alive and j is set by challenge parsing or by scheme 4; if either is true, z
	/// leaves out "Connection: close".
	/// </summary>
	bool i = false;
	bool j = false;
	/// <summary>
	/// Set when a proxy-connection close arrives on a retry (gv &gt; 0); while set, f() skips its
	/// credential checks.
	/// </summary>
	bool gd = false;
	/// <summary>
	/// When true, z sends Accept-Encoding and cz installs a gzip or deflate decoder.
	/// </summary>
	bool ge = false;
	/// <summary>
	/// gf is the full URL, gg the scheme, gh the host, gi the path; gj and gk are the user and
	/// password, and gl is the Authorization value.
	/// </summary>
	string gf = "";
	string gg = "";
	string gh = "";
	string gi = "";
	string gj = "";
	string gk = "";
	string gl = "";
	string gm = "";
	/// <summary>
	/// Accept-Encoding value. It is sent only while ge is true.
	/// </summary>
	string u = "gzip, deflate";
	string gn = "";
	string go = "";
	string gp = "";
	string gq = "";
	string gr = "";
	string gs = "";
	/// <summary>
	/// HTTP version for the request line. Range and Connection headers are written only when it
	/// equals fw.
	/// </summary>
	string gt = fw;
	string gu = "BribeNex HTTP/S Component - www.vendor.example";
	int gv = 0;
	/// <summary>
	/// gw and gx hold the latest server and proxy challenge accepted for the configured scheme.
	/// They are cleared when a status line arrives and after each action.
	/// </summary>
	string gw = ipw80fk.eo;
	string gx = ipw80fk.eo;
	/// <summary>
	/// Scheme and token taken from an NTLM or Negotiate challenge by a(string).
	/// </summary>
	string gy = "NTLM";
	string gz = ipw80fk.eo;
	/// <summary>
	/// ha realm, hb qop, hc nonce, hd opaque, he algorithm, hf cnonce, hg nonce count. A cnonce
	/// starting with "*" survives new challenges and has the "*" removed when sent.
	/// </summary>
	string ha = "";
	string hb = "";
	string hc = "";
	string hd = "";
	string he = "";
	string hf = "";
	int hg = 0;
	internal  static string fw = "1.1";
	/// <summary>
	/// Target port. z leaves it out of the Host header and the proxy target when it is 80.
	/// </summary>
	int ap = 80;
	/// <summary>
	/// hh, hi and hj record whether the URL given to y had an explicit port, scheme and path;
	/// a(ipw80ej) uses them to rebuild gf with only those parts.
	/// </summary>
	bool hh = false;
	bool hi = false;
	bool hj = false;
	/// <summary>
	/// Request body bytes. z adds their length to cg() to get Content-Length.
	/// </summary>
	byte[] hk = ipw80fk.b;
	string hl = "";
	string hm = "";
	/// <summary>
	/// Last protocol passed to h(string); changing from a non-empty value to an empty one triggers
	/// ai().
	/// </summary>
	string aw = "";
	string hn = "";
	/// <summary>
	/// Method of the last built request, used in the Digest HA2 string.
	/// </summary>
	string ho = "";
	/// <summary>
	/// Redirect policy read by cz and q: 0 ignores Location, and 2 keeps only relative or
	/// same-scheme redirects.
	/// </summary>
	int hp;
	/// <summary>
	/// Limit on bytes stored in ht. Only a positive value limits.
	/// </summary>
	long a0 = 65536;
	protected internal byte[] hq;
	/// <summary>
	/// Cookies to send, as ipw80ck items; b2 appends received ones up to hx.
	/// </summary>
	nsoftware.core.j2cs.ipw80c hr = new nsoftware.core.j2cs.ipw80c();
	/// <summary>
	/// hs gathers raw response headers; ht gathers the in-memory body.
	/// </summary>
	ipw80a6 hs = new ipw80a6();
	ipw80a6 ht = new ipw80a6();
	protected internal ipw80de hu = new ipw80de();
	/// <summary>
	/// Pending redirect location. While it is non-empty, cookie, header, progress and completion
	/// events are skipped.
	/// </summary>
	string hv = "";
	ipw80em hw = null;
	/// <summary>
	/// hx caps the cookie count in hr and hy caps the header entries in hz; -1 means no cap.
	/// </summary>
	int hx = -1;
	int hy = -1;
	protected internal nsoftware.core.j2cs.ipw80c hz = new nsoftware.core.j2cs.ipw80c();
	/// <summary>
	/// Decoder created for a compressed reply; the finally block of a(int) runs it over ht and then
	/// drops it.
	/// </summary>
	ipw80e7 ia = null;
	nsoftware.core.j2cs.ipw80w ib = null;
	nsoftware.core.j2cs.ipw80w ic = null;

/// <summary>
/// The listener is kept only when obj is an ipw80em; o() then puts the request fields into their
/// empty state.
/// </summary>
public ipw80t(object obj, object key)
	: base(obj, key) {

	if (obj is ipw80em) {
		hw = (ipw80em)obj;
	}

	o();
}

public void e(bool  v) 
{
	i = v;
	if (!v && cu()) {
		bu();
	}
}

public bool bw() 
{
	return i;
}

/// <summary>
/// Range value. q() raises 155 when it is set and the reply status is not 206.
/// </summary>
public void at(string  v) 
{
	hl = (v != null) ? v : ipw80fk.eo;
}

public string bt() 
{
	return hl;
}

/// <summary>
/// Each action method stores the URL through y and runs its action code through e(int); bd runs
/// code 4, which only resets state.
/// </summary>
public void @as(string  url) 
{
	y(url);
	e(6);
}

public virtual void by(string  url) 
{
	y(url);
	e(1);
}

public void aj(string  url) 
{
	y(url);
	e(3);
}

public void au(string  url) 
{
	y(url);
	e(2);
}

public void o(string  url) 
{
	y(url);
	e(5);
}

public void bd() 
{
	e(4);
}

/// <summary>
/// Linear search for the first cookie whose name matches under ipw80fa.b; returns -1 when none
/// matches.
/// </summary>
public int ad(string  name) 
{
	for (int i = 0; i < hr.af(); i++) {
		if (ipw80fa.b(name, k(i).f())) {
			return i;
		}
	}
	return -1;
}

/// <summary>
/// A new name is added with empty expiry, domain and path; an existing one only has the value of
/// its first match replaced.
/// </summary>
public void f(string  name, string  value) 
{
	int i = ad(name);
	if (i == -1) {
		hr.b(new ipw80ck(name, value, "", "", "", false));
	}
	else {
		k(i).a(value);
	}
}

public void a(nsoftware.core.j2cs.ipw80w value) 
{
	d(value);
	if (value != null) ft = ipw80fk.eo;
}

public void b(nsoftware.core.j2cs.ipw80w value) 
{
	c(value);
	if (value != null) fu = ipw80fk.eo;
}

/// <summary>
/// Looks up the proxy host and port for proto, then sets the ff type to 5 for http, 1 for https, 3
/// for socks, and 0 otherwise or when the host is empty or the port is 0.
/// </summary>
void h(string  proto) 
{

	if (aw.Length != 0 && proto.Length == 0) {
		ai();
	}
	aw = proto;

	// Parse the proxy URLs (if applicable).
	ff.a(g(proto));
	ff.a(f(proto));
	if (ff.b().Length == 0 || ff.c() == 0) {
		ff.b(0);
	}
	else if (proto.Equals("http")) {
		ff.b(5);
	}
	else if (proto.Equals("https")) {
		ff.b(1);
	}
	else if (proto.Equals("socks")) {
		ff.b(3);
	}
	else ff.b(0);

}

/// <summary>
/// Scans the ";"-separated list from ipw80de.b(). For "http=p1:80;socks=s1:1080" and proto "socks",
/// the first entry is skipped because it has "=" but not "socks=", and the second yields "s1".
/// </summary>
string g(string  proto) 
{
	int i, j;
	string s;
	if (!ipw80de.c()) return ipw80fk.eo;
	nsoftware.core.j2cs.ipw80g st = new nsoftware.core.j2cs.ipw80g(ipw80de.b(), ";");

	while (st.c()) {
		s = st.b();
		i = s.IndexOf("=");
		j = s.IndexOf(":");

		// An entry with a ":" but no "=", such as "p:8080", applies to every proto except socks.
		if (i < 0 && j > -1 && !proto.Equals("socks")) //Check for proto
			return ipw80fa.a(s, 0,  j);
		if (j > -1 && s.StartsWith((proto + "="))) //Proto specified
			return ipw80fa.a(s, i + 1, j);
	}

	return ipw80fk.eo;
}

/// <summary>
/// Uses the same matching rules as g(proto) and returns the number after the colon, for example
/// 1080 from "s1:1080". int.Parse throws on a non-numeric port.
/// </summary>
int f(string  proto) 
{
	int i, j;
	string s;
	if (!ipw80de.c()) return 0;
	nsoftware.core.j2cs.ipw80g st = new nsoftware.core.j2cs.ipw80g(ipw80de.b(), ";");
	while (st.c()) {
		s = st.b();
		i = s.IndexOf("=");
		j = s.IndexOf(":");
		if (j > -1 && ((i < 0 && !proto.Equals("socks")) || s.StartsWith((proto + "=")))) {
			return int.Parse(ipw80fa.a(s, j + 1));
		}
	}

	return 0;

}

/// <summary>
/// When ff.e() is 0 after the lookup, it tries the socks entry instead; an http match is copied
/// into hu and the ff type is set back to 0.
/// </summary>
public void av(string  url) 
{
	h(url);
	if (ff.e() == 0) { //No proxy with this proto
		//Look for socks-proxy
		h("socks");
	}
	else if (url.Equals("http")) {
		hu.a(ff.b());
		hu.a(ff.c());
		ff.b(0);
	}
}

/// <summary>
/// Validates the URL before connecting: an empty host raises 152, and unless base.ac holds the
/// scheme must pass ipw80fa.b against "http" or 153 is raised.
/// </summary>
void t() 
{
	if (gh.Length == 0) {
		throw new ipw80dh(152, "No server specified in URL.");
	}

	if (!base.ac && !ipw80fa.b(gg, "http")) {
		throw new ipw80dh(153, "Specified URLScheme is invalid.");

	}
	if (hu.h()) {
		av(gg);
	}

	// a0 and v receive the proxy host and port when a proxy is set and hu.j() is not 3; otherwise
	// they receive the server host and port.
	if (hu.d().Length > 0 && 3 != hu.j()) {
		a0(hu.d());
		v(hu.g());
	}
	else {
		a0(gh);
		v(ap);
	}
}

/// <summary>
/// Clears fr so r waits for a fresh status line; validation and cm() run only when cu() is false.
/// </summary>
void s() 
{
	fr = null;

	if (!cu()) {
		//Make sure URL info is valid
		t();
		cm();
	}
}

/// <summary>
/// Builds the request head, ending each line with ipw80fk.g and closing with one more, then encodes
/// it through q.b.
/// </summary>
public byte[] z(string  meth) 
{
	ho = meth;
	nsoftware.core.j2cs.ipw80a bt = new nsoftware.core.j2cs.ipw80a(meth + " ");
	bool noport = ap == 80; //omit port if default


	if (hu.d().Length > 0) {
		//If using proxy, use given target
		bt.a(gg + "://" + gh);
		if (!noport) {
			bt.a(":" + ap);
		}
	}
	// Host is left out only when the extra headers in gr begin with "host:"; a host header placed
	// later in gr is not detected.
	string head = (gr.Length > 4) ? ipw80fa.a(gr, 0, 5) : "";
	bool hasHost = ipw80fa.b(head, "host:");
	bt.a(gi + " HTTP/" + gt + ipw80fk.g);
	if (!hasHost) bt.a("Host: " + gh + ((noport) ? "" : ":" + ap) + ipw80fk.g);
	if (gl.Length > 0) {
		bt.a("Authorization: " + gl + ipw80fk.g);
	}
	if (hu.f().Length > 0) {
		bt.a("Proxy-Authorization: " + hu.f() + ipw80fk.g);
	}
	if (gm.Length > 0) {
		bt.a("Accept: " + gm + ipw80fk.g);
	}
	if (ge && u.Length > 0) {
		bt.a("Accept-Encoding: " + u + ipw80fk.g);
	}
	if (gn.Length > 0) {
		bt.a("From: " + gn + ipw80fk.g);
	}
	if (gu.Length > 0) {
		bt.a("User-Agent: " + gu + ipw80fk.g);
	}
	if (go.Length > 0) {
		bt.a("If-Modified-Since: " + go + ipw80fk.g);
	}
	if (gp.Length > 0) {
		bt.a("Referer: " + gp + ipw80fk.g);
	}
	if (gq.Length > 0) {
		bt.a("Pragma: " + gq + ipw80fk.g);
	}
	if (gt.Equals(fw)) {
		if (hl.Length > 0) {
			bt.a("Range: bytes=" + hl + ipw80fk.g);
		}
		if (!(i || j)) {
			bt.a("Connection: close" + ipw80fk.g);
		}
	}
	if (hr.af() > 0) {
		bt.a("Cookie: ").a(k(0).ToString());
		for (int n = 1; n < hr.af(); n++) {
			bt.a("; ").a(k(n).ToString());
		}
		bt.a(ipw80fk.g);
	}
	// Content-Length counts hk plus the stream length from cg(). It is written even at 0 for POST
	// and PUT so the server sees an empty body.
	long len = hk.Length + cg();
	if ((len > 0) && (hm.Length > 0)) {
		bt.a("Content-Type: " + hm + ipw80fk.g);
	}
	if (len > 0 || (fx == 2) || (fx == 5)) {
		bt.a("Content-Length: " + len + ipw80fk.g);
	}
	if (gr.Length > 0) {
		bt.a(gr);
	}
	bt.a(ipw80fk.g);
	return ((ipw80fk)this).q.b(bt.b());

}

/// <summary>
/// Sends the head only; r() sits in finally so the reply is still read when sending throws.
/// </summary>
void e(string  meth) 
{
	s();
	hq = z(meth);

	try {
		f(hq);
	}
	finally {
		r();
	}
}

/// <summary>
/// Sends the head, then hk, then the stream ft. Start and end progress events fire only when no
/// redirect is pending.
/// </summary>
void d(string  meth) 
{
	s();
	hq = z(meth);
	try {
		f(hq);

		long rlen = cg();

		//Now writing body (if any)
		long len = rlen + hk.Length;
		if (len != 0) {
			//Record how much data will be sent
			((ipw80fk)this).n[0].vb = len;
			base.m = 0;

			//Only notify of progress if we're not be redirected to a new URL.
			if (hv.Length == 0) {
				ch(0);
			}
			if (hk.Length != 0) {
				b(hk, 2);
			}


			if (rlen != 0) {
				b(ft, 2, 0, false);
			}

			if (hv.Length == 0) {
				cj(0);
			}

		}
	}
	finally {
		r();
	}
}

/// <summary>
/// Returns the second token of the status line, for example "404" from "HTTP/1.1 404 Not Found".
/// Any failure, including null, becomes error 151.
/// </summary>
protected internal string ac(string  statusline) 
{
	try {
		nsoftware.core.j2cs.ipw80g sp = new nsoftware.core.j2cs.ipw80g(statusline);
		sp.b();
		return sp.b();
	}
	catch (Exception) {
		string em = (statusline != null) ? "Http protocol error. Cannot parse status line \"" + statusline + "\"." : "Http protocol error. Cannot parse status line.";
		throw new ipw80dh(151, em);
	}
}

/// <summary>
/// Returns what follows the code and one character after it, for example "Not Found"; any exception
/// yields an empty string.
/// </summary>
protected internal string ag(string  statusline) {
	try {
		nsoftware.core.j2cs.ipw80g sp = new nsoftware.core.j2cs.ipw80g(statusline);
		sp.b();
		string tmp = sp.b();
		return ipw80fa.a(statusline, statusline.IndexOf(tmp) + tmp.Length + 1);
	} catch (Exception) {
		return ipw80fk.eo;
	}
}

void r() 
{

	try {
		//Skip interim 1xx responses
		while (fr == null || ac(fr).StartsWith("1")) {
			bk();
		}

		// A HEAD request stops once the body state is reached, because no body follows its
		// headers.
		while (cu() && (fy != 3) && !(fy == 2 && fx == 3)) {
			dd();
		}
		dd(); 
		q();
	}
	finally {
		if (hv.Length == 0) {
			cc();
		}
	}

	if (hv.Length == 0) {
		cj(1);
	}
}

/// <summary>
/// Checks the finished reply in order: challenges under scheme 3, the Range status, then any
/// non-2xx status, which raises 151 with the status text so a(int) can redirect or retry.
/// </summary>
void q() 
{
	string statusLine = ac(gs);


	if (gw.Length > 0 && 3 == base.l) {
		throw new ipw80dh(160, "Server requires authentication and AuthScheme was set to authNone.");
	}

	if (gx.Length > 0 && 3 == hu.k()) {

		throw new ipw80dh(160, "Server requires proxy authentication and proxy AuthScheme was set to authNone.");
	}

	if (hl.Length > 0 && !statusLine.Equals("206")) {
		string emessage = "Range operation is not supported by server. Set range to empty to retrieve the entire page.";
		throw new ipw80dh(155, emessage);
	}

	if (!statusLine.StartsWith("2")) {
		// hv is cleared unless all of these hold: the case is not GET or HEAD with 304 or 305, hp
		// is non-zero, and when hp is 2 the location is relative or uses the current scheme.
		if (!(!((fx == 1 || fx == 3) && (statusLine.Equals("304") || statusLine.Equals("305")))
		    && 0 != hp && (2 != hp || hv.IndexOf("://") == -1 || hv.StartsWith((gg + ":"))))) {
			hv = "";
		}

		// 303 turns the next attempt into a GET, so the redirected request carries no body.
		if (statusLine.Equals("303")) {
			fx = 1;
		}

		string emessage = "HTTP protocol error. " + ipw80fa.a(gs, gs.IndexOf(' ') + 1) + ".";
		throw new ipw80dh(151, emessage);
	}

}

/// <summary>
/// Parses A0 in base A1, for example "1a" in base 16 gives 26. Negative or unparseable values raise
/// 151.
/// </summary>
int a(string  A0, int A1) 
{
	try {
		int i = (A1 == 10) ? int.Parse(A0) : System.Convert.ToInt32(A0, A1);
		if (i >= 0) return i;
	}
	catch (Exception) {
	}

	string emessage = "HTTP protocol error. Value " + A0 + " not valid.";
	throw new ipw80dh(151, emessage);
}

/// <summary>
/// Extracts one parameter from a challenge. For A0 `Digest realm="x", nonce="abc"` and A1 "nonce",
/// i lands after the opening quote; there is no comma, so j becomes the index of the last quote and
/// "abc" is returned.
/// </summary>
internal static string a(string  A0, string  A1) 
{
	int i = 0;
	int j = -1;
	int q = 0;

	//Locate Field in A0
	i = A0.IndexOf(A1 + "=");
	if (i == -1) {
		return ipw80fk.eo;
	}


	//Parse value as delimited field or quoted string
	i += (A1.Length + 1);
	if (A0[i] == '"') {
		// q becomes 1 and i steps past the opening quote; commas are ignored until the closing
		// quote brings q back to 0.
		i += ++q;
	}
	for (int k = i; j == -1 && k < A0.Length; k++) {
		switch (A0[k]) {
			case ',':
				if (0 == q) {
					j = k;
				}
				// For realm the comma follows `"x"`, so j moves back onto the closing quote and
				// the value stays "x".
				if (j > 0 && A0[j - 1] == '"') {
					j--;
				}
				break;
			case '"':
				q--;
				break;
		}
	}
	// With no terminating comma the value runs to the end, minus the last character when it is
	// a closing quote.
	if (j == -1) j = (A0[A0.Length - 1] == '"') ? A0.Length - 1 : A0.Length;

	//Return field value
	return ipw80fa.a(A0, i, j);
}

/// <summary>
/// Records a challenge and sets j so the connection is kept for the next attempt. For NTLM or
/// Negotiate, gz is left empty when the header has no token.
/// </summary>
void a(string  A0) 
{
	if (A0.Length == 0) return;
	j = true;

	// Parse the authorization field.
	string aStr = A0.ToLower();
	if (aStr.StartsWith("ntlm") || aStr.StartsWith("negotiate")) {
		nsoftware.core.j2cs.ipw80g agst = new nsoftware.core.j2cs.ipw80g(A0);
		gy = agst.b(); //scheme
		try {
			gz = agst.b(); //token
		} catch (Exception) {
			gz = ipw80fk.eo;
		}
	} else {

		hb = a(A0, "qop");
		he = a(A0, "algorithm");
		if (he.Length == 0) he = "MD5";
		ha = a(A0, "realm");
		hc = a(A0, "nonce");
		hd = a(A0, "opaque");

		//pick best QOP
		if (hb.Length > 0) {
			string[] vals = ipw80fa.a(hb, ",", true);
			hb = "";
			for (int i = 0; i < vals.Length; i++) {
				if (vals[i].Equals("auth") || vals[i].Equals("auth-int")) {
					hb = vals[i];
					break; //break on first occurence
				}
			}
		}
		// A new cnonce is made from the challenge values and ipw80b.a(), hashed with type 6 (the
		// type a(un, up, cn) uses for MD5), and the nonce count restarts.
		if (hb.Length > 0 && !hf.StartsWith("*")) {
			hf = (hb + he + ha + hc + hd + nsoftware.core.j2cs.ipw80b.a());
			hf = a(6, hf);
			hg = 0;
		}
	}
}

public override void cz(byte[] A_0, bool A_1) {
	int j;

	// Data arrives one status line, header line or body block at a time, depending on fy.
	switch (fy) {
		// Clears the received length and both challenges, reads the status line into gs, and
		// reports version, code and reason through bz; an unparseable code is stored as a 151
		// error.
		case 0:
			base.n[1].vb = 0;
			gw = ipw80fk.eo;
			gx = ipw80fk.eo;

			// Initial chunk must contain Protocol/Version statusCode reasonPhrase\r\n.
			base.cz(A_0, A_1);
			fy = 1;
			gs = fr;

			hs.c();
			try {
				bz(be(), int.Parse(ac(gs)), ag(gs));
			} catch (FormatException) {
				string emessage = "Http protocol error. Cannot parse reponse code in \"" + gs + "\".";
				ag(new ipw80dh(151, emessage));
			} catch (ipw80dh e) {
				ag(e);
			}
			if (((ipw80fk)this).r != null) {
				((ipw80fk)this).f(((ipw80fk)this).r);
			}
			((ipw80cr)this).f(true);
			break;

		// A non-empty line is a header; it is saved in hs and, when no redirect is pending, in hz
		// up to hy entries.
		case 1:
			if (A_0.Length > 0) {
				//Server Headers

				hs.c(A_0).e(ipw80fk.l);

				//Get Name and Value
				string pair = ipw80fa.b(A_0);
				string name = ipw80bz.b(pair);
				string value = ipw80bz.a(pair);


				//Track Cookies
				if (hv.Length == 0) {
					if (!(hy != -1) || (hz.af() < hy)) {
						hz.b(new ipw80c7(name, value));
					}
					b1(name, value);
				}


				name = name.ToLower();
				//Check Location header to look for redirects
				if (name.StartsWith("location") && 0 != hp) {
					try {
						if (ac(gs).StartsWith("3")) hv = value;
					} catch (ipw80dh) {
					}
				}
				else if (name.StartsWith("proxy-connection")) {
					if (ipw80fa.b(value, "close")) {
						if (gv > 0) {
							gd = true;
						}
						d(false);
					}
				}
				else if (name.StartsWith("www-authenticate")) {
					string tmp = value.ToLower();
					if ((5 == base.l || 0 == base.l) && tmp.IndexOf("basic") > -1) {
						gw = value;
						a(gw);
					}
					else if ((5 == base.l || 1 == base.l) && tmp.IndexOf("digest") > -1) {
						gw = value;
						a(gw);
					}
					else if ((5 == base.l || 4 == base.l) && (tmp.IndexOf("ntlm") > -1 || tmp.IndexOf("negotiate") > -1)) {
						gw = value;
						a(gw);
					}

				}
				else if (name.StartsWith("proxy-authenticate")) {
					int i = hu.k();
					string tmp = value.ToLower();
					if ((5 == i || 0 == i) && tmp.IndexOf("basic") > -1) {
						gx = value;
						a(gx);
					}
					else if ((5 == i || 1 == i) && tmp.IndexOf("digest") > -1) {
						gx = value;
						a(gx);
					}
					else if ((5 == i || 4 == i) && (tmp.IndexOf("ntlm") > -1 || tmp.IndexOf("negotiate") > -1)) {
						gx = value;
						a(gx);
					}

				}
				else if (ge && name.StartsWith("content-encoding")) {
					if (value.IndexOf("gzip") > -1) {
						ia = new ipw80e7(this, ((ipw80fk)this).t);
						ia.a(ipw80e7.c);
					}
					else if (value.IndexOf("deflate") > -1) {
						ia = new ipw80e7(this, ((ipw80fk)this).t);
						ia.a(ipw80e7.aup);
					}
				}
				else if ((name.StartsWith("content-length") && fz == 0)) {
					try {
						gb = this.a(value, 10);
						base.n[1].vb = gb;
						fz = 1;
					}
					catch (ipw80dh v) {
						((ipw80fk)this).f(v);
						try {
							d(false);
						} catch (ipw80dh) {}
					}
				}
				else if (name.StartsWith("transfer-encoding")) {
					fz = 2;
				}
				else if (name.StartsWith("set-cookie")) {
					//An HTTP cookie. Track.
					nsoftware.core.j2cs.ipw80g ck = new nsoftware.core.j2cs.ipw80g(value, ";");
					//Initialize defaults
					string expr = "";
					string domn = "";
					string path = "";
					bool sec = false;

					string ckname = "";
					string ckval = "";
					//Get the Name/Value pair
					try {
						string tmp = ck.b().Trim();

						int j1 = tmp.IndexOf("=");
						ckname = ipw80fa.a(tmp, 0, j1);
						ckval = ipw80fa.a(tmp, j1 + 1);
						while (ck.c()) {
							tmp = ck.b().Trim();
							//Get attribute(s)/value pair(s)

							j1 = tmp.IndexOf("=");
							string attname = ipw80fa.a(tmp, 0, j1);
							string attval = ipw80fa.a(tmp, j1 + 1);

							if (ipw80fa.b(attname, "expires")) {
								expr = attval;
							}
							else if (ipw80fa.b(attname, "domain")) {
								domn = attval;
							}
							else if (ipw80fa.b(attname, "path")) {
								path = attval;
							}
							else if (ipw80fa.b(attname, "secure")) {
								sec = true;
							}
						}
					} catch (Exception) {}

					b2(ckname, ckval, expr, domn, path, sec);
				}
			}
			else {
				try {
					// A blank line after a 1xx status sends the parser back to state 0 for the
					// next status line.
					if (fr == null || ac(fr).StartsWith("1")) {
						fy = 0;
						fz = 0;
						break; //continue parsing
					}
				} catch (ipw80dh e) {
						((ipw80fk)this).f(e);
				}
				// Content-Length 0 finishes at once; any other framing moves on to the body.
				if (!(fz == 1 && gb == 0)) {
					fy = 2;
					if (hv.Length == 0) {
						if (cl() && int.Parse(ac(gs)) == 200) {
							ga = 2;
							if (fu.Length != 0) {
								try {
									((ipw80fp)this).b(0L);
								} catch (ipw80dh e) {
									ag(e);
									((ipw80fk)this).f(e);
								}
							}
						}
						else {
							ga = 1;
						}
						ch(1);
					}
				}
				else {
					fy = 3;
					a(ipw80fk.b, 0);
					break;
				}
				if (fz != 2) {
					// For example, gb 100 with c3() 4096 asks for 100 bytes, so the next read
					// stops at the body's end.
					j = (fz == 1 && gb < c3()) ? gb : c3();
					a(ipw80fk.b, j);
				}
			}
			break;

		case 2:
			if (fz == 2 && A_1) { //transferMode = CHUNKED
				if (A_0.Length > 0) {
					try {
						// The chunk size line is hex, for example "1a" means 26 bytes, and "0"
						// starts the trailers.
						gb = this.a(ipw80fa.b(A_0).Trim(), 16);
						if (gb == 0) { //last chunk
							fz = 4;
						}
						else {
							fz = 3; //chunk
							a(ipw80fk.b, gb);
						}
					}
					catch (ipw80dh e) {
						((ipw80fk)this).f(e);
						try {
							d(false);
						} catch (ipw80dh) {}
					}
				}
			}
			else if (fz == 4) {
				if (A_0.Length > 0) {
					//Read trailers
					hs.c(A_0).e(ipw80fk.l);

					//Get Name and Value
					string pair = ipw80fa.b(A_0);
					string name = ipw80bz.b(pair);
					string value = ipw80bz.a(pair);


					//Track Cookies
					if (hv.Length == 0) {
						if (!(hy != -1) || (hz.af() < hy)) hz.b(new ipw80c7(name, value));
						b1(name, value);
					}
				}
				else {
					fy = 3;
				}
			}
			else {
				if (hv.Length == 0) {
					if (ga == 1) {
						// The stored amount is clipped by the limit and the chunk size. With a0
						// 65536, gc 65000 and 1000 bytes arriving, only 536 are kept.
						j = A_0.Length;
						if (a0 > 0) { //Content-length/chunk-length may specify an unlimited document
							j = System.Math.Min(j, (int)(a0 - gc));
						}
						if (fz == 3) {
							j = System.Math.Min(j, gb);
						}
						if (j > 0) {
							gc += j;
							ht.b(A_0, 0, j);
						}
						ci(1, gc, A_0);
					}
					else if (ga == 2) {
						try {
							a(A_0, ipw80fk.b);
							gc += A_0.Length;
							ci(1, gc, ipw80fk.b);
						}
						catch (ipw80dh ie) {
							ga = 0;
							ag(ie);
							((ipw80fk)this).f(ie);
						}
					}
				}

				// Only the bytes still expected are subtracted, so gb never drops below 0.
				if (fz == 1 || fz == 3) gb -= System.Math.Min(A_0.Length, gb);
				//End of document either indicated by zero byte chunk or connection close (signalled by empty A0)
				switch (fz) {
					// A finished chunk returns to waiting for the next size line; a finished
					// Content-Length body marks the reply complete.
					case 3:
						if (gb == 0) {
							fz = 2;
							a(ipw80fk.l, 0);
						}
						else if (gb < c3()) {
							a(ipw80fk.b, gb);
						}
						break;

					case 1:
						if (gb == 0) {
							fy = 3;
							a(ipw80fk.l, 0);
						}
						else if (gb < c3()) {
							a(ipw80fk.b, gb);
						}
						break;
				}
			}
			break;
	}
}

/// <summary>
/// base.p is switched off, given the data and count, and switched on again, so both values take
/// effect together.
/// </summary>
void a(byte[] data, int task) 
{

	base.p.a(false);
	base.p.d(data);
	base.p.e(task);
	base.p.a(true);
}

protected internal virtual void ai() 
{
	o();
}

/// <summary>
/// Resets the port to 80, the body, every URL, header and Digest string, proxy credentials and
/// cookies; j follows scheme 4.
/// </summary>
void o() 
{
	ap = 80;
	hk = ipw80fk.b;
	gf = gg = gh = gi = hm = gm = gn = go = gp = gq = gr = gs = ft = fu = hn = hv = hl = hb = he = ha = hc = hd = hf = "";
	j = base.l == 4;
	hu.d("");
	hu.b("");
	hu.aee = "";
	gj = gk = gl = ipw80fk.eo;
	hr.d(0);
}

internal void au() {
	base.au();
	k(ipw80fk.l);
	gb = 0;
	gc = 0;
	fz = 0;
	ga = 0;
}

public bool az() 
{
	return fx == 0;
}

/// <summary>
/// Applies hv: an absolute value replaces the URL; a relative value replaces the path when it
/// starts with "/", otherwise it is resolved against gi's directory ("/a/b.html" plus "c.html"
/// gives "/a/c.html").
/// </summary>
bool h() 
{
	string oldHost = bf();

	//Resolve relative Href into absolute URL
	string abs = (bl() + "://" + bf() + ":" + a1() + a3());
	if (hv.IndexOf("://") != -1) {
		//absolute
		y(hv);
	}
	else {
		//relative
		string abso = (hv.StartsWith("/") ? hv : (ipw80fa.a(gi, 0, gi.LastIndexOf("/") + 1) + hv));
		w(abso);
	}

	//if the URL changed and points to another host, drop the connection
	if (!abs.Equals(bl() + "://" + bf() + ":" + a1() + a3())) {
		if (!oldHost.Equals(bf())) {
			d(false);
		}
	}
	else {
		//redirect to the same URL
		ag(new ipw80dh(151, "HTTP protocol error."));
		d(false);
	}
	return !abs.Equals(bl() + "://" + bf() + ":" + a1() + a3());
}

/// <summary>
/// cancel starts true and the b0 listener may set it false to refuse the redirect; error 202 is
/// stored when h() finds the same URL.
/// </summary>
bool g() 
{
	if (hv.Length != 0) {
		bool[] cancel = new bool[] {true};
		b0(hv, cancel);
		if (cancel[0]) {
			ag(null);
			if (!h()) {
				string emessage = "Redirection header is pointing to the same URL. Aborting redirection.";
				ag(new ipw80dh(202, emessage));
			}
		}
	}

	return ((ipw80fk)this).r == null;
}

/// <summary>
/// Uses the proxy challenge and proxy scheme when gw is empty, otherwise the server ones. Only
/// Digest on a first try (gv == 0) and NTLM or Negotiate with a token still pending call ag(null),
/// and the result is true only when r is then null.
/// </summary>
bool f() 
{
	//First step handle mechanics
	if ((gw.Length != 0 || gx.Length != 0) && !gd) {
		bool serverauth = (gw.Length == 0);
		string authhead = (serverauth ? gx.ToLower() : gw.ToLower());

		//Select scheme
		int scheme = (serverauth ? hu.k() : base.l);

		switch (scheme) {
			case 0:
			case 2:
				break;
			case 1:
				//Wants to retry after 1st failed attempt, not a problem
				if (authhead.StartsWith("digest")) {
					if (gv == 0) ag(null);
				}
				break;
			case 4:
				if (authhead.StartsWith("ntlm") || authhead.StartsWith("negotiate")) {
					if (serverauth) {
						if (!(hu.aee.Length != 0 && gz.Length == 0))
							ag(null);
					} else {
						if (!(gl.Length != 0 && gz.Length == 0))
							ag(null);
					}
				}
				break;

			case 5:
				break;

		}
	}

	return ((ipw80fk)this).r == null;
}

/// <summary>
/// gv counts credential retries within one action and is reset however the action ends.
/// </summary>
public void e(int A_0) 
{
	try {
		a(A_0);
	}
	finally {
		gv = 0; //Reset
	}
}

void a(int A_0) 
{
	//Validate
	if (A_0 == 0) {
		bu();
	}
	else {
		// Only one action may run at a time; a second call raises 143.
		if (fx != 0) {
			throw new ipw80dh(143, "Busy performing other action.");
		}
		fx = A_0;

		try {
			while (true) {
				au();
				gs = "";
				hv = ipw80fk.eo;
				fy = 0;
				hs.c();
				ht.c();
				// Records cu() before sending; when such an attempt gets no status line and fr is
				// null, the attempt is repeated.
				bool queued = cu();

				try {
					a();
					b();
					// Credentials are rebuilt before each attempt; a pending challenge with no
					// header built raises 160.
					if (gw.Length > 0 && gl.Length == 0) {
						string emessage = "Server requires authentication but valid authorization credentials could not be found.";
						throw new ipw80dh(160, emessage);
					}
					if (gx.Length > 0 && hu.aee.Length == 0) {
						string emessage = "Server requires proxy authentication but valid proxy authorization credentials could not be found.";
						throw new ipw80dh(160, emessage);
					}
					switch (fx) {
						case 1:
							e(hn.Length > 0 ? hn : "GET");
							break;
						case 2:
							d(hn.Length > 0 ? hn : "POST");
							break;
						case 5:
							d(hn.Length > 0 ? hn : "PUT");
							break;
						case 3:
							e(hn.Length > 0 ? hn : "HEAD");
							break;
						case 6:
							e(hn.Length > 0 ? hn : "DELETE");
							break;
						case 4:
							ai();
							break;
					}
				}
				catch (ipw80dh v) {
					ag(v);
				}

				if (gs.Length == 0 && queued && fr == null) {
					continue;
				}
				if (((ipw80fk)this).r != null) {
					// 151 and 32000 first try a redirect, which resets gv, then a credential
					// retry, which raises gv; 201 calls d(false).
					switch (((ipw80fk)this).r.b()) {
						case 151:
						case 32000: //Server responded with a status that explicitly indicates redirect

							if (g()) {
								gv = 0;
								continue;
							}
							if (f()) {
								gv++;
								continue;
							}
							break;
						case 201:
							d(false); //keep-alive breakpoint reached
							break;
					}
				}
				break;
			}
		}
		finally {
			// The action always ends idle with no pending redirect or challenge, and compressed
			// body bytes in ht are replaced by the decoded result.
			fx = 0;
			by();
			hv = ipw80fk.eo;
			gw = ipw80fk.eo;
			gx = ipw80fk.eo;

			if (ia != null) {
				ht.a(ia.a(ht.f()));
				ia = null;
			}
		}
		dl();
	}

}

public string bs() 
{
	return gf;
}

public void y(string url) 
{
	gf = ipw80fa.h(url);
	string urlPrefix = gf.ToLower().Trim();
	int cc = urlPrefix.IndexOf("://");
	hi = cc != -1;
	cc = cc == -1 ? 0 : cc + 3;

	int portIndex = urlPrefix.IndexOf(":", cc);
	int uriIndex = urlPrefix.IndexOf("/", cc);
	if  (portIndex != -1 && (-1 == uriIndex || portIndex < uriIndex)) {
		hh = true;
	}
	else hh = false;

	if (-1 != uriIndex) {
		hj = true;
	} else hj = false;

	e();

}

/// <summary>
/// When UriBuilder rejects gf, the text is passed to ipw80ej unchanged.
/// </summary>
void e() 
{
	ipw80ej u = null;
	try {
		u = new ipw80ej(new System.UriBuilder(gf));
	} catch (Exception) {}
	if (u == null) { //Unabled to circumvent severe Uri class exceptions
		u = new ipw80ej(gf); //Carry on with possibly-invalid Url
	}
	a(u);
}

void d() 
{
	ipw80ej u = null;
	// A leading "/" is added; a path containing "?" skips UriBuilder and takes the direct ipw80ej
	// constructor.
	if (!gi.StartsWith("/")) {
		gi = "/" + gi;
	}
	try {
		int i = gi.IndexOf('?'); //query-param start
		if (-1 == i) u = new ipw80ej(new System.UriBuilder(gg, gh, ap, gi));
	}
	catch (Exception) {}

	if (u == null) { //Unabled to circumvent severe Uri class exceptions
		u = new ipw80ej(gg, gh, ap, gi); //Carry on with possibly-invalid Uri
	}
	a(u);
}

/// <summary>
/// A host change during a redirect clears Digest state. A live connection to a different scheme,
/// host or port calls d(false). gf is rebuilt from only the parts the caller gave, so "example.com"
/// stays "example.com".
/// </summary>
void a(ipw80ej u) 
{
	if ((gh != u.b) && (hv.Length > 0)) {
		c();
	}
	if (cu() && !(gh.Equals(u.b) && gg.Equals(u.a) && ap == u.c)) {
		try {
			d(false);
		} catch (ipw80dh) {}
	}
	gg = u.a;
	gh = u.b;
	try {
		// A URL without a port gets 80; ap is then read back from c2().
		v(u.c != -1 ? u.c : 80);
	}
	catch (ipw80dh) {}
	ap = c2();

	gi = u.d;
	if (gi.Length == 0) {
		gi = "/";
	}

	nsoftware.core.j2cs.ipw80a js = new nsoftware.core.j2cs.ipw80a();
	if (hi) {
		js.a(gg).a("://");
	}
	js.a(gh);
	if (hh) {
		js.a(':').a((object)ap);
	}
	if (hj) {
		js.a(gi);
	}
	gf = js.b();
	gw = gx = ipw80fk.eo;
}

public string bl() 
{
	return gg;
}

public void am(string  s) 
{
	gg = ipw80fa.h(s);
	hi = gg.Length > 0;
	d();
}

public string bf() 
{
	return gh;
}

public void ao(string  s) 
{
	gh = (s) != null ? s : ipw80fk.eo;
	d();
}

public int a1() 
{
	return ap;
}

/// <summary>
/// An explicit port sets hh so the rebuilt gf shows it.
/// </summary>
public void m(int  i) 
{
	ap = i;
	hh = true;
	d();
}

public string a3() 
{
	return gi;
}

public void w(string  s) 
{
	gi = ipw80fa.h(s);
	hj = gi.Length > 0;
	d();
}

public ipw80de bh() 
{
	return hu;
}

public void a(ipw80de value) 
{
	hu = value;
}

public byte[] bn() 
{
	return hk;
}

public void b(byte[] value) 
{
	hk = ipw80fa.g(value);
}

public string ag() 
{
	return hm;
}

public void p(string  value) 
{
	hm = (value != null) ? value : ipw80fk.eo;
}

public bool ba() 
{
	return ge;
}

public void c(bool  value) 
{
	ge = value;
}

/// <summary>
/// Builds the Authorization value from current settings before returning it.
/// </summary>
public string a9() 
{
	a();
	return gl;
}

/// <summary>
/// Drops Digest parameters and the Authorization value, keeping a "*" cnonce.
/// </summary>
void c() 
{
	he = (hd = (hc = (hb = (ha = ipw80fk.eo))));
	if (!hf.StartsWith("*")) hf = ipw80fk.eo;
	gl = ipw80fk.eo;
}

/// <summary>
/// Builds the proxy credential in hu.aee: Basic when a user or password is set, Digest only after a
/// nonce is known, and NTLM or Negotiate only after a proxy challenge.
/// </summary>
void b() 
{
	switch (hu.k()) {
		case 0:
			hu.aee = ipw80fk.eo;
			if (hu.e().Length != 0 || hu.i().Length != 0) hu.aee = "Basic " + ipw80fa.a(1, hu.e() + ipw80fk.h + hu.i());
			break;
		case 1:
			hu.aee = ipw80fk.eo;
			if ((hu.e().Length != 0 || hu.i().Length != 0) && hc.Length > 0) hu.aee = b(hu.e(), hu.i(), gx);
			break;
		case 4:
			hu.aee = ipw80fk.eo;
			if (gx.Length != 0) {
				hu.aee = gy + " " + a(gy, hu.e(), hu.i(), gh, gz);
			}
			break;
	}

}

/// <summary>
/// Builds gl for the server with the same rules as b(), using gj, gk and the server challenge gw.
/// </summary>
void a() 
{
	switch (base.l) {
		case 0:
			gl = ipw80fk.eo;
			if (gj.Length != 0 || gk.Length != 0) gl = "Basic " + ipw80fa.a(1, gj + ipw80fk.h + gk);
			break;
		case 1:
			gl = ipw80fk.eo;
			if ((gj.Length != 0 || gk.Length != 0) && hc.Length > 0) gl = b(gj, gk, gw);
			break;
		case 4:
			gl = ipw80fk.eo;
			if (gw.Length != 0) {
				gl = gy + " " + a(gy, gj, gk, gh, gz);
			}
			break;
	}

}

string b(string  u, string  p, string  hdr) 
{
	if (hdr.Length == 0) return ipw80fk.eo;

	nsoftware.core.j2cs.ipw80a buf = new nsoftware.core.j2cs.ipw80a("Digest username=\"" + u + "\"");
	buf.a(", realm=\"" + ha + "\"");

	if (hb.Length > 0) buf.a(", qop=\"" + hb + "\"");
	buf.a(", algorithm=\"" + he + "\"");
	buf.a(", uri=\"" + a3() + "\"");
	buf.a(", nonce=\"" + hc + "\"");

	//Nonce count
	byte[] nc = ipw80fa.a(8, ipw80fa.a(hg += 1, 4));
	buf.a(", nc=" + ipw80fa.c(nc));
	string cn = hf;
	if (cn.StartsWith("*")) cn = ipw80fa.a(cn, 1);
	buf.a(", cnonce=\"" + cn + "\"");
	buf.a(", response=\"" + a(u, p, cn) + "\"");

	if (hd.Length > 0) buf.a(", opaque=\"" + hd + "\"");

	return buf.b();
}

/// <summary>
/// HA1 hashes user, realm and password joined by ipw80fk.h; MD5-sess hashes that again with nonce
/// and cnonce. HA2 is method and uri, plus the body hash for auth-int. The result hashes HA1 joined
/// with nonce, optional count, cnonce, qop and hashed HA2.
/// </summary>
string a(string  un, string  up, string  cn) 
{
	int scheme = -1;
	string h1 = ipw80fk.eo;

	if (he.StartsWith("MD5")) {
		scheme = 6;
		h1 = un + ipw80fk.h + ha + ipw80fk.h + up;
		if (he.Equals("MD5-sess")) {
			h1 = a(scheme, h1) + ipw80fk.h + hc + ipw80fk.h + cn;
		}
	}

	string ha2 = ho + ipw80fk.h + a3();
	if (ipw80fa.b(hb, "auth-int")) ha2 += ipw80fk.h + a(scheme, ipw80fa.c(bn()));

	string h2 = hc + ipw80fk.h;
	if (hb.Length > 0) {
		string nc = ipw80fa.c(ipw80fa.a(8, ipw80fa.a(hg, 4)));
		h2 = h2 + nc + ipw80fk.h + cn + ipw80fk.h + hb + ipw80fk.h;
	}
	h2 += a(scheme, ha2);

	h1 = a(scheme, a(scheme, h1), h2);

	return h1;
}

/// <summary>
/// Chains ipw80fa.d, ipw80fa.a(type) and ipw80fa.a(8) and returns ipw80fa.c of the result; the
/// three-argument form joins its values with ipw80fk.h first.
/// </summary>
static string a(int type, string val) 
{
	byte[] b = ipw80fa.d(val);
	b = ipw80fa.a(type, b);
	b = ipw80fa.a(8, b);
	return ipw80fa.c(b);
}

static string a(int type, string val1, string val2) 
{
	return a(type, val1 + ipw80fk.h + val2);
}

public string bm() 
{
	return gj;
}

public void ah(string  value) 
{
	gj = ipw80fa.h(value);
}

public string ay() 
{
	return gk;
}

public void al(string  value) 
{
	gk = ipw80fa.h(value);
}

/// <summary>
/// Setting Authorization directly selects scheme 2, which a() leaves alone, so gl is sent as given.
/// </summary>
public void aq(string  v) 
{
	gl = ipw80fa.h(v);
	base.l = 2;
}

public int ax() 
{
	return base.l;
}

/// <summary>
/// Changing the scheme clears user, password and Authorization; j is recomputed from scheme 4 every
/// time.
/// </summary>
public void n(int  value) 
{
	if (base.l != value) {
		base.l = value;
		gl = (gk = (gj = ""));
	}
	j = base.l == 4;
}

public string bb() 
{
	return gm;
}

public void ab(string  value) 
{
	gm = (value != null) ? value : ipw80fk.eo;
}

public string a8() 
{
	return gn;
}

public void x(string  value) 
{
	gn = (value != null) ? value : ipw80fk.eo;
}

public string bg() 
{
	return gu;
}

public void af(string  value) 
{
	gu = (value != null) ? value : ipw80fk.eo;
}

public string a6() 
{
	return go;
}

public void aa(string  value) 
{
	go = (value != null) ? value : ipw80fk.eo;
}

public string bc() 
{
	return gp;
}

public void an(string  value) 
{
	gp = (value != null) ? value : ipw80fk.eo;
}

public string bo() 
{
	return gq;
}

public void ak(string  value) 
{
	gq = (value != null) ? value : ipw80fk.eo;
}

public string v() 
{
	return gr;
}

public void n(string  value) 
{
	gr = ipw80fp.a(value);
}

public string br() 
{
	return gs;
}

public string be() 
{
	return gt;
}

public void ae(string  value) 
{
	gt = (value != null) ? value : ipw80fk.eo;
}

public int bp() 
{
	return hp;
}

public void o(int  value) 
{
	hp = value;
}

public long a5() 
{
	return a0;
}

public void a(long  v) 
{
	// Negatives are stored as 0, which cz treats as no limit.
	a0 = v >= 0 ? v : 0;
}

public nsoftware.core.j2cs.ipw80c bq() 
{
	return hr;
}

public ipw80ck k(int A_0) 
{
	l(A_0);
	return (ipw80ck) hr.c(A_0);
}

/// <summary>
/// Out-of-range indexes raise 156; an empty slot is filled with a blank cookie so k never returns
/// null.
/// </summary>
internal void l(int A_0) 
{
	if (A_0 < 0 || A_0 >= hr.af()) {
		throw new ipw80dh(156, "Invalid cookie index.");
	}

	if (hr.c(A_0) == null) {
		hr.a(new ipw80ck(), A_0);
	}
}

public nsoftware.core.j2cs.ipw80c a2() 
{
	return hz;
}

public string bi() 
{
	return hn;
}

public void ar(string  value) 
{
	hn = ipw80fa.h(value);
}

public byte[] a4() 
{
	return ht.f();
}

public string a7() 
{
	return hs.d();
}

protected internal override string cf(ipw80an A_0) 
{
	// Each branch returns the current value when A_0.a() is false and otherwise applies the new
	// one; unknown names go to the base class.
	if (A_0.a("HttpVersion")) {
		if (!A_0.a()) return be();
		ae(A_0.f());
	} else if (A_0.a("AllowHTTPCompression")) {
		if (!A_0.a()) return "" + ba();
		c(A_0.d());
	} else if (A_0.a("UserAgent")) {
		if (!A_0.a()) return bg();
		af(A_0.f());
	} else if (A_0.a("Authorization")) {
		if (!A_0.a()) return a9();
		aq(A_0.f());
	} else if (A_0.a("TransferredDataLimit")) {
		if (!A_0.a()) return ipw80fk.eo + a0;
		// Assigned directly, so a negative value is not clamped, but cz still treats it as no
		// limit.
		a0 = A_0.e();
	} else if (A_0.a("KeepAlive")) {
		if (!A_0.a()) return ipw80fk.eo + bw();
		e(A_0.d());
	} else if (A_0.a("ProxyAuthScheme")) {
		if (!A_0.a()) return ipw80fk.eo + hu.k();
		hu.b(A_0.b());
	} else if (A_0.a("ProxyAuthorization")) {
		if (!A_0.a()) return hu.f();
		hu.c(A_0.f());
	} else if (A_0.a("ProxyPassword")) {
		if (!A_0.a()) return hu.i();
		hu.b(A_0.f());
	} else if (A_0.a("ProxyUser")) {
		if (!A_0.a()) return hu.e();
		hu.d(A_0.f());
	} else if (A_0.a("ProxyServer")) {
		if (!A_0.a()) return hu.d();
		hu.a(A_0.f());
	} else if (A_0.a("ProxyPort")) {
		if (!A_0.a()) return ipw80fk.eo + hu.g();
		hu.a(A_0.b());
	} else if (A_0.a("IfModifiedSince")) {
		if (!A_0.a()) return a6();
		aa(A_0.c());
	} else if (A_0.a("LocalFile")) {
		if (!A_0.a()) return bv();
		ai(A_0.c());
	} else if (A_0.a("MaxHTTPCookies")) {
		if (!A_0.a()) return ipw80fk.eo + hx;
		hx = A_0.b();
	} else if (A_0.a("MaxHeaders")) {
		if (!A_0.a()) return ipw80fk.eo + hy;
		hy = A_0.b();
	} else if (A_0.a("AcceptEncoding")) {
		if (!A_0.a()) return ipw80fk.eo + u;
		u = A_0.f();
	} else {
		return base.cf(A_0);
	}

	return ipw80fk.eo;
}

/// <summary>
/// These overrides forward events to hw only when a listener was given to the constructor.
/// </summary>
public override void cw(int task, string statusLine) {
	if (hw != null) hw.a(task, statusLine);
}

public override void cx(string host, int port, string resource, string param) {
	if (hw != null) hw.a(host, port, resource);
}

public override void cy(int task, string description) {
	if (hw != null) {
		hw.b(task, description);
	}
}

public override void ch(int task) {
	if (hw != null) hw.a(task);
}

public override void ci(int task, long progress, byte[] data) {
	if (hw != null) hw.a(task, progress, base.n[task].a(progress), data);
}

public override void cj(int task) {
	if (hw != null) hw.b(task);
}

public override void ck(int task, string description) {
	if (hw != null) hw.c(task, description);
}

public virtual void b1(string field, string value) {
	// Header events are skipped while an error is stored in r.
	if (hw != null && ((ipw80fk)this).r == null) hw.a(field, value);
}

public virtual void bz(string version, int statusCode, string reason) {
	if (hw != null) hw.b(version, statusCode, reason);
}

public virtual void b2(string name, string value, string expires, string domain, string path, bool secure) {
	// Received cookies are stored in hr up to hx even without a listener, so z sends them on later
	// requests.
	if (hx == -1 || hr.af() < hx) {
		ipw80ck ck  = new ipw80ck(name, value, expires, domain, path, secure);
		hr.b(ck);
	}

	if (hw != null && ((ipw80fk)this).r == null) {
		hw.a(name, value, expires, domain, path, secure);
	}
}

public virtual void b0(string location, bool[] cancel) {
	if (hw != null) hw.a(location, cancel);
}
}
} //namespace
