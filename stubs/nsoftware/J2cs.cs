// Stand-in for the library's missing internals.
#pragma warning disable
namespace nsoftware.core.j2cs {
internal partial class ipw80f {
  public static string a(byte[] p0) { return default; }
  public static byte[] a(string p0) { return default; }
}
internal partial class ipw80c {
  public void Add(global::nsoftware.core.ipw80bs p0) { }
  public int af() { return default; }
  public void Clear() { }
  public virtual object Clone() { return default; }
  public void b(global::nsoftware.core.ipw80ck p0) { }
  public object e(int p0) { return default; }
  public void b(global::nsoftware.core.ipw80c7 p0) { }
  public void d(int p0) { }
  public object c(int p0) { return default; }
  public void a(global::nsoftware.core.ipw80aw p0, int p1) { }
  public void a(global::nsoftware.core.ipw80ck p0, int p1) { }
  public void b(global::nsoftware.core.ipw80aw p0) { }
  public void a(global::nsoftware.core.ipw80co p0, int p1) { }
  public void Add(string p0) { }
  public object ToArray(global::System.Type p0) { return default; }
  public void b(string p0) { }
  public void b(int p0) { }
  public void Add(global::nsoftware.core.ipw80ef p0) { }
  public void b(global::nsoftware.core.ipw80ef p0) { }
  public void Add(global::nsoftware.core.ipw80co p0) { }
  public bool ae() { return default; }
  public object ad() { return default; }
  public void Add(global::nsoftware.core.ipw80o p0) { }
  public void a(global::nsoftware.core.ipw80ef p0, int p1) { }
  public void bq(global::nsoftware.core.ipw80bs p0, int p1) { }
  public void a(global::nsoftware.core.ipw80c4 p0, int p1) { }
  public void a(global::nsoftware.core.ipw80dq p0, int p1) { }
  public void Add(global::nsoftware.core.j2cs.ipw80u p0) { }
  public void a(global::nsoftware.core.ipw80bp p0, int p1) { }
  public void bp(int p0) { }
  public int Count;
  public void b(global::nsoftware.core.XmlElementNode p0) { }
  public void b(global::nsoftware.core.ipw80am p0) { }
  public int IndexOf(global::nsoftware.core.XmlElementNode p0) { return default; }
  public void b(global::nsoftware.core.ipw80cy p0) { }
  public void b(global::nsoftware.core.ipw80s p0) { }
  public void a(global::nsoftware.core.XmlElementNode p0, int p1) { }
  public void a(string p0, int p1) { }
  public void bq(global::nsoftware.core.XmlElementNode p0, int p1) { }
  public void bq(string p0, int p1) { }
  public void a(global::nsoftware.core.ipw80ah p0, int p1) { }
  public void Add(global::nsoftware.core.ipw80bp p0) { }
  public void Add(global::nsoftware.core.ipw80ah p0) { }
  public void Remove(global::nsoftware.core.ipw80o p0) { }
}
internal partial class Stream {
}
internal partial class ipw80a {
  public int a() { return default; }
  public void a(string p0) { }
  public string b() { return default; }
  public ipw80a(string p0) { }
  public global::nsoftware.core.j2cs.ipw80a_a a(char p0) { return default; }
  public void a(string p0, string p1, bool p2, long p3, string p4) { }
  public void b(int p0) { }
  public void a(char[] p0, int p1, int p2) { }
  public ipw80a() { }
  public global::nsoftware.core.ipw80a_a a(global::nsoftware.core.ipw80o_d p0) { return default; }
}
internal partial class ipw80j {
  public ipw80j(string p0, string p1) { }
  public string b() { return default; }
  public int b(byte[] p0, int p1, int p2) { return default; }
  public void a() { }
  public void b(long p0) { }
  public void a(long p0) { }
  public void a(byte[] p0, int p1, int p2) { }
  public void a(byte[] p0) { }
}
internal partial class ipw80n {
  public ipw80n(int p0, int p1, string p2) { }
  public ipw80n(int p0) { }
  public void a(System.AsyncCallback p0, global::nsoftware.core.j2cs.ipw80n p1) { }
  public void a(int p0) { }
  public void a() { }
  public global::System.Net.Sockets.Socket a(System.IAsyncResult p0) { return default; }
}
internal partial class ipw80p {
  public ipw80p(string p0) { }
  public void b6() { }
  public void bb(byte[] p0) { }
  public ipw80p(global::nsoftware.core.j2cs.ipw80t p0) { }
  public ipw80p(string p0, bool p1) { }
  public void bc(byte[] p0, int p1, int p2) { }
}
internal partial class ipw80k {
}
internal partial class ipw80t {
  public ipw80t(string p0) { }
  public long i() { return default; }
  public static global::nsoftware.core.j2cs.ipw80t a(string p0) { return default; }
  public string e() { return default; }
  public bool f() { return default; }
  public string[] a(global::nsoftware.core.ipw80c2 p0) { return default; }
  public static global::nsoftware.core.j2cs.ipw80t a(string p0, string p1) { return default; }
  public void d() { }
  public string c() { return default; }
  public static string a() { return default; }
  public bool a(global::nsoftware.core.j2cs.ipw80t p0) { return default; }
  public ipw80t(string p0, string p1) { }
}
internal partial class ipw80g {
  public ipw80g(string p0, string p1) { }
  public bool c() { return default; }
  public string b() { return default; }
  public ipw80g(string p0) { }
  public string a(string p0) { return default; }
  public ipw80g(global::nsoftware.core.ipw80ah_arm p0, string p1) { }
}
internal partial class ipw80q {
  public static global::nsoftware.core.j2cs.ipw80q_a a(string p0) { return default; }
}
internal partial class ipw80d {
}
internal partial class ipw80b {
  public static string a() { return default; }
  public static void a(byte[] p0, int p1, byte[] p2, int p3, int p4) { }
}
internal partial class ipw80o {
  public ipw80o(string p0) { }
  public int t(byte[] p0) { return default; }
  public void b6() { }
}
internal partial class StreamAdapter {
  public static object Wrap(global::System.IO.Stream p0) { return default; }
}
internal partial class StreamWrapper {
  public static object FromStream(global::System.IO.Stream p0) { return default; }
  public static object CreateStreams(global::System.IO.Stream p0) { return default; }
}
internal partial class ByteText {
  public static string ToText(object p0) { return default; }
  public static byte[] ToBytes(string p0) { return default; }
}
internal partial class EncodingConverter {
  public static string BytesToString(object p0) { return default; }
}
internal partial class StringBytes {
  public static byte[] GetBytes(string p0) { return default; }
  public static string GetString(byte[] p0) { return default; }
}
internal partial class StringUtil {
  public static string B2S(byte[] p0) { return default; }
  public static byte[] S2B(string p0) { return default; }
}
internal partial class TextCodec {
  public static string Decode(byte[] p0) { return default; }
  public static byte[] Encode(string p0) { return default; }
}
internal partial class StringUtilities {
  public static string FromByteArray(object p0) { return default; }
}
internal partial class ipw80a_a {
  public void a(object p0) { }
}
internal partial class ipw80g_b {
}
internal partial class ipw80q_a {
}
internal partial class ipw80a_b {
}
}
