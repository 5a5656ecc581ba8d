// Stand-in for the library's missing internals.
#pragma warning disable
namespace nsoftware.core {
internal partial class ipw80by : ipw80cn {
  public ipw80by(object owner, object events) : base(owner) { }
  public void a(byte[] p0) { }
  public void h(string p0) { }
  public void b(byte[] p0) { }
  public void g(string p0) { }
  public void f(string p0) { }
  public void f(int p0) { }
  public void i(string p0) { }
  public void b(bool p0) { }
  public void c(int p0) { }
  public void Dispose() { }
  public object dj() { return default; }
  public void ag(global::nsoftware.core.ipw80dh p0) { }
  public byte[] aw() { return default; }
  public string aq() { return default; }
  public byte[] q() { return default; }
  public string al() { return default; }
  public int t() { return default; }
  public string ab() { return default; }
  public int an() { return default; }
  public string ar() { return default; }
  public bool am() { return default; }
  public int s() { return default; }
  public string a2(string p0) { return default; }
  public void u() { }
  public void ad() { }
  public void ac() { }
  public void a(global::nsoftware.core.j2cs.ipw80w p0) { }
  public void b(global::nsoftware.core.j2cs.ipw80w p0) { }
  public global::nsoftware.core.j2cs.ipw80w zy;
  public global::nsoftware.core.j2cs.ipw80w zz;
  public void w() { }
  public void at() { }
  public void e(int p0) { }
  public void ay() { }
  public void @as() { }
  public int l;
}
internal partial class WebdavCore {
  public WebdavCore(global::nsoftware.BribeNex.Webdav p0, global::nsoftware.BribeNex.Webdav p1) { }
  public void set_Accept(string p0) { }
  public void set_AuthScheme(int p0) { }
  public void set_Depth(int p0) { }
  public void set_FollowRedirects(int p0) { }
  public void set_LocalFile(string p0) { }
  public void set_LockOwner(string p0) { }
  public void set_LockScope(string p0) { }
  public void set_LockTimeout(int p0) { }
  public void set_LockTokens(string p0) { }
  public void set_LockType(string p0) { }
  public void set_Password(string p0) { }
  public void set_Timeout(int p0) { }
  public void set_TransferredDataLimit(long p0) { }
  public void set_User(string p0) { }
  public object SyncRoot() { return default; }
  public void SetSyncRoot(object p0) { }
  public void FireException(global::nsoftware.core.CoreException p0) { }
  public global::nsoftware.core.j2cs.ipw80c get_Cookies() { return default; }
  public global::nsoftware.core.FirewallCore get_Firewall() { return default; }
  public void set_Firewall(global::nsoftware.core.ipw80ae p0) { }
  public global::nsoftware.core.j2cs.ipw80c get_Namespaces() { return default; }
  public global::nsoftware.core.j2cs.ipw80c get_ParsedHeaders() { return default; }
  public global::nsoftware.core.j2cs.ipw80c get_Properties() { return default; }
  public global::nsoftware.core.ProxyCore get_Proxy() { return default; }
  public void set_Proxy(object p0) { }
  public global::nsoftware.core.j2cs.ipw80c get_Resources() { return default; }
  public string get_Accept() { return default; }
  public int get_AuthScheme() { return default; }
  public bool get_Connected() { return default; }
  public void set_Connected(bool p0) { }
  public int get_Depth() { return default; }
  public int get_FollowRedirects() { return default; }
  public bool get_Idle() { return default; }
  public string get_LocalFile() { return default; }
  public string get_LocalHost() { return default; }
  public void set_LocalHost(string p0) { }
  public string get_LockOwner() { return default; }
  public string get_LockScope() { return default; }
  public int get_LockTimeout() { return default; }
  public string get_LockTokens() { return default; }
  public string get_LockType() { return default; }
  public string get_OtherHeaders() { return default; }
  public void set_OtherHeaders(string p0) { }
  public string get_Password() { return default; }
  public string get_Referer() { return default; }
  public void set_Referer(string p0) { }
  public string get_StatusLine() { return default; }
  public int get_Timeout() { return default; }
  public byte[] get_TransferredDataB() { return default; }
  public long get_TransferredDataLimit() { return default; }
  public string get_TransferredHeaders() { return default; }
  public string get_User() { return default; }
  public void AddCookie(string p0, string p1) { }
  public void AddNamespace(string p0, string p1) { }
  public string Config(string p0) { return default; }
  public void CopyResource(string p0, string p1) { }
  public void DeleteResource(string p0) { }
  public void DoEvents() { }
  public void FindProperties(string p0) { }
  public void FindPropertyNames(string p0) { }
  public string GetProperty(string p0) { return default; }
  public void GetResource(string p0) { }
  public void Interrupt() { }
  public void ListDirectory(string p0) { }
  public void LockResource(string p0) { }
  public void MakeDirectory(string p0) { }
  public void MoveResource(string p0, string p1) { }
  public void PatchProperties(string p0) { }
  public void PostToResource(string p0, byte[] p1) { }
  public void PutResource(string p0) { }
  public void Reset() { }
  public void SetDownloadStream(object p0) { }
  public void SetProperty(string p0, string p1) { }
  public void SetUploadStream(object p0) { }
  public void UnLockResource(string p0) { }
  public void Dispose() { }
}
internal partial class DaemonCore {
  public DaemonCore(global::nsoftware.BribeNex.Ipdaemon p0, global::nsoftware.BribeNex.Ipdaemon p1) { }
  public void set_DefaultEOLB(byte[] p0) { }
  public void set_DefaultMaxLineLength(int p0) { }
  public void set_DefaultSingleLineMode(bool p0) { }
  public void set_DefaultTimeout(int p0) { }
  public void set_KeepAlive(bool p0) { }
  public void set_Linger(bool p0) { }
  public void set_LocalPort(int p0) { }
  public void Dispose() { }
  public object target;
  public void FireError(global::nsoftware.core.BribeNexAsyncException p0) { }
  public System.Collections.IDictionary get_Connections() { return default; }
  public int get_ConnectionBacklog() { return default; }
  public void set_ConnectionBacklog(int p0) { }
  public byte[] get_DefaultEOLB() { return default; }
  public int get_DefaultMaxLineLength() { return default; }
  public bool get_DefaultSingleLineMode() { return default; }
  public int get_DefaultTimeout() { return default; }
  public bool get_KeepAlive() { return default; }
  public bool get_Linger() { return default; }
  public bool get_Listening() { return default; }
  public void set_Listening(bool p0) { }
  public string get_LocalHost() { return default; }
  public void set_LocalHost(string p0) { }
  public int get_LocalPort() { return default; }
  public string Config(string p0) { return default; }
  public void Disconnect(string p0) { }
  public void DoEvents() { }
  public void Send(string p0, byte[] p1) { }
  public void SendFile(string p0, string p1) { }
  public void SendLine(string p0, string p1) { }
  public void Shutdown() { }
}
internal partial class ipw80ed : ipw80eb {
  public ipw80ed(object owner, object events) : base(owner) { }
  public void b(int p0) { }
  public void f(string p0) { }
  public void aq(int p0) { }
  public void Dispose() { }
  public object dj() { return default; }
  public void d(object p0) { }
  public void ag(global::nsoftware.core.ipw80dh p0) { }
  public bool j() { return default; }
  public bool b() { return default; }
  public string t() { return default; }
  public void h(string p0) { }
  public int d() { return default; }
  public string u() { return default; }
  public int e() { return default; }
  public string c() { return default; }
  public int g() { return default; }
  public int da() { return default; }
  public int b8() { return default; }
  public void b9(int p0) { }
  public int f() { return default; }
  public void c(int p0) { }
  public string a2(string p0) { return default; }
  public void c9() { }
  public void a0() { }
  public void a(string p0) { }
  public void a(string p0, string p1) { }
}
internal partial class ipw80c5 : ipw80cr {
  public ipw80c5(object owner, object events) : base(owner, events) { }
  public void i(string p0) { }
  public void f(int p0) { }
  public void q(int p0) { }
  public void b(bool p0) { }
  public void d(int p0) { }
  public void l(int p0) { }
  public void p(int p0) { }
  public void a(string p0) { }
  public void d(string p0) { }
  public void aq(int p0) { }
  public void Dispose() { }
  public object dj() { return default; }
  public void ag(global::nsoftware.core.ipw80dh p0) { }
  public global::nsoftware.core.j2cs.ipw80c ac() { return default; }
  public global::nsoftware.core.ipw80ae cz() { return default; }
  public void a(global::nsoftware.core.ipw80ae p0) { }
  public global::nsoftware.core.j2cs.ipw80c r() { return default; }
  public bool cn() { return default; }
  public void f(bool p0) { }
  public bool cu() { return default; }
  public bool c() { return default; }
  public void c(bool p0) { }
  public string al() { return default; }
  public bool am() { return default; }
  public int ab() { return default; }
  public void j(int p0) { }
  public string z() { return default; }
  public void ap(string p0) { }
  public int f() { return default; }
  public void e(int p0) { }
  public int aa() { return default; }
  public string d() { return default; }
  public void h(string p0) { }
  public int ap() { return default; }
  public string b() { return default; }
  public string ah() { return default; }
  public int af() { return default; }
  public bool s() { return default; }
  public int ao() { return default; }
  public int e() { return default; }
  public int t() { return default; }
  public string v() { return default; }
  public int w() { return default; }
  public void o(int p0) { }
  public string q() { return default; }
  public int da() { return default; }
  public void n(int p0) { }
  public void ag() { }
  public string e(string p0) { return default; }
  public void ad() { }
  public void aj() { }
  public string a2(string p0) { return default; }
  public void j(string p0) { }
  public void an() { }
  public void c9() { }
  public void a(string p0, byte[] p1) { }
  public void a0() { }
  public void u() { }
  public void g(string p0) { }
  public void k(string p0) { }
  public void f(string p0) { }
  public void o() { }
}
internal partial class ipw80i {
  public ipw80i(global::nsoftware.BribeNex.Traceroute p0, global::nsoftware.BribeNex.Traceroute p1) { }
  public void a(int p0) { }
  public void b(int p0) { }
  public void b(bool p0) { }
  public void aq(int p0) { }
  public void Dispose() { }
  public object dj() { return default; }
  public void d(object p0) { }
  public void ag(global::nsoftware.core.ipw80dh p0) { }
  public global::nsoftware.core.j2cs.ipw80c e() { return default; }
  public int g() { return default; }
  public int f() { return default; }
  public bool d() { return default; }
  public string t() { return default; }
  public void h(string p0) { }
  public string u() { return default; }
  public void f(string p0) { }
  public bool h() { return default; }
  public int da() { return default; }
  public string a2(string p0) { return default; }
  public void c9() { }
  public void a0() { }
  public void a(string p0) { }
  public ipw80i() { }
}
internal partial class ipw80et : ipw80t {
  public ipw80et(object owner, object events) : base(owner, events) { }
  public void ab(string p0) { }
  public void n(int p0) { }
  public void c(int p0) { }
  public void o(int p0) { }
  public void ai(string p0) { }
  public void al(string p0) { }
  public void aq(int p0) { }
  public void y(string p0) { }
  public void ah(string p0) { }
  public void Dispose() { }
  public void ag(global::nsoftware.core.ipw80dh p0) { }
  public object dj() { return default; }
  public global::nsoftware.core.j2cs.ipw80c bq() { return default; }
  public global::nsoftware.core.ipw80ae cz() { return default; }
  public void a(global::nsoftware.core.ipw80ae p0) { }
  public global::nsoftware.core.j2cs.ipw80c c() { return default; }
  public global::nsoftware.core.j2cs.ipw80c a2() { return default; }
  public global::nsoftware.core.ipw80de bh() { return default; }
  public string bb() { return default; }
  public int ax() { return default; }
  public bool cu() { return default; }
  public string ag() { return default; }
  public void p(string p0) { }
  public int d() { return default; }
  public int bp() { return default; }
  public string a8() { return default; }
  public void x(string p0) { }
  public bool az() { return default; }
  public string bv() { return default; }
  public string z() { return default; }
  public void ap(string p0) { }
  public string v() { return default; }
  public void n(string p0) { }
  public string ay() { return default; }
  public string bc() { return default; }
  public void an(string p0) { }
  public string br() { return default; }
  public int da() { return default; }
  public byte[] a4() { return default; }
  public long a5() { return default; }
  public string a7() { return default; }
  public string bs() { return default; }
  public string bm() { return default; }
  public void f(string p0, string p1) { }
  public void a(string p0, string p1) { }
  public string a2(string p0) { return default; }
  public void c9() { }
  public void a0() { }
  public void f() { }
  public void e() { }
  public void a(string p0) { }
}
internal partial class ipw80h {
  public ipw80h(global::nsoftware.BribeNex.Ipmonitor p0, global::nsoftware.BribeNex.Ipmonitor p1) { }
  public void Dispose() { }
  public object dj() { return default; }
  public void d(object p0) { }
  public void ag(global::nsoftware.core.ipw80dh p0) { }
  public bool am() { return default; }
  public void g(bool p0) { }
  public bool j() { return default; }
  public void e(bool p0) { }
  public byte[] b() { return default; }
  public string t() { return default; }
  public void h(string p0) { }
  public string a2(string p0) { return default; }
  public void c9() { }
  public void d() { }
}
internal partial class MxCore {
  public MxCore(global::nsoftware.BribeNex.Mx p0, global::nsoftware.BribeNex.Mx p1) { }
  public void set_Timeout(int p0) { }
  public void Dispose() { }
  public object get_SyncObject() { return default; }
  public void set_SyncObject(object p0) { }
  public void RaiseError(global::nsoftware.core.CoreException p0) { }
  public int get_DNSPort() { return default; }
  public void set_DNSPort(int p0) { }
  public string get_DNSServer() { return default; }
  public void set_DNSServer(string p0) { }
  public bool get_Idle() { return default; }
  public string get_LocalHost() { return default; }
  public void set_LocalHost(string p0) { }
  public string get_MailServer() { return default; }
  public int get_RequestId() { return default; }
  public void set_RequestId(int p0) { }
  public string get_Status() { return default; }
  public int get_Timeout() { return default; }
  public string SetConfig(string p0) { return default; }
  public void DoEvents() { }
  public void Interrupt() { }
  public void Resolve(string p0) { }
}
internal partial class McastEngine {
  public McastEngine(global::nsoftware.BribeNex.Mcast p0, global::nsoftware.BribeNex.Mcast p1) { }
  public void setLocalPort(int p0) { }
  public void setMulticastGroup(string p0) { }
  public void setRemoteHost(string p0) { }
  public void setRemotePort(int p0) { }
  public void setTimeToLive(int p0) { }
  public void Dispose() { }
  public object SyncRoot() { return default; }
  public void SetSyncRoot(object p0) { }
  public void SetError(global::nsoftware.core.ComponentException p0) { }
  public bool getAcceptData() { return default; }
  public void setAcceptData(bool p0) { }
  public bool getActive() { return default; }
  public void setActive(bool p0) { }
  public void setDataToSend(byte[] p0) { }
  public string getLocalHost() { return default; }
  public void setLocalHost(string p0) { }
  public int getLocalPort() { return default; }
  public bool getLoopback() { return default; }
  public void setLoopback(bool p0) { }
  public string getMulticastGroup() { return default; }
  public string getReceiveInterface() { return default; }
  public void setReceiveInterface(string p0) { }
  public string getRemoteHost() { return default; }
  public int getRemotePort() { return default; }
  public string getSendInterface() { return default; }
  public void setSendInterface(string p0) { }
  public int getTimeToLive() { return default; }
  public string config(string p0) { return default; }
  public void doEvents() { }
  public void send(byte[] p0) { }
}
internal partial class ipw80ez : ipw80t {
  public ipw80ez(object owner, object events) : base(owner, events) { }
  public void ab(string p0) { }
  public void n(int p0) { }
  public void o(int p0) { }
  public void ai(string p0) { }
  public void al(string p0) { }
  public void aq(int p0) { }
  public void y(string p0) { }
  public void ah(string p0) { }
  public void Dispose() { }
  public void ag(global::nsoftware.core.ipw80dh p0) { }
  public object dj() { return default; }
  public global::nsoftware.core.j2cs.ipw80c bq() { return default; }
  public global::nsoftware.core.j2cs.ipw80c d() { return default; }
  public global::nsoftware.core.ipw80ae cz() { return default; }
  public void a(global::nsoftware.core.ipw80ae p0) { }
  public void f(string p0, string p1) { }
  public void a(string p0, string p1) { }
  public void b(string p0, string p1) { }
  public global::nsoftware.core.j2cs.ipw80c b() { return default; }
  public string a2(string p0) { return default; }
  public void c9() { }
  public global::nsoftware.core.j2cs.ipw80c a2() { return default; }
  public global::nsoftware.core.ipw80de bh() { return default; }
  public void a0() { }
  public void e() { }
  public void f() { }
  public void a(string p0) { }
  public string bb() { return default; }
  public int ax() { return default; }
  public bool cu() { return default; }
  public string ag() { return default; }
  public void p(string p0) { }
  public int bp() { return default; }
  public string a8() { return default; }
  public void x(string p0) { }
  public bool az() { return default; }
  public string bv() { return default; }
  public string z() { return default; }
  public void ap(string p0) { }
  public string v() { return default; }
  public void n(string p0) { }
  public string ay() { return default; }
  public string bc() { return default; }
  public void an(string p0) { }
  public string br() { return default; }
  public int da() { return default; }
  public byte[] a4() { return default; }
  public long a5() { return default; }
  public string a7() { return default; }
  public string bs() { return default; }
  public string bm() { return default; }
}
internal partial class Nntp {
  public string RuntimeLicense;
}
}
namespace nsoftware.mibeno {
}
