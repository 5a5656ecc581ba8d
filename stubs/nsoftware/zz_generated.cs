// GENERATED SCAFFOLD - being replaced by hand-written stand-ins
#pragma warning disable
namespace nsoftware.BribeNex {
   partial class HeaderList {
    public HeaderList(object p0, bool p1) { }
  }
   partial class HTTPCookieList {
    public HTTPCookieList(object p0, bool p1) { }
  }
   partial class XMLNamespaceList {
    public XMLNamespaceList(object p0, bool p1) { }
  }
}
namespace nsoftware.core {
   partial class ipw80a6 {
    public global::nsoftware.core.ipw80a6 f() { return default; }
  }
   partial class ipw80a6_c {
    public void e(object p0) { }
  }
   partial class ipw80al {
    public void a(object p0) { }
  }
   partial class ipw80an {
    public string b() { return default; }
    public int d() { return default; }
  }
   partial class ipw80ax {
    public object b() { return default; }
  }
   partial class ipw80bp {
    public object b() { return default; }
  }
   partial class ipw80by {
    public ipw80by(object p0, object p1) { }
  }
   partial class ipw80c4 {
    public object b() { return default; }
  }
   partial class ipw80c7 {
    public ipw80c7(string p0, string p1) { }
  }
   partial class ipw80co {
    public string m() { return default; }
    public object i() { return default; }
  }
   partial class ipw80de {
    public string d() { return default; }
    public string e() { return default; }
    public string i() { return default; }
  }
   partial class ipw80dg {
    public object r() { return default; }
  }
   partial class ipw80e7 {
    public void a(byte[] p0) { }
  }
   partial class ipw80eg {
    public void d(object p0) { }
    public global::nsoftware.core.j2cs.ipw80c ac() { return default; }
    public string at() { return default; }
  }
   partial class ipw80et {
    public void a(object p0) { }
  }
   partial class ipw80fa {
    public static string c(byte[] p0) { return default; }
    public static global::nsoftware.core.ipw80fk_q d(string p0) { return default; }
    public static bool b(string p0, object p1) { return default; }
    public static string c(string p0) { return default; }
    public static object e(byte[] p0) { return default; }
  }
   partial class ipw80fk_q {
    public string a(byte[] p0) { return default; }
    public void c(object p0) { }
    public object a(string p0, string p1, int p2) { return default; }
    public object d() { return default; }
    public string b() { return default; }
  }
}
namespace nsoftware.core.j2cs {
   partial class ipw80a {
    public ipw80a(string p0) { }
    public void a(object p0) { }
  }
   partial class ipw80c {
    public object c(int p0) { return default; }
    public void Add(object p0) { }
    public void Remove(object p0) { }
    public object e(int p0) { return default; }
    public void a(object p0, int p1) { }
  }
   partial class ipw80t {
    public ipw80t(object p0) { }
  }
}
