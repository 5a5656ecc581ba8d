// Stand-in for the library's missing internals.
#pragma warning disable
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
internal partial class ipw80ck {
  public string f() { return default; }
  public ipw80ck(string p0, string p1, string p2, string p3, string p4, bool p5) { }
  public void a(string p0) { }
  public ipw80ck(string p0, string p1) { }
  public string g() { return default; }
  public string b() { return default; }
  public void b(string p0) { }
  public string d() { return default; }
  public bool e() { return default; }
  public string a() { return default; }
  public object c() { return default; }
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
internal partial interface ipw80em {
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
internal partial interface ipw80fr {
  void a(int p0);
}
internal partial interface ipw80fg {
  void b(int p0);
  void a(int p0, string p1);
  void a(int p0);
  void a(int p0, long p1, int p2, byte[] p3);
}
internal partial class ipw80dg {
  public ipw80dg(string p0) { }
  public ipw80dg(string p0, string p1) { }
  public ipw80dg(string p0, string p1, string p2) { }
  public string n() { return default; }
  public void x(string p0) { }
  public string l() { return default; }
  public void m(string p0) { }
  public string b() { return default; }
  public void o(string p0) { }
  public string j() { return default; }
  public void n(string p0) { }
  public string u() { return default; }
  public void t(string p0) { }
  public string i() { return default; }
  public void e(string p0) { }
  public string z() { return default; }
  public void aa(string p0) { }
  public int t() { return default; }
  public void d(int p0) { }
  public string x() { return default; }
  public void r(string p0) { }
  public string d() { return default; }
  public void q(string p0) { }
  public string k() { return default; }
  public void y(string p0) { }
  public string m() { return default; }
  public void l(string p0) { }
  public string e() { return default; }
  public void i(string p0) { }
  public string v() { return default; }
  public void g(string p0) { }
  public string c() { return default; }
  public void v(string p0) { }
  public string aa() { return default; }
  public void k(string p0) { }
  public string y() { return default; }
  public void s(string p0) { }
  public string f() { return default; }
  public void h(string p0) { }
  public string w() { return default; }
  public void j(string p0) { }
  public string o() { return default; }
  public void u(string p0) { }
  public string h() { return default; }
  public void p(string p0) { }
  public string a() { return default; }
  public void z(string p0) { }
  public string g() { return default; }
  public void f(string p0) { }
  public int ab() { return default; }
  public void c(int p0) { }
  public string p() { return default; }
  public void ab(string p0) { }
  public int s() { return default; }
  public void b(int p0) { }
  public string q() { return default; }
  public void w(string p0) { }
  public object Clone() { return default; }
  public global::nsoftware.core.ipw80bb r() { return default; }
  public void b(global::nsoftware.core.j2cs.ipw80c p0) { }
  public void a(global::nsoftware.core.ipw80a6 p0) { }
  public ipw80dg(object p0, global::nsoftware.core.ipw80bb p1, int p2, object p3) { }
  public static string kc;
  public ipw80dg() { }
  public bool ai;
}
internal partial class ipw80cw {
  public ipw80cw(string p0) { }
  public bool c() { return default; }
  public string b() { return default; }
  public ipw80cw(string p0, bool p1) { }
  public string a(bool p0) { return default; }
  public string a() { return default; }
  public static void a(object p0, int p1, global::nsoftware.core.j2cs.ipw80a p2) { }
  public static string a(string p0) { return default; }
}
internal partial class ipw80o {
  public string d() { return default; }
  public string b() { return default; }
  public ipw80o(string p0, string p1, string p2, string p3) { }
  public string aon;
  public string a() { return default; }
  public string aok;
  public string aom;
  public ipw80o() { }
}
internal partial class ipw80d4 : global::nsoftware.core.j2cs.ipw80c {
  public ipw80d4(global::nsoftware.core.ipw80bb p0) { }
  public void a(global::nsoftware.core.ipw80dg p0) { }
}
internal partial interface ipw80fq {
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
internal partial interface ipw80cf {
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
internal partial class ipw80ap {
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
  public object r;
  public object s;
  public int t;
  public string n;
  public ipw80ap(global::nsoftware.Sys.Internal.Private.AdapterInfo p0) { }
  public void a() { }
  public void b() { }
}
internal partial interface ipw80b7 {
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
internal partial interface ipw80b9 {
  void a(int p0, string p1);
  void a(int p0, int p1, string p2);
}
internal partial interface ipw80b4 {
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
internal partial class ipw80bb {
  public string e() { return default; }
  public string b() { return default; }
  public int c() { return default; }
  public global::nsoftware.core.ipw80bb a(int p0) { return default; }
  public global::nsoftware.core.ipw80bb h(string p0) { return default; }
  public void g(string p0) { }
  public void b(int p0) { }
  public void b(object p0, int p1) { }
  public string aor;
  public global::nsoftware.core.j2cs.ipw80c aov;
  public ipw80bb(global::nsoftware.core.ipw80bb p0, string p1, string p2, string p3, string p4, global::nsoftware.core.j2cs.ipw80c p5, global::nsoftware.core.j2cs.ipw80c p6, int p7, int p8) { }
  public global::nsoftware.core.j2cs.ipw80c i;
  public string aos;
  public string aot;
  public string aop;
  public string aoq;
  public void a(global::nsoftware.core.ipw80bb p0) { }
  public void e(string p0) { }
  public int o;
  public int p;
  public int q;
  public int r;
  public global::nsoftware.core.ipw80bb aoo;
  public void b(global::nsoftware.core.ipw80bb p0) { }
  public global::nsoftware.core.j2cs.ipw80a n;
  public global::nsoftware.core.ipw80bb a(global::nsoftware.core.j2cs.ipw80g p0, bool p1) { return default; }
  public global::nsoftware.core.j2cs.ipw80c aou;
  public void a(object p0, int p1) { }
  public ipw80bb() { }
}
internal partial class ipw80fm {
}
internal partial class ipw80ef {
  public ipw80ef(string p0, string p1) { }
  public string a() { return default; }
  public string b() { return default; }
  public void a(string p0) { }
  public ipw80ef() { }
}
internal partial interface ipw80en {
  string[] a();
  bool b();
}
internal partial class ipw80eo {
  public int c() { return default; }
  public int f() { return default; }
  public int e() { return default; }
  public string b() { return default; }
  public string g() { return default; }
  public string i() { return default; }
  public string a() { return default; }
  public string h() { return default; }
  public string d() { return default; }
  public object Clone() { return default; }
}
internal partial class ipw80c4 {
  public ipw80c4(string p0) { }
  public ipw80c4(string p0, string p1) { }
  public ipw80c4(string p0, global::nsoftware.core.j2cs.ipw80w p1) { }
  public string a() { return default; }
  public void a(string p0) { }
  public global::nsoftware.core.j2cs.ipw80w b() { return default; }
  public void a(global::nsoftware.core.j2cs.ipw80w p0) { }
  public string d() { return default; }
  public void a8(string p0) { }
  public object Clone() { return default; }
  public ipw80c4() { }
}
internal partial class ipw80dq {
  public ipw80dq(string p0) { }
  public string a() { return default; }
  public void b(string p0) { }
  public string c() { return default; }
  public void c(string p0) { }
  public string b() { return default; }
  public void a(string p0) { }
  public object Clone() { return default; }
  public string d() { return default; }
  public ipw80dq(string p0, string p1, string p2) { }
  public ipw80dq() { }
}
internal partial interface ipw80cc {
  void a(string p0, int p1, string p2);
  void a(int p0, long p1, int p2);
  void a(int p0, string p1);
  void a(int p0);
  void b(int p0);
  void b(int p0, string p1);
}
internal partial class ipw80bp {
  public ipw80bp(string p0) { }
  public ipw80bp(string p0, int p1) { }
  public string a() { return default; }
  public void a(string p0) { }
  public string d() { return default; }
  public void c(string p0) { }
  public string c() { return default; }
  public void b(string p0) { }
  public int e() { return default; }
  public void a(int p0) { }
  public object Clone() { return default; }
  public ipw80bp(string p0, string p1, string p2, int p3) { }
  public string b() { return default; }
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
internal partial class ipw80cd {
  public ipw80cd(string p0, string p1) { }
  public string a() { return default; }
  public void a(string p0) { }
  public string aro;
  public string arn;
}
internal partial class ipw80ah {
  public string arm;
  public global::nsoftware.core.ipw80a0 ari;
  public string arj;
  public string ark;
  public string e() { return default; }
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
internal partial interface ipw80ep {
  void e(string p0, string p1);
  void f(int p0, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9);
}
internal partial interface ipw80ey {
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
internal partial interface ipw80bc {
  void a(int p0, string p1);
  void a(int p0, string p1, string p2, int p3);
}
internal partial interface ipw80fw {
  void a(string p0, int p1, string p2);
  void a(int p0, string p1, int p2);
  void a(string p0, string p1);
  void a(int p0, string p1);
  void a(int p0);
  void a(int p0, long p1, int p2, byte[] p3, bool p4);
  void b(int p0);
  void b(int p0, string p1);
}
internal partial class ipw80eq {
  public bool cn() { return default; }
  public void f(bool p0) { }
  public int cw() { return default; }
  public bool cu() { return default; }
  public void d(bool p0) { }
  public string c() { return default; }
  public void h(byte[] p0) { }
  public void c(byte[] p0, int p1, int p2) { }
  public byte[] ct() { return default; }
  public void k(byte[] p0) { }
  public void e(byte[] p0, int p1, int p2) { }
  public string b() { return default; }
  public int c3() { return default; }
  public void u(int p0) { }
  public string cy() { return default; }
  public int c2() { return default; }
  public bool c7() { return default; }
  public void h(bool p0) { }
  public int da() { return default; }
  public void aq(int p0) { }
  public void a(global::nsoftware.core.j2cs.ipw80w p0) { }
  public object Clone() { return default; }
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
internal partial class ipw80p {
  public ipw80p(string p0) { }
  public string e() { return default; }
  public void a(string p0) { }
  public string f() { return default; }
  public void e(string p0) { }
  public string c() { return default; }
  public void b(string p0) { }
  public int b() { return default; }
  public void a(int p0) { }
  public string d() { return default; }
  public string a() { return default; }
  public void c(string p0) { }
  public object Clone() { return default; }
  public ipw80p() { }
}
internal partial class ipw80co {
  public ipw80co(bool p0, global::nsoftware.core.ipw80fn p1) { }
  public string e() { return default; }
  public void c(string p0) { }
  public string f() { return default; }
  public void b(string p0) { }
  public byte[] oh;
  public void f(string p0) { }
  public void i(string p0) { }
  public void a(int p0) { }
  public long s;
  public long t;
  public int o() { return default; }
  public void d(string p0) { }
  public byte[] q() { return default; }
  public void a(byte[] p0) { }
  public void h(string p0) { }
  public int k() { return default; }
  public void a8(string p0) { }
  public string n() { return default; }
  public void e(string p0) { }
  public void j(string p0) { }
  public void g(string p0) { }
  public string p() { return default; }
  public string l() { return default; }
  public string h() { return default; }
  public global::nsoftware.core.j2cs.ipw80w g() { return default; }
  public string m() { return default; }
  public string i() { return default; }
  public ipw80co() { }
}
/// <summary>Events of the MIME engine ipw80fn.</summary>
internal interface ipw80a1 {
  void a(int partIndex, string field, byte[] value);
  void a(int percentDone);
}
internal partial interface ipw80do {
  void a(int p0, string p1);
  void a(byte[] p0, bool p1);
  void b(int p0, string p1);
  void b(byte[] p0, bool p1);
  void a(string p0, int p1, string p2);
  void c(int p0, string p1);
}
internal partial interface ipw80aq {
  void a(string p0, string p1, string p2, string p3);
  void a(string p0, int p1, int p2, string p3);
  void a(int p0, string p1);
  void a(string p0, int p1, string p2);
  void a(int p0, byte[] p1, int p2, int p3, string p4, string p5, int p6);
  void b(int p0, string p1);
  void c(int p0, string p1);
}
internal partial class ipw80s {
  public string b() { return default; }
  public string c() { return default; }
  public string f() { return default; }
  public string e() { return default; }
  public string a() { return default; }
  public string d() { return default; }
  public int g() { return default; }
  public object Clone() { return default; }
  public ipw80s(string p0, int p1, string p2, string p3, string p4, string p5, string p6) { }
  public ipw80s() { }
}
internal partial class ipw80dk {
  public void a(int p0, string p1, int p2, string p3, string p4, string p5, string p6, bool p7, byte[] p8, string p9, int p10) { }
}
internal partial interface ipw80b0 {
  void a(byte[] p0, string p1, int p2);
  void a(int p0, string p1);
  void a();
}
/// <summary>Events of the time client NetworkTimeClient.</summary>
internal interface ipw80c0 { void a(int errorCode, string description); }
internal partial interface ipw80cm {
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
internal partial interface ipw80cs {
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
internal partial interface ipw80eh {
  void a(int p0, int p1, byte[] p2, int p3, string p4);
  void a(int p0, string p1);
  void nc989cbaf0fcd5f95f3d58103();
}
internal partial interface ipw80fj {
  void a(int p0, string p1);
  void a(string p0, int p1, string p2);
  void b(int p0, string p1);
}
internal partial class ipw80ae {
  public bool h() { return default; }
  public void b(bool p0) { }
  public int e() { return default; }
  public void b(int p0) { }
  public string b() { return default; }
  public void a(string p0) { }
  public string g() { return default; }
  public void b(string p0) { }
  public int c() { return default; }
  public void a(int p0) { }
  public string d() { return default; }
  public void c(string p0) { }
  public object Clone() { return default; }
}
internal partial interface ipw80cl {
  void a(int p0, string p1, int p2);
  void a(int p0, int p1, string p2);
  void a(int p0, string p1);
}
internal partial interface ipw80bx {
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
internal partial interface ipw80e5 {
  void a(int p0, string p1);
  void a(string p0);
  void a(string p0, int p1, string p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, byte[] p12);
}
internal partial class ipw80ew {
  public ipw80ew(string p0) { }
  public ipw80ew(string p0, string p1) { }
  public ipw80ew(string p0, string p1, int p2) { }
  public string b() { return default; }
  public void a(string p0) { }
  public int c() { return default; }
  public void a(int p0) { }
  public byte[] a() { return default; }
  public void a(byte[] p0) { }
  public void a(byte[] p0, int p1, int p2) { }
  public object Clone() { return default; }
  public ipw80ew() { }
}
internal partial class ipw80c7 {
  public ipw80c7(string p0, string p1) { }
  public string b() { return default; }
  public void b(string p0) { }
  public string a() { return default; }
  public void a(string p0) { }
  public object Clone() { return default; }
  public ipw80c7() { }
}
internal partial class ipw80dr {
  public ipw80dr(string p0, string p1) { }
  public string b() { return default; }
  public void b(string p0) { }
  public string a() { return default; }
  public void a(string p0) { }
  public object Clone() { return default; }
  public ipw80dr() { }
}
internal partial class ipw80di {
  public string i() { return default; }
  public int g() { return default; }
  public int b() { return default; }
  public void a(int p0) { }
  public string h() { return default; }
  public byte[] f() { return default; }
  public byte[] j() { return default; }
  public int e() { return default; }
  public string d() { return default; }
  public int c() { return default; }
  public object Clone() { return default; }
}
internal partial interface ipw80e {
  void a(int p0, string p1);
  void a(string p0, string p1);
  void a(string p0, bool[] p1);
  void a(string p0, int p1, string p2);
  void a(string p0, string p1, string p2, string p3, string p4, bool p5);
  void a(int p0, long p1, int p2, byte[] p3);
  void a(int p0);
  void b(int p0, string p1);
  void b(int p0);
  void c(int p0);
  void c(int p0, string p1);
}
internal partial class ipw80am {
  public string b() { return default; }
  public string c() { return default; }
  public string a() { return default; }
  public object Clone() { return default; }
  public ipw80am(string p0, string p1, string p2) { }
  public ipw80am() { }
}
internal partial class ipw80ax {
  public ipw80ax(string p0, string p1) { }
  public ipw80ax(string p0, global::nsoftware.core.j2cs.ipw80w p1) { }
  public string a() { return default; }
  public void a(string p0) { }
  public global::nsoftware.core.j2cs.ipw80w b() { return default; }
  public void a(global::nsoftware.core.j2cs.ipw80w p0) { }
  public string d() { return default; }
  public void a8(string p0) { }
  public object Clone() { return default; }
  public ipw80ax() { }
}
internal partial class ipw80cu {
  public string a() { return default; }
  public object Clone() { return default; }
}
internal partial class ipw80cy {
  public string a() { return default; }
  public string e() { return default; }
  public string d() { return default; }
  public string c() { return default; }
  public int f() { return default; }
  public string b() { return default; }
  public object Clone() { return default; }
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
internal partial class ipw80cq {
  public ipw80cq(global::System.Net.Sockets.Socket p0, global::nsoftware.core.ipw80bk p1, object p2) { }
}
internal partial class ipw80d0 {
  public static int atom;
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
internal partial class ipw80ch {
  public static string c;
}
internal partial class ipw80fe {
}
internal partial class ipw80ea {
  public static string a(string p0) { return default; }
  public static string a() { return default; }
}
internal partial class ipw80bh {
  public ipw80bh(object p0) { }
  public byte[] a(byte[] p0) { return default; }
}
internal partial class ipw80e1 {
  public static string a(global::nsoftware.core.ipw80dv p0) { return default; }
  public static string a(string p0, string p1) { return default; }
}
}
