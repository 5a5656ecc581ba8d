// Stand-in for the library's missing internals: the helper, record and event-interface classes
// the engines use (ipw80*). Only the members the present code calls. Records keep their fields;
// ipw80fa holds the plain string/byte/number helpers; members that would be the vendor's
// protocol logic raise Missing.Code().
namespace nsoftware.core {
// Other name of the j2cs string buffer, as the core files name it.
internal class ipw80a : j2cs.ipw80a { public ipw80a() { } public ipw80a(string s) : base(s) { } }
/// <summary>Proxy settings record (ProxyServer, ProxyPort, ProxyUser, ProxyPassword, ProxyAuthScheme...).</summary>
internal class ipw80de : System.ICloneable {
  string server = "", user = "", password = "", authorization = "";
  int port, authScheme, ssl; bool autoDetect;
  internal string aee = "";  // Proxy-Authorization value built for the current request
  public string d() { return server; }        public void a(string v) { server = v ?? ""; }
  public int g() { return port; }             public void a(int v) { port = v; }
  public string e() { return user; }          public void d(string v) { user = v ?? ""; }
  public string i() { return password; }      public void b(string v) { password = v ?? ""; }
  public string f() { return authorization; } public void c(string v) { authorization = v ?? ""; }
  public int k() { return authScheme; }       public void b(int v) { authScheme = v; }
  public bool h() { return autoDetect; }      public void a(bool v) { autoDetect = v; }
  public int j() { return ssl; }              public void c(int v) { ssl = v; }
  public object Clone() { return MemberwiseClone(); }
  // The proxy configured for the machine (Internet settings in the registry), through ipw80b2.
  const string Settings = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
  public static bool c() { return new ipw80b2().a(Settings, "ProxyEnable") == "1"; }
  public static string b() { return new ipw80b2().a(Settings, "ProxyServer"); }
}
internal class ipw80ck {
  internal string _Name = "";
  internal string _Value = "";
  public string f() { return _Name; }
  public ipw80ck(string p0, string p1, string p2, string p3, string p4, bool p5) { }
  public void a(string p0) { _Value = p0; }
  public ipw80ck(string p0, string p1) { _Name = p0; _Value = p1; }
  public string g() { return ""; }
  public string b() { return ""; }
  public void b(string p0) { _Name = p0; }
  public string d() { return ""; }
  public bool e() { return default; }
  public string a() { return _Value; }
  public object c() { throw Missing.Code(); }
  public ipw80ck() { }
}
/// <summary>One configuration setting: "Name" reads it, "Name=value" writes it.</summary>
internal class ipw80an {
  internal readonly string Name, Value;
  readonly bool read;
  public ipw80an(string setting) {
    setting = setting ?? "";
    int i = setting.IndexOf('=');
    read = i < 0;
    Name = (read ? setting : setting.Substring(0, i)).Trim();
    Value = read ? "" : setting.Substring(i + 1);
  }
  public bool a(string name) { return string.Equals(Name, name, System.StringComparison.OrdinalIgnoreCase); }
  public bool a() { return read; }
  public string c() { return Value; }
  public string f() { return Value; }
  public int b() { return (int)e(); }
  public long e() {
    long v;
    if (!long.TryParse(Value.Trim(), out v)) throw new ipw80dh(201, "Invalid value for " + Name + ": '" + Value + "'.");
    return v;
  }
  public bool d() { string v = Value.Trim(); return v == "1" || v.Equals("true", System.StringComparison.OrdinalIgnoreCase); }
}
/// <summary>Growable byte buffer (append, search for a terminator, remove, read as text).</summary>
internal class ipw80a6 {
  byte[] data = new byte[256]; int count;
  public int b() { return count; }
  public void c() { count = 0; }
  public byte[] e() { return f(); }
  public byte[] f() { byte[] r = new byte[count]; System.Array.Copy(data, r, count); return r; }
  public string d() { return ipw80fa.c(data, 0, count); }
  public string a() { return d(); }
  void Room(int n) { if (count + n > data.Length) System.Array.Resize(ref data, System.Math.Max(data.Length * 2, count + n)); }
  public ipw80a6 c(byte[] b, int offset, int length) { Room(length); System.Array.Copy(b, offset, data, count, length); count += length; return this; }
  public ipw80a6 b(byte[] b, int offset, int length) { return c(b, offset, length); }
  public ipw80a6 c(byte[] b) { return c(b, 0, b.Length); }
  public ipw80a6 e(byte[] b) { return c(b, 0, b.Length); }
  public ipw80a6 a(byte[] b) { count = 0; return c(b); }
  public ipw80a6 c(string s) { return c(ipw80fa.d(s)); }
  public ipw80a6 e(string s) { return c(ipw80fa.d(s)); }
  public ipw80a6 a(string s) { return c(ipw80fa.d(s)); }
  public ipw80a6 b(string s) { return c(ipw80fa.d(s)); }
  public ipw80a6 a(byte v) { Room(1); data[count++] = v; return this; }
  public ipw80a6 e(int v) { return a((byte)v); }
  public ipw80a6 a(long v) { return c(v.ToString()); }
  // Removes length bytes from offset.
  public void a(int offset, int length) { System.Array.Copy(data, offset + length, data, offset, count - offset - length); count -= length; }
  // Appends b and returns the index where the terminator ipw80fk.l first occurs, or -1.
  public int d(byte[] more) { c(more); return b(data, ipw80fk.l, 0, count); }
  public static bool b(byte[] b, byte[] prefix) { if (b.Length < prefix.Length) return false; for (int i = 0; i < prefix.Length; i++) if (b[i] != prefix[i]) return false; return true; }
  public static bool b(byte[] bytes, string prefix) { return b(bytes, ipw80fa.d(prefix)); }
  // Index of pattern in b[start..start+length), or -1.
  public static int b(byte[] b, byte[] pattern, int start, int length) {
    for (int i = start; i + pattern.Length <= start + length; i++) {
      int j = 0; while (j < pattern.Length && b[i + j] == pattern[j]) j++;
      if (j == pattern.Length) return i;
    }
    return -1;
  }
}
internal interface ipw80em {
  void a(int p0, string p1);
  void a(string p0, string p1);
  void a(string p0, bool[] p1);
  void a(string p0, int p1, string p2);
  void a(string p0, string p1, string p2, string p3, string p4, bool p5);
  void a(int p0);
  void a(int p0, long p1, int p2, byte[] p3);
  void b(int p0, string p1);
  void b(int p0);
  void b(string p0, int p1, string p2);
  void c(int p0, string p1);
}
/// <summary>Decompresses an HTTP body (c gzip, aup deflate).</summary>
internal class ipw80e7 {
  internal static readonly int c = 1, aup = 2;
  public ipw80e7(ipw80t owner, object syncRoot) { }
  public void a(int format) { }
  public byte[] a(byte[] data) { throw Missing.Code(); }
}
internal interface ipw80fr {
  void a(int p0);
}
internal interface ipw80fg {
  void b(int p0);
  void a(int p0, string p1);
  void a(int p0);
  void a(int p0, long p1, int p2, byte[] p3);
}
internal class ipw80dg {
  internal string _AuthorEmail = "";
  internal string _AuthorName = "";
  internal string _AuthorUri = "";
  internal string _CategoryLabel = "";
  internal string _CategoryScheme = "";
  internal string _CategoryTerm = "";
  internal string _Content = "";
  internal int _ContentTextType;
  internal string _ContributorEmail = "";
  internal string _ContributorName = "";
  internal string _ContributorUri = "";
  internal string _EntryXML = "";
  internal string _Id = "";
  internal string _LinkHref = "";
  internal string _LinkHrefLang = "";
  internal string _LinkLength = "";
  internal string _LinkRel = "";
  internal string _LinkTitle = "";
  internal string _LinkType = "";
  internal string _Published = "";
  internal string _Rights = "";
  internal string _Source = "";
  internal string _Summary = "";
  internal int _SummaryTextType;
  internal string _Title = "";
  internal int _TitleTextType;
  internal string _Updated = "";
  public ipw80dg(string p0) { _Title = p0; }
  public ipw80dg(string p0, string p1) { _Title = p0; _Content = p1; }
  public ipw80dg(string p0, string p1, string p2) { _Title = p0; _Content = p1; _LinkHref = p2; }
  public string n() { return _AuthorEmail; }
  public void x(string p0) { _AuthorEmail = p0; }
  public string l() { return _AuthorName; }
  public void m(string p0) { _AuthorName = p0; }
  public string b() { return _AuthorUri; }
  public void o(string p0) { _AuthorUri = p0; }
  public string j() { return _CategoryLabel; }
  public void n(string p0) { _CategoryLabel = p0; }
  public string u() { return _CategoryScheme; }
  public void t(string p0) { _CategoryScheme = p0; }
  public string i() { return _CategoryTerm; }
  public void e(string p0) { _CategoryTerm = p0; }
  public string z() { return _Content; }
  public void aa(string p0) { _Content = p0; }
  public int t() { return _ContentTextType; }
  public void d(int p0) { _ContentTextType = p0; }
  public string x() { return _ContributorEmail; }
  public void r(string p0) { _ContributorEmail = p0; }
  public string d() { return _ContributorName; }
  public void q(string p0) { _ContributorName = p0; }
  public string k() { return _ContributorUri; }
  public void y(string p0) { _ContributorUri = p0; }
  public string m() { return _EntryXML; }
  public void l(string p0) { _EntryXML = p0; }
  public string e() { return _Id; }
  public void i(string p0) { _Id = p0; }
  public string v() { return _LinkHref; }
  public void g(string p0) { _LinkHref = p0; }
  public string c() { return _LinkHrefLang; }
  public void v(string p0) { _LinkHrefLang = p0; }
  public string aa() { return _LinkLength; }
  public void k(string p0) { _LinkLength = p0; }
  public string y() { return _LinkRel; }
  public void s(string p0) { _LinkRel = p0; }
  public string f() { return _LinkTitle; }
  public void h(string p0) { _LinkTitle = p0; }
  public string w() { return _LinkType; }
  public void j(string p0) { _LinkType = p0; }
  public string o() { return _Published; }
  public void u(string p0) { _Published = p0; }
  public string h() { return _Rights; }
  public void p(string p0) { _Rights = p0; }
  public string a() { return _Source; }
  public void z(string p0) { _Source = p0; }
  public string g() { return _Summary; }
  public void f(string p0) { _Summary = p0; }
  public int ab() { return _SummaryTextType; }
  public void c(int p0) { _SummaryTextType = p0; }
  public string p() { return _Title; }
  public void ab(string p0) { _Title = p0; }
  public int s() { return _TitleTextType; }
  public void b(int p0) { _TitleTextType = p0; }
  public string q() { return _Updated; }
  public void w(string p0) { _Updated = p0; }
  public object Clone() { return MemberwiseClone(); }
  public global::nsoftware.core.ipw80bb r() { throw Missing.Code(); }
  public void b(global::nsoftware.core.j2cs.ipw80c p0) { throw Missing.Code(); }
  public void a(global::nsoftware.core.ipw80a6 p0) { throw Missing.Code(); }
  public ipw80dg(object p0, global::nsoftware.core.ipw80bb p1, int p2, object p3) { }
  internal static readonly string kc = "";
  public ipw80dg() { }
  public bool ai;
}
internal class ipw80cw {
  public ipw80cw(string p0) { }
  public bool c() { throw Missing.Code(); }
  public string b() { throw Missing.Code(); }
  public ipw80cw(string p0, bool p1) { }
  public string a(bool p0) { throw Missing.Code(); }
  public string a() { throw Missing.Code(); }
  public static void a(object p0, int p1, global::nsoftware.core.j2cs.ipw80a p2) { throw Missing.Code(); }
  public static string a(string p0) { throw Missing.Code(); }
}
/// <summary>An XML attribute: name, namespace URI, prefix, value.</summary>
internal class ipw80o {
  internal string aok = "", aom = "", aon = "", name = "";   // namespace URI, prefix, value
  public ipw80o() { }
  public ipw80o(string name, string ns, string prefix, string value) { this.name = name ?? ""; aok = ns ?? ""; aom = prefix ?? ""; aon = value ?? ""; }
  public string d() { return name; }
  public string b() { return aon; }
  public string a() { return aok; }
}
internal class ipw80d4 : global::nsoftware.core.j2cs.ipw80c {
  public ipw80d4(global::nsoftware.core.ipw80bb p0) { }
  public void a(global::nsoftware.core.ipw80dg p0) { throw Missing.Code(); }
}
internal interface ipw80fq {
  void a(int p0, string p1);
  void a(string p0, string p1);
  void a(string p0, bool[] p1);
  void a(string p0, int p1, string p2);
  void a(int p0);
  void a(string p0, string p1, string p2, string p3, string p4, bool p5);
  void a(int p0, long p1, int p2, byte[] p3);
  void b(int p0, string p1);
  void b(int p0);
  void b(string p0, int p1, string p2);
  void c(int p0, string p1);
}
/// <summary>Events of the IMAP engine ipw80dl.</summary>
internal interface ipw80ab {
  void a(string connectionEvent, int statusCode, string description);
  void a(int direction);
  void b(int direction);
  void a(string field, string value);
  void a(int direction, string message);
  void a(string mailbox, string user, string rights);
  void b(string mailbox, string separator, string flags);
  void a(string messageId, string subject, string messageDate, string from, string flags, int size);
  void a(string partId, int size, string contentType, string fileName, string contentEncoding, string parameters, string multipartMode);
  void a(int direction, int bytesTransferred, int percentDone, string text);
}
internal interface ipw80cf {
  void a(int p0);
  void a(byte[] p0);
  void b(int p0);
  void b(byte[] p0);
  void a(int p0, string p1);
  void a(string p0, int p1, string p2);
  void a();
  void b(int p0, string p1);
  void c(int p0);
  void c(int p0, string p1);
  void d(int p0);
  void e(int p0);
}
internal class ipw80ap {
  public int f;
  public string asf;
  public string c;
  public string d;
  public int e;
  public bool g;
  public string m;
  public string h;
  public string i;
  public string j;
  public string k;
  public string l;
  public bool o;
  public string p;
  public string q;
  internal object r = "", s = "";
  public int t;
  public string n;
  public ipw80ap(global::nsoftware.Sys.Internal.Private.AdapterInfo p0) { }
  public void a() { throw Missing.Code(); }
  public void b() { throw Missing.Code(); }
}
internal interface ipw80b7 {
  void cl(byte[] p0);
  void ct(string p0);
  void cr(string p0, string p1, string p2, bool p3);
  void cn(string p0);
  void ck(int p0, string p1);
  void cp(string p0, string[] p1);
  void co(string p0);
  void cv(string p0);
  void cs(string p0);
  void cu(string p0, string p1);
  void cq(string p0, string p1, string p2, bool p3);
  void cm(string p0, string p1);
}
internal interface ipw80b9 {
  void a(int p0, string p1);
  void a(int p0, int p1, string p2);
}
internal interface ipw80b4 {
  void a(byte[] p0);
  void a(string p0);
  void a(int p0, string p1);
  void a(string p0, string[] p1);
  void a(string p0, string p1);
  void a(string p0, bool[] p1);
  void b(int p0, string p1);
  void b(string p0, string p1);
  void c(int p0, string p1);
  void c(string p0, string p1);
  void a(string p0, int p1, string p2);
  void a(string p0, string p1, string p2, bool p3);
  void a(string p0, string p1, string p2, string p3, string p4, bool p5);
  void b(string p0);
  void b(string p0, string p1, string p2, bool p3);
  void b(string p0, int p1, string p2);
  void c(string p0);
  void d(string p0);
  void e(string p0);
}
/// <summary>An element of the XML DOM the present MarkupParser builds: name, namespace,
/// attributes, child elements, text and its position in the parsed text.</summary>
internal class ipw80bb {
  internal ipw80bb aoo;                                   // parent
  internal string aor = "", aos = "", aot = "", aop = "", aoq = "";   // name, namespace URI, full name, prefix, local name
  internal j2cs.ipw80c aov = new j2cs.ipw80c(), aou = new j2cs.ipw80c(), i = new j2cs.ipw80c();   // attributes, namespaces, children
  internal j2cs.ipw80a n = new j2cs.ipw80a();             // text
  internal int o, p, q, r;                                // outer start/end, inner start/end
  public ipw80bb() { }
  public ipw80bb(ipw80bb parent, string ns, string name, string prefix, string localName, j2cs.ipw80c attributes, j2cs.ipw80c namespaces, int start, int position) {
    aoo = parent; aos = ns ?? ""; aor = name ?? ""; aop = prefix ?? ""; aoq = localName ?? "";
    aov = attributes ?? new j2cs.ipw80c(); aou = new j2cs.ipw80c(); if (namespaces != null) aou.AddRange(namespaces); o = start; q = position;
  }
  public string b() { return n.b(); }
  public void e(string text) { n.b(0); n.a(text ?? ""); }
  public string e() { return aoq; }
  public int c() { return i.af(); }
  public ipw80bb a(int index) { return (ipw80bb)i.c(index); }
  public void a(ipw80bb child) { child.aoo = this; i.b(child); }
  public void b(ipw80bb child) { i.RemoveItem(child); }
  public ipw80bb h(string name) {
    for (int k = 0; k < i.af(); k++) { ipw80bb c = (ipw80bb)i.c(k); if (c.aor == name || c.aoq == name) return c; }
    return null;
  }
  public void g(string name) { ipw80bb c = h(name); if (c != null) b(c); }
  public void b(int index) { i.bp(index); }
  public void a(object child, int index) { ((ipw80bb)child).aoo = this; i.bq(child, index); }
  public void b(object child, int index) { ((ipw80bb)child).aoo = this; i.a(child, index); }
  public ipw80bb a(j2cs.ipw80g path, bool create) { throw Missing.Code(); }
}
internal class ipw80fm {
}
internal class ipw80ef {
  public ipw80ef(string p0, string p1) { }
  public string a() { throw Missing.Code(); }
  public string b() { throw Missing.Code(); }
  public void a(string p0) { throw Missing.Code(); }
  public ipw80ef() { }
}
internal interface ipw80en {
  string[] a();
  bool b();
}
internal class ipw80eo {
  public int c() { return default; }
  public int f() { return default; }
  public int e() { return default; }
  public string b() { return ""; }
  public string g() { return ""; }
  public string i() { return ""; }
  public string a() { return ""; }
  public string h() { return ""; }
  public string d() { return ""; }
  public object Clone() { return MemberwiseClone(); }
}
internal class ipw80c4 {
  internal string _File = "";
  internal global::nsoftware.core.j2cs.ipw80w _InputStream;
  internal string _Name = "";
  public ipw80c4(string p0) { _File = p0; }
  public ipw80c4(string p0, string p1) { _Name = p0; _File = p1; }
  public ipw80c4(string p0, global::nsoftware.core.j2cs.ipw80w p1) { _Name = p0; _InputStream = p1; }
  public string a() { return _File; }
  public void a(string p0) { _File = p0; }
  public global::nsoftware.core.j2cs.ipw80w b() { return _InputStream; }
  public void a(global::nsoftware.core.j2cs.ipw80w p0) { _InputStream = p0; }
  public string d() { return _Name; }
  public void a8(string p0) { _Name = p0; }
  public object Clone() { return MemberwiseClone(); }
  public ipw80c4() { }
}
internal class ipw80dq {
  internal string _File = "";
  internal string _Id = "";
  internal string _ImageType = "";
  public ipw80dq(string p0) { _File = p0; }
  public string a() { return _File; }
  public void b(string p0) { _File = p0; }
  public string c() { return _Id; }
  public void c(string p0) { _Id = p0; }
  public string b() { return _ImageType; }
  public void a(string p0) { _ImageType = p0; }
  public object Clone() { return MemberwiseClone(); }
  public string d() { throw Missing.Code(); }
  public ipw80dq(string p0, string p1, string p2) { }
  public ipw80dq() { }
}
internal interface ipw80cc {
  void a(string p0, int p1, string p2);
  void a(int p0, long p1, int p2);
  void a(int p0, string p1);
  void a(int p0);
  void b(int p0);
  void b(int p0, string p1);
}
internal class ipw80bp {
  internal string _Address = "";
  internal string _Name = "";
  internal string _Options = "";
  internal int _RecipientType;
  public ipw80bp(string p0) { _Address = p0; }
  public ipw80bp(string p0, int p1) { _Address = p0; _RecipientType = p1; }
  public string a() { return _Address; }
  public void a(string p0) { _Address = p0; }
  public string d() { return _Name; }
  public void c(string p0) { _Name = p0; }
  public string c() { return _Options; }
  public void b(string p0) { _Options = p0; }
  public int e() { return _RecipientType; }
  public void a(int p0) { _RecipientType = p0; }
  public object Clone() { return MemberwiseClone(); }
  public ipw80bp(string p0, string p1, string p2, int p3) { _Name = p0 ?? ""; _Address = p1 ?? ""; _Options = p2 ?? ""; _RecipientType = p3; }
  // The recipient as written in a header: the address, after the name when there is one.
  public string b() { return _Name.Length == 0 ? _Address : "\"" + _Name + "\" <" + _Address + ">"; }
  public ipw80bp() { }
}
/// <summary>Events of the SMTP engine ipw80dv.</summary>
internal interface ipw80da {
  void a(string connectionEvent, int statusCode, string description);
  void a(int direction);
  void a(int direction, long bytesTransferred, int percentDone);
  void b(int direction);
  void b(int errorCode, string description);
  void a(int direction, string message);
  void a(string address);
}
internal class ipw80cd {
  public ipw80cd(string p0, string p1) { }
  public string a() { throw Missing.Code(); }
  public void a(string p0) { throw Missing.Code(); }
  public string aro;
  public string arn;
}
internal class ipw80ah {
  public string arm;
  public global::nsoftware.core.ipw80a0 ari;
  public string arj;
  public string ark;
  public string e() { throw Missing.Code(); }
  public string f;
  public int arl;
  public ipw80ah() { }
}
/// <summary>Transforms message text for sending (static) and decodes received text (instance).</summary>
internal class ipw80dj {
  public static ipw80a6 a(ipw80a6 text) { throw Missing.Code(); }
  public string a(byte[] data) { throw Missing.Code(); }
}
/// <summary>Events of the XMPP engine ipw80e8.</summary>
internal interface ipw80df {
  void a(int buddyIndex);
  void a(string connectionEvent, int statusCode, string description);
  void a(int statusCode, string description);
  void b(int statusCode, string description);
  void c(int errorCode, string description);
  void a(string messageId, string from, string domain, string resource, int messageType, string subject, string thread, string text, string html, string other);
  void d(int direction, string pi);
  void a(string iq, string id, string type);
  void a();
  void a(string user, string domain, string resource, int availability, string status);
  void a(string from, string domain, bool[] accept);
}
internal interface ipw80ep {
  void e(string p0, string p1);
  void f(int p0, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9);
}
internal interface ipw80ey {
  void a(int p0, string p1);
  void a(string p0, int p1, string p2);
  void a(int p0, string p1, int p2, string p3, string p4, byte[] p5);
  void a(int p0, string p1, int p2, string p3);
  void a(int p0, string p1, int p2, string p3, bool[] p4);
  void b(int p0, string p1);
  void b(int p0, string p1, int p2, string p3);
  void c(int p0, string p1);
  void d(int p0, string p1);
  void e(int p0, string p1);
}
internal interface ipw80bc {
  void a(int p0, string p1);
  void a(int p0, string p1, string p2, int p3);
}
internal interface ipw80fw {
  void a(string p0, int p1, string p2);
  void a(int p0, string p1, int p2);
  void a(string p0, string p1);
  void a(int p0, string p1);
  void a(int p0);
  void a(int p0, long p1, int p2, byte[] p3, bool p4);
  void b(int p0);
  void b(int p0, string p1);
}
internal class ipw80eq {
  internal bool _AcceptData;
  internal bool _Connected;
  internal byte[] _DataToSendB;
  internal byte[] _EOLB;
  internal int _MaxLineLength;
  internal bool _SingleLineMode;
  internal int _Timeout;
  internal global::nsoftware.core.j2cs.ipw80w _UploadStream;
  public bool cn() { return _AcceptData; }
  public void f(bool p0) { _AcceptData = p0; }
  public int cw() { return default; }
  public bool cu() { return _Connected; }
  public void d(bool p0) { _Connected = p0; }
  public string c() { return ""; }
  public void h(byte[] p0) { _DataToSendB = p0; }
  public void c(byte[] p0, int p1, int p2) { throw Missing.Code(); }
  public byte[] ct() { return _EOLB; }
  public void k(byte[] p0) { _EOLB = p0; }
  public void e(byte[] p0, int p1, int p2) { throw Missing.Code(); }
  public string b() { return ""; }
  public int c3() { return _MaxLineLength; }
  public void u(int p0) { _MaxLineLength = p0; }
  public string cy() { return ""; }
  public int c2() { return default; }
  public bool c7() { return _SingleLineMode; }
  public void h(bool p0) { _SingleLineMode = p0; }
  public int da() { return _Timeout; }
  public void aq(int p0) { _Timeout = p0; }
  public void a(global::nsoftware.core.j2cs.ipw80w p0) { _UploadStream = p0; }
  public object Clone() { return MemberwiseClone(); }
}
/// <summary>Events of the RSS engine ipw80l.</summary>
internal interface ipw80c8 {
  void a(int statusCode, string description);
  void a(string connectionEvent, int statusCode, string description);
  void b(int statusCode, string description);
  void a(int direction);
  void a(int direction, long bytesTransferred, int percentDone, byte[] text);
  void b(int direction);
  void c(int errorCode, string description);
  void a(string field, string value);
  void a(string location, bool[] accept);
  void a(string name, string value, string expires, string domain, string path, bool secure);
  void b(string httpVersion, int statusCode, string description);
  void b(string field, string value);
  void a(int level, string text, string type, string title, string url, string xmlUrl, string htmlUrl, string created, string description, string otherAttrs);
}
internal class ipw80p {
  internal string _Attr = "";
  internal string _Name = "";
  internal string _NamespaceURI = "";
  internal int _Operation;
  internal string _Value = "";
  public ipw80p(string p0) { _Name = p0; }
  public string e() { return _Attr; }
  public void a(string p0) { _Attr = p0; }
  public string f() { return _Name; }
  public void e(string p0) { _Name = p0; }
  public string c() { return _NamespaceURI; }
  public void b(string p0) { _NamespaceURI = p0; }
  public int b() { return _Operation; }
  public void a(int p0) { _Operation = p0; }
  public string d() { return ""; }
  public string a() { return _Value; }
  public void c(string p0) { _Value = p0; }
  public object Clone() { return MemberwiseClone(); }
  public ipw80p() { }
}
/// <summary>One MIME part (or the whole message) of the MIME engine ipw80fn. The getters and
/// setters are paired by the headers ipw80fn reads and writes through them.</summary>
internal class ipw80co {
  string contentType = "", contentTypeAttr = "", contentId = "", disposition = "", dispositionAttr = "",
    encodingName = "", headers = "", file = "", fileName = "", name = "", text = "";
  int encoding; byte[] data = new byte[0];
  internal byte[] oh = new byte[0];
  internal long s, t;
  public ipw80co() { }
  public ipw80co(bool isPart, ipw80fn owner) { }
  public string e() { return contentType; }           public void c(string v) { contentType = v ?? ""; }
  public string f() { return contentTypeAttr; }       public void b(string v) { contentTypeAttr = v ?? ""; }
  public string p() { return contentId; }             public void f(string v) { contentId = v ?? ""; }
  public string l() { return disposition; }           public void i(string v) { disposition = v ?? ""; }
  public string n() { return dispositionAttr; }       public void j(string v) { dispositionAttr = v ?? ""; }
  public string h() { return encodingName; }          public void g(string v) { encodingName = v ?? ""; }
  public int o() { return encoding; }                 public void a(int v) { encoding = v; }
  public string m() { return file; }                  public void d(string v) { file = v ?? ""; }
  public byte[] q() { return data; }                  public void a(byte[] v) { data = v ?? new byte[0]; }
  public void h(string v) { headers = v ?? ""; }
  public void a8(string v) { fileName = v ?? ""; }
  public void e(string v) { name = v ?? ""; }
  public string i() { return text; }
  public int k() { return data.Length; }
  public j2cs.ipw80w g() { return null; }
}
/// <summary>Events of the MIME engine ipw80fn.</summary>
internal interface ipw80a1 {
  void a(int partIndex, string field, byte[] value);
  void a(int percentDone);
}
internal interface ipw80do {
  void a(int p0, string p1);
  void a(byte[] p0, bool p1);
  void b(int p0, string p1);
  void b(byte[] p0, bool p1);
  void a(string p0, int p1, string p2);
  void c(int p0, string p1);
}
internal interface ipw80aq {
  void a(string p0, string p1, string p2, string p3);
  void a(string p0, int p1, int p2, string p3);
  void a(int p0, string p1);
  void a(string p0, int p1, string p2);
  void a(int p0, byte[] p1, int p2, int p3, string p4, string p5, int p6);
  void b(int p0, string p1);
  void c(int p0, string p1);
}
internal class ipw80s {
  public string b() { return ""; }
  public string c() { return ""; }
  public string f() { return ""; }
  public string e() { return ""; }
  public string a() { return ""; }
  public string d() { return ""; }
  public int g() { return default; }
  public object Clone() { return MemberwiseClone(); }
  public ipw80s(string p0, int p1, string p2, string p3, string p4, string p5, string p6) { }
  public ipw80s() { }
}
internal class ipw80dk {
  public void a(int p0, string p1, int p2, string p3, string p4, string p5, string p6, bool p7, byte[] p8, string p9, int p10) { throw Missing.Code(); }
}
internal interface ipw80b0 {
  void a(byte[] p0, string p1, int p2);
  void a(int p0, string p1);
  void a();
}
/// <summary>Events of the time client NetworkTimeClient.</summary>
internal interface ipw80c0 { void a(int errorCode, string description); }
internal interface ipw80cm {
  void a(string p0, int p1, string p2);
  void a(int p0, string p1);
  void b(int p0, string p1);
}
/// <summary>Events of the SOAP engine ipw80bl.</summary>
internal interface ipw80d2 {
  void a(int statusCode, string description);
  void a(string connectionEvent, int statusCode, string description);
  void a(string location, bool[] accept);
  void b(int statusCode, string description);
  void a(string field, string value);
  void a(string name, string value, string expires, string domain, string path, bool secure);
  void a(int direction);
  void a(int direction, long bytesTransferred, int percentDone);
  void b(int direction);
  void c(int errorCode, string description);
}
internal interface ipw80cs {
  void a(string p0, string p1);
  void a(int p0, string p1);
  void a(object p0, string p1, string p2, string p3, string p4);
  void a(string p0);
  void a(int p0, int p1, string p2, string p3);
}
/// <summary>Events of the Rshell engine ipw80er.</summary>
internal interface ipw80dx {
  void a(int statusCode, string description);
  void a(string connectionEvent, int statusCode, string description);
  void b(int statusCode, string description);
  void b(byte[] stderr, bool isEol);
  void a(byte[] stdout, bool isEol);
  void c(int errorCode, string description);
}
internal interface ipw80eh {
  void a(int p0, int p1, byte[] p2, int p3, string p4);
  void a(int p0, string p1);
  void nc989cbaf0fcd5f95f3d58103();
}
internal interface ipw80fj {
  void a(int p0, string p1);
  void a(string p0, int p1, string p2);
  void b(int p0, string p1);
}
internal class ipw80ae {
  internal bool _AutoDetect;
  internal int _FirewallType;
  internal string _Host = "";
  internal string _Password = "";
  internal int _Port;
  internal string _User = "";
  public bool h() { return _AutoDetect; }
  public void b(bool p0) { _AutoDetect = p0; }
  public int e() { return _FirewallType; }
  public void b(int p0) { _FirewallType = p0; }
  public string b() { return _Host; }
  public void a(string p0) { _Host = p0; }
  public string g() { return _Password; }
  public void b(string p0) { _Password = p0; }
  public int c() { return _Port; }
  public void a(int p0) { _Port = p0; }
  public string d() { return _User; }
  public void c(string p0) { _User = p0; }
  public object Clone() { return MemberwiseClone(); }
}
internal interface ipw80cl {
  void a(int p0, string p1, int p2);
  void a(int p0, int p1, string p2);
  void a(int p0, string p1);
}
internal interface ipw80bx {
  void a(int p0, string p1);
  void a(string p0, string p1);
  void a(string p0, bool[] p1);
  void a(string p0, int p1, string p2);
  void a(string p0, string p1, string p2, string p3, string p4, bool p5);
  void a(int p0);
  void a(int p0, long p1, int p2, byte[] p3);
  void b(int p0, string p1);
  void b(int p0);
  void c(int p0, string p1);
}
internal interface ipw80e5 {
  void a(int p0, string p1);
  void a(string p0);
  void a(string p0, int p1, string p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, byte[] p12);
}
internal class ipw80ew {
  internal string _AttributeType = "";
  internal int _ModOp;
  internal byte[] _ValueB;
  public ipw80ew(string p0) { _AttributeType = p0; }
  public ipw80ew(string p0, string p1) { _AttributeType = p0; _ValueB = ipw80fa.d(p1); }
  public ipw80ew(string p0, string p1, int p2) { _AttributeType = p0; _ValueB = ipw80fa.d(p1); _ModOp = p2; }
  public string b() { return _AttributeType; }
  public void a(string p0) { _AttributeType = p0; }
  public int c() { return _ModOp; }
  public void a(int p0) { _ModOp = p0; }
  public byte[] a() { return _ValueB; }
  public void a(byte[] p0) { _ValueB = p0; }
  public void a(byte[] p0, int p1, int p2) { _ValueB = ipw80fa.j(p0, p1, p2); }
  public object Clone() { return MemberwiseClone(); }
  public ipw80ew() { }
}
internal class ipw80c7 {
  internal string _Field = "";
  internal string _Value = "";
  public ipw80c7(string p0, string p1) { _Field = p0; _Value = p1; }
  public string b() { return _Field; }
  public void b(string p0) { _Field = p0; }
  public string a() { return _Value; }
  public void a(string p0) { _Value = p0; }
  public object Clone() { return MemberwiseClone(); }
  public ipw80c7() { }
}
internal class ipw80dr {
  internal string _Name = "";
  internal string _Value = "";
  public ipw80dr(string p0, string p1) { _Name = p0; _Value = p1; }
  public string b() { return _Name; }
  public void b(string p0) { _Name = p0; }
  public string a() { return _Value; }
  public void a(string p0) { _Value = p0; }
  public object Clone() { return MemberwiseClone(); }
  public ipw80dr() { }
}
internal class ipw80di {
  internal int _FieldIndex;
  public string i() { return ""; }
  public int g() { return default; }
  public int b() { return _FieldIndex; }
  public void a(int p0) { _FieldIndex = p0; }
  public string h() { return ""; }
  public byte[] f() { return default; }
  public byte[] j() { return default; }
  public int e() { return default; }
  public string d() { return ""; }
  public int c() { return default; }
  public object Clone() { return MemberwiseClone(); }
}
internal interface ipw80e {
  void a(int p0, string p1);
  void a(string p0, string p1);
  void a(string p0, bool[] p1);
  void a(string p0, int p1, string p2);
  void a(string p0, string p1, string p2, string p3, string p4, bool p5);
  void a(int p0, long p1, int p2, byte[] p3);
  void a(int p0);
  void b(int p0, string p1);
  void b(int p0);
  void b(string p0, int p1, string p2);
  void c(int p0);
  void c(int p0, string p1);
}
internal class ipw80am {
  public string b() { return ""; }
  public string c() { return ""; }
  public string a() { return ""; }
  public object Clone() { return MemberwiseClone(); }
  public ipw80am(string p0, string p1, string p2) { }
  public ipw80am() { }
}
internal class ipw80ax {
  internal string _File = "";
  internal global::nsoftware.core.j2cs.ipw80w _InputStream;
  internal string _Name = "";
  public ipw80ax(string p0, string p1) { _Name = p0; _File = p1; }
  public ipw80ax(string p0, global::nsoftware.core.j2cs.ipw80w p1) { _Name = p0; _InputStream = p1; }
  public string a() { return _File; }
  public void a(string p0) { _File = p0; }
  public global::nsoftware.core.j2cs.ipw80w b() { return _InputStream; }
  public void a(global::nsoftware.core.j2cs.ipw80w p0) { _InputStream = p0; }
  public string d() { return _Name; }
  public void a8(string p0) { _Name = p0; }
  public object Clone() { return MemberwiseClone(); }
  public ipw80ax() { }
}
internal class ipw80cu {
  public string a() { return ""; }
  public object Clone() { return MemberwiseClone(); }
}
internal class ipw80cy {
  public string a() { return ""; }
  public string e() { return ""; }
  public string d() { return ""; }
  public string c() { return ""; }
  public int f() { return default; }
  public string b() { return ""; }
  public object Clone() { return MemberwiseClone(); }
  public ipw80cy(string p0, string p1, string p2, string p3, string p4, int p5) { }
  public ipw80cy() { }
}
/// <summary>String, byte and number helpers (Java-style substring and split, one byte per
/// character text, big-endian numbers, base64/hex/MD5 encodings).</summary>
internal static class ipw80fa {
  static readonly System.Text.Encoding L1 = System.Text.Encoding.GetEncoding(28591);
  internal static readonly string adb = "UTF-8";
  public static bool b(string x, string y) { return string.Equals(x, y, System.StringComparison.OrdinalIgnoreCase); }
  public static string h(string s) { return s ?? ""; }
  public static string f(string s) { return s ?? ""; }
  public static string a(string s, int begin, int end) { return s.Substring(begin, end - begin); }
  public static string a(string s, int begin) { return s.Substring(begin); }
  public static char a(j2cs.ipw80a sb, int index) { return sb.CharAt(index); }
  public static string[] c(string s, string separator) { return s.Split(new[] { separator }, System.StringSplitOptions.None); }
  public static string[] a(string s, string separators, bool trim) {
    string[] parts = s.Split(separators.ToCharArray());
    if (trim) for (int i = 0; i < parts.Length; i++) parts[i] = parts[i].Trim();
    return parts;
  }
  public static string a(string separator, string[] parts) { return string.Join(separator, parts); }
  public static string a(string separator, string[] parts, int start, int count) { return string.Join(separator, parts, start, count); }
  public static string a(string[] parts, string separator) { return string.Join(separator, parts); }
  // text <-> bytes
  public static byte[] d(string s) { return L1.GetBytes(s ?? ""); }
  public static byte[] c(string s) { return L1.GetBytes(s ?? ""); }
  public static byte[] b(string s) { return System.Text.Encoding.UTF8.GetBytes(s ?? ""); }
  public static string b(byte[] b) { return b == null ? "" : L1.GetString(b); }
  public static string d(byte[] b) { return b == null ? "" : L1.GetString(b); }
  public static string c(byte[] b) { return b == null ? "" : L1.GetString(b); }
  public static string a(byte[] b) { return b == null ? "" : L1.GetString(b); }
  public static string c(byte[] b, int offset, int length) { return L1.GetString(b, offset, length); }
  public static string d(byte[] b, int offset, int length) { return L1.GetString(b, offset, length); }
  public static byte[] a(string s, string charset) { return (charset.Length == 0 ? L1 : System.Text.Encoding.GetEncoding(charset)).GetBytes(s); }
  public static string a(byte[] b, string charset) { return (charset.Length == 0 ? L1 : System.Text.Encoding.GetEncoding(charset)).GetString(b); }
  public static byte[] j(byte[] b, int offset, int length) { byte[] r = new byte[length]; System.Array.Copy(b, offset, r, 0, length); return r; }
  public static byte[] g(byte[] b) { return b == null ? null : (byte[])b.Clone(); }
  // big-endian numbers
  public static byte[] a(int value, int size) { byte[] r = new byte[size]; a(value, r, 0, size); return r; }
  public static void a(long value, System.Array dst, int offset, int size) {
    for (int i = size - 1; i >= 0; i--) { ((byte[])dst)[offset + i] = (byte)value; value >>= 8; }
  }
  public static long f(byte[] b, int offset, int size) { long v = 0; for (int i = 0; i < size; i++) v = (v << 8) | b[offset + i]; return v; }
  public static int e(byte[] b, int offset, int size) { return (int)f(b, offset, size); }
  public static int g(byte[] b, int offset, int size) { return (int)f(b, offset, size); }
  public static byte[] c(int value) { return a(value, 4); }
  public static string a(int value) { return value.ToString("X"); }
  // encodings: 1 base64, 6 MD5, 8 hex; other numbers are not in this build
  public static byte[] e(byte[] b) { return L1.GetBytes(System.Convert.ToBase64String(b)); }
  public static byte[] f(byte[] b) { using (var md5 = System.Security.Cryptography.MD5.Create()) return md5.ComputeHash(b); }
  public static string a(int encoding, string s) { return b(a(encoding, d(s))); }
  public static string b(int encoding, string s) { return b(b(encoding, d(s))); }
  public static byte[] a(int encoding, byte[] b) {
    switch (encoding) {
      case 1: return e(b);
      case 6: return f(b);
      case 8: { var sb = new System.Text.StringBuilder(); foreach (byte x in b) sb.Append(x.ToString("x2")); return d(sb.ToString()); }
    }
    throw Missing.Code();
  }
  public static byte[] b(int encoding, byte[] b) {
    switch (encoding) {
      case 1: return System.Convert.FromBase64String(c(b));
      case 8: { string h = c(b); byte[] r = new byte[h.Length / 2]; for (int i = 0; i < r.Length; i++) r[i] = System.Convert.ToByte(h.Substring(2 * i, 2), 16); return r; }
    }
    throw Missing.Code();
  }
  // percent-escapes the characters of chars in s
  public static string d(string s, string chars) {
    var sb = new System.Text.StringBuilder();
    foreach (char ch in s) { if (chars.IndexOf(ch) >= 0 || ch == '%') sb.Append('%').Append(((int)ch).ToString("X2")); else sb.Append(ch); }
    return sb.ToString();
  }
}
internal class ipw80cq {
  public ipw80cq(global::System.Net.Sockets.Socket p0, global::nsoftware.core.ipw80bk p1, object p2) { }
}
internal class ipw80d0 {
  internal const int atom = 0;
}
/// <summary>Part of a stream (joins the present BoundedInputStream).</summary>
internal class ipw80dy : BoundedInputStream {
  public ipw80dy(global::nsoftware.core.j2cs.ipw80w source, long offset, long length, bool closeSource) : base(source, offset, length, closeSource) { }
}
/// <summary>Reads lines (up to a given end-of-line sequence) from a stream.</summary>
internal class ipw80al {
  public ipw80al(global::nsoftware.core.j2cs.ipw80w stream, byte[] eol) { }
  public byte[] e() { throw Missing.Code(); }
  public long d() { throw Missing.Code(); }
  public void a(byte[] eol) { throw Missing.Code(); }
  public void a(CharsetCodec charset) { throw Missing.Code(); }
  public bool c() { throw Missing.Code(); }
}
internal class ipw80ch {
  internal static readonly string c = "";
}
internal class ipw80fe {
}
internal class ipw80ea {
  public static string a(string p0) { throw Missing.Code(); }
  public static string a() { throw Missing.Code(); }
}
internal class ipw80bh {
  public ipw80bh(object p0) { }
  public byte[] a(byte[] p0) { throw Missing.Code(); }
}
internal class ipw80e1 {
  public static string a(global::nsoftware.core.ipw80dv p0) { throw Missing.Code(); }
  public static string a(string p0, string p1) { throw Missing.Code(); }
}
}
