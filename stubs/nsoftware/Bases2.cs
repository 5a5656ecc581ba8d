// Stand-in for the library's missing internals.
#pragma warning disable
namespace nsoftware.core {
 partial class ipw80cr {
  public virtual void cw(int p0, string p1) { }
  public virtual void cx(string p0, int p1, string p2, string p3) { }
  public virtual void cy(int p0, string p1) { }
  public virtual void bh(int p0) { }
  protected internal virtual string bi(byte[] p0, int p1, int p2) { return default; }
  protected internal virtual int bj() { return default; }
  internal virtual void bk() { }
  public virtual void bx() { }
  public virtual void cz(byte[] p0, bool p1) { }
  public virtual void cc(int p0, byte[] p1) { }
  public virtual void ck(int p0, string p1) { }
  internal virtual void bu() { }
  public virtual void ag(global::System.Exception p0) { }
  public virtual void h(int p0) { }
  public virtual void g(int p0) { }
  public virtual void aq(int p0) { }
  internal virtual void ap(int p0) { }
  public virtual int y() { return default; }
  public virtual string z() { return default; }
  public bool cu() { return default; }
  public void cm() { }
  public void a0(string p0) { }
  public void Dispose() { }
  public int m;
  public void dd() { }
  public int l;
  public object dj() { return default; }
  public void ag(global::nsoftware.core.ipw80dh p0) { }
  public ipw80cr(object p0, object p1) { }
  public object cp() { return default; }
  public int c1() { return default; }
  public string cf(global::nsoftware.core.ipw80an p0) { return default; }
  public void a(global::nsoftware.core.ipw80ae p0) { }
  public void ap(string p0) { }
  public int c2() { return default; }
  public int da() { return default; }
  public string a2(string p0) { return default; }
  public void c9() { }
  public void a0() { }
  public void f(bool p0) { }
  public bool cl() { return default; }
  public void b(long p0) { }
  public int c3() { return default; }
  public void d(bool p0) { }
  public byte[] ct() { return default; }
  public void k(byte[] p0) { }
  public void dl() { }
  public void au() { }
  public string cy() { return default; }
  public void v(int p0) { }
  public void s(int p0) { }
  public void c8() { }
  public static string a(string p0) { return default; }
  public void e(bool p0) { }
  public bool cv() { return default; }
  public void by() { }
  public void a(bool p0, bool p1) { }
  public void cs() { }
  public void j(bool p0) { }
  public bool cn() { return default; }
  public void h(byte[] p0) { }
  public bool bw() { return default; }
  public void aq() { }
  public object di() { return default; }
  public ipw80cr(object p0, global::System.Net.Sockets.Socket p1, object p2) { }
  public void n(bool p0) { }
  public void a(byte[] p0, int p1, int p2, int p3) { }
  public global::nsoftware.core.ipw80cr_dk dk() { return default; }
  public void g(string p0, object p1) { }
  public void h(bool p0) { }
  public void w(global::System.Net.Sockets.Socket p0) { }
  public void aw(string p0) { }
  public bool cr() { return default; }
  public void f(global::nsoftware.core.ipw80dh p0) { }
  public void a(object p0, global::nsoftware.core.j2cs.ipw80p p1) { }
  public void db() { }
  public static string a(string p0, string p1) { return default; }
  public void k(string p0) { }
  public void g(string p0) { }
}
internal partial class httpencoder {
  public httpencoder(global::nsoftware.core.j2cs.Stream p0, global::nsoftware.core.Inflater p1, int p2) { }
  public global::nsoftware.core.httpencoder_inStream inStream;
  public byte[] readBytes(int p0) { return default; }
  public virtual int read(byte[] p0, int p1, int p2) { return default; }
  protected internal virtual void readTrailer() { }
}
 partial class ipw80cn {
  public virtual void ck(int p0, string p1) { }
  internal virtual void bu() { }
  public virtual void aq(int p0) { }
  public ipw80cn(object p0) { }
  public void au() { }
  public void ap(int p0) { }
  public void dl() { }
  public void Dispose() { }
  public object dj() { return default; }
  public void c9() { }
  public bool e;
  public void db() { }
  public long f;
  public string cf(global::nsoftware.core.ipw80an p0) { return default; }
  public int da() { return default; }
  public string a2(string p0) { return default; }
  public void a0() { }
  public void ag(global::nsoftware.core.ipw80dh p0) { }
  public void dd() { }
  public object de() { return default; }
  public void bh(object p0) { }
  public void w(int p0) { }
  public void f(global::nsoftware.core.ipw80dh p0) { }
  public int d;
}
internal partial class ipw80c1 {
  public void e(int p0) { }
  public ipw80c1(byte[] p0) { }
  public void b() { }
  public int ll;
  public void c(int p0) { }
  public byte[] g(object p0) { return default; }
  public int e() { return default; }
  public void b(int p0) { }
  public void h(int p0) { }
  public int lm;
  public byte[] d() { return default; }
  public string c() { return default; }
  public virtual int q() { return default; }
  public virtual void r(byte[] p0) { }
  public virtual byte[] s() { return default; }
  public void a(byte p0) { }
  public void a(bool p0) { }
}
 partial class ipw80fk {
  public static string eo;
  public static byte[] b;
  public object ft;
  public object fu;
  public global::nsoftware.core.ipw80cr_ff ff;
  public bool ac;
  public string fr;
  public static string g;
  public global::nsoftware.core.ipw80fk_q q;
  public global::nsoftware.core.ipw80fk_n[] n;
  public void d(object p0) { }
  public object t;
  public object dj() { return default; }
  public static string l;
  public global::nsoftware.core.ipw80dh r;
  public void f(global::nsoftware.core.ipw80dh p0) { }
  public global::nsoftware.core.ipw80cr_p p;
  public object fs;
  public static object h;
  public object i;
  public static byte[] k;
  public static object ep;
  public static object m;
}
}
