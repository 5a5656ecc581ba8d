// Stand-in for the library's missing internals: the engines some components name and whose logic
// is not present anywhere in the first commit (Netcode ipw80by, Webdav, Ipdaemon, Ping ipw80ed,
// Ldap ipw80c5, Traceroute ipw80i, Webform ipw80et, Ipmonitor ipw80h, Mx, Mcast, Webupload ipw80ez,
// Nntp). Only the members the components call. They keep the settings the components read and
// write (matched by component property); their operations are the vendor's code and raise
// Missing.Code(). Webform and Webupload build on the present HTTP engine ipw80t, Ping on ipw80eb.
namespace nsoftware.core {
internal class ipw80by : ipw80cn {
  public new void g(string p0) { _EncodedFile = p0; }
  public string aq() { return _DecodedFile; }
  internal byte[] _DecodedDataB;
  internal string _DecodedFile = "";
  internal byte[] _EncodedDataB;
  internal string _EncodedFile = "";
  internal string _FileName = "";
  internal int _Format;
  internal string _Mode = "";
  internal bool _Overwrite;
  internal int _ProgressStep;
  public ipw80by(object owner, object events) : base(owner) { }
  public void a(byte[] p0) { _DecodedDataB = p0; }
  public void h(string p0) { _DecodedFile = p0; }
  public void b(byte[] p0) { _EncodedDataB = p0; }
  public void f(string p0) { _FileName = p0; }
  public void f(int p0) { _Format = p0; }
  public void i(string p0) { _Mode = p0; }
  public void b(bool p0) { _Overwrite = p0; }
  public void c(int p0) { _ProgressStep = p0; }
  public void Dispose() { }
  public byte[] aw() { return _DecodedDataB; }
  public byte[] q() { return _EncodedDataB; }
  public string al() { return _EncodedFile; }
  public int t() { return default; }
  public string ab() { return _FileName; }
  public int an() { return _Format; }
  public string ar() { return _Mode; }
  public bool am() { return _Overwrite; }
  public int s() { return _ProgressStep; }
  public void u() { throw Missing.Code(); }
  public void ad() { throw Missing.Code(); }
  public void ac() { throw Missing.Code(); }
  public void a(global::nsoftware.core.j2cs.ipw80w p0) { throw Missing.Code(); }
  public void b(global::nsoftware.core.j2cs.ipw80w p0) { throw Missing.Code(); }
  public global::nsoftware.core.j2cs.ipw80w zy;
  public global::nsoftware.core.j2cs.ipw80w zz;
  public void w() { throw Missing.Code(); }
  public void at() { throw Missing.Code(); }
  public void e(int p0) { throw Missing.Code(); }
  public void ay() { throw Missing.Code(); }
  public void @as() { }
  public int l;
}
internal class WebdavCore {
  internal string _Accept = "";
  internal int _AuthScheme;
  internal int _Depth;
  internal int _FollowRedirects;
  internal string _LocalFile = "";
  internal string _LockOwner = "";
  internal string _LockScope = "";
  internal int _LockTimeout;
  internal string _LockTokens = "";
  internal string _LockType = "";
  internal string _Password = "";
  internal int _Timeout;
  internal long _TransferredDataLimit;
  internal string _User = "";
  internal object _SyncRoot;
  internal global::nsoftware.core.FirewallCore _Firewall = new global::nsoftware.core.ipw80ae();
  internal global::nsoftware.core.ipw80de _Proxy = new global::nsoftware.core.ipw80de();
  internal bool _Connected;
  internal string _LocalHost = "";
  internal string _OtherHeaders = "";
  internal string _Referer = "";
  public WebdavCore(global::nsoftware.BribeNex.Webdav p0, global::nsoftware.BribeNex.Webdav p1) { }
  public void set_Accept(string p0) { _Accept = p0; }
  public void set_AuthScheme(int p0) { _AuthScheme = p0; }
  public void set_Depth(int p0) { _Depth = p0; }
  public void set_FollowRedirects(int p0) { _FollowRedirects = p0; }
  public void set_LocalFile(string p0) { _LocalFile = p0; }
  public void set_LockOwner(string p0) { _LockOwner = p0; }
  public void set_LockScope(string p0) { _LockScope = p0; }
  public void set_LockTimeout(int p0) { _LockTimeout = p0; }
  public void set_LockTokens(string p0) { _LockTokens = p0; }
  public void set_LockType(string p0) { _LockType = p0; }
  public void set_Password(string p0) { _Password = p0; }
  public void set_Timeout(int p0) { _Timeout = p0; }
  public void set_TransferredDataLimit(long p0) { _TransferredDataLimit = p0; }
  public void set_User(string p0) { _User = p0; }
  public object SyncRoot() { return _SyncRoot; }
  public void SetSyncRoot(object p0) { _SyncRoot = p0; }
  public void FireException(global::nsoftware.core.CoreException p0) { throw Missing.Code(); }
  public global::nsoftware.core.j2cs.ipw80c get_Cookies() { return default; }
  public global::nsoftware.core.FirewallCore get_Firewall() { return _Firewall; }
  public void set_Firewall(global::nsoftware.core.ipw80ae p0) { _Firewall = p0; }
  public global::nsoftware.core.j2cs.ipw80c get_Namespaces() { return default; }
  public global::nsoftware.core.j2cs.ipw80c get_ParsedHeaders() { return default; }
  public global::nsoftware.core.j2cs.ipw80c get_Properties() { return default; }
  public global::nsoftware.core.ProxyCore get_Proxy() { return _Proxy; }
  public void set_Proxy(global::nsoftware.core.ipw80de p0) { _Proxy = p0; }
  public global::nsoftware.core.j2cs.ipw80c get_Resources() { return default; }
  public string get_Accept() { return _Accept; }
  public int get_AuthScheme() { return _AuthScheme; }
  public bool get_Connected() { return _Connected; }
  public void set_Connected(bool p0) { _Connected = p0; }
  public int get_Depth() { return _Depth; }
  public int get_FollowRedirects() { return _FollowRedirects; }
  public bool get_Idle() { return default; }
  public string get_LocalFile() { return _LocalFile; }
  public string get_LocalHost() { return _LocalHost; }
  public void set_LocalHost(string p0) { _LocalHost = p0; }
  public string get_LockOwner() { return _LockOwner; }
  public string get_LockScope() { return _LockScope; }
  public int get_LockTimeout() { return _LockTimeout; }
  public string get_LockTokens() { return _LockTokens; }
  public string get_LockType() { return _LockType; }
  public string get_OtherHeaders() { return _OtherHeaders; }
  public void set_OtherHeaders(string p0) { _OtherHeaders = p0; }
  public string get_Password() { return _Password; }
  public string get_Referer() { return _Referer; }
  public void set_Referer(string p0) { _Referer = p0; }
  public string get_StatusLine() { return ""; }
  public int get_Timeout() { return _Timeout; }
  public byte[] get_TransferredDataB() { return default; }
  public long get_TransferredDataLimit() { return _TransferredDataLimit; }
  public string get_TransferredHeaders() { return ""; }
  public string get_User() { return _User; }
  public void AddCookie(string p0, string p1) { throw Missing.Code(); }
  public void AddNamespace(string p0, string p1) { throw Missing.Code(); }
  public string Config(string p0) { throw Missing.Code(); }
  public void CopyResource(string p0, string p1) { throw Missing.Code(); }
  public void DeleteResource(string p0) { throw Missing.Code(); }
  public void DoEvents() { throw Missing.Code(); }
  public void FindProperties(string p0) { throw Missing.Code(); }
  public void FindPropertyNames(string p0) { throw Missing.Code(); }
  public string GetProperty(string p0) { throw Missing.Code(); }
  public void GetResource(string p0) { throw Missing.Code(); }
  public void Interrupt() { throw Missing.Code(); }
  public void ListDirectory(string p0) { throw Missing.Code(); }
  public void LockResource(string p0) { throw Missing.Code(); }
  public void MakeDirectory(string p0) { throw Missing.Code(); }
  public void MoveResource(string p0, string p1) { throw Missing.Code(); }
  public void PatchProperties(string p0) { throw Missing.Code(); }
  public void PostToResource(string p0, byte[] p1) { throw Missing.Code(); }
  public void PutResource(string p0) { throw Missing.Code(); }
  public void Reset() { throw Missing.Code(); }
  public void SetDownloadStream(object p0) { throw Missing.Code(); }
  public void SetProperty(string p0, string p1) { throw Missing.Code(); }
  public void SetUploadStream(object p0) { throw Missing.Code(); }
  public void UnLockResource(string p0) { throw Missing.Code(); }
  public void Dispose() { }
}
internal class DaemonCore {
  internal byte[] _DefaultEOLB;
  internal int _DefaultMaxLineLength;
  internal bool _DefaultSingleLineMode;
  internal int _DefaultTimeout;
  internal bool _KeepAlive;
  internal bool _Linger;
  internal int _LocalPort;
  internal int _ConnectionBacklog;
  internal bool _Listening;
  internal string _LocalHost = "";
  public DaemonCore(global::nsoftware.BribeNex.Ipdaemon p0, global::nsoftware.BribeNex.Ipdaemon p1) { }
  public void set_DefaultEOLB(byte[] p0) { _DefaultEOLB = p0; }
  public void set_DefaultMaxLineLength(int p0) { _DefaultMaxLineLength = p0; }
  public void set_DefaultSingleLineMode(bool p0) { _DefaultSingleLineMode = p0; }
  public void set_DefaultTimeout(int p0) { _DefaultTimeout = p0; }
  public void set_KeepAlive(bool p0) { _KeepAlive = p0; }
  public void set_Linger(bool p0) { _Linger = p0; }
  public void set_LocalPort(int p0) { _LocalPort = p0; }
  public void Dispose() { }
  public object target;
  public void FireError(global::nsoftware.core.BribeNexAsyncException p0) { throw Missing.Code(); }
  public System.Collections.IDictionary get_Connections() { return default; }
  public int get_ConnectionBacklog() { return _ConnectionBacklog; }
  public void set_ConnectionBacklog(int p0) { _ConnectionBacklog = p0; }
  public byte[] get_DefaultEOLB() { return _DefaultEOLB; }
  public int get_DefaultMaxLineLength() { return _DefaultMaxLineLength; }
  public bool get_DefaultSingleLineMode() { return _DefaultSingleLineMode; }
  public int get_DefaultTimeout() { return _DefaultTimeout; }
  public bool get_KeepAlive() { return _KeepAlive; }
  public bool get_Linger() { return _Linger; }
  public bool get_Listening() { return _Listening; }
  public void set_Listening(bool p0) { _Listening = p0; }
  public string get_LocalHost() { return _LocalHost; }
  public void set_LocalHost(string p0) { _LocalHost = p0; }
  public int get_LocalPort() { return _LocalPort; }
  public string Config(string p0) { throw Missing.Code(); }
  public void Disconnect(string p0) { throw Missing.Code(); }
  public void DoEvents() { throw Missing.Code(); }
  public void Send(string p0, byte[] p1) { throw Missing.Code(); }
  public void SendFile(string p0, string p1) { throw Missing.Code(); }
  public void SendLine(string p0, string p1) { throw Missing.Code(); }
  public void Shutdown() { throw Missing.Code(); }
}
internal class ipw80ed : ipw80eb {
  public void a(string p0) { throw Missing.Code(); }
  public void a(string p0, string p1) { throw Missing.Code(); }
  internal int _PacketSize;
  internal int _TypeOfService;
  public ipw80ed(object owner, object events) : base(owner) { }
  public void b(int p0) { _PacketSize = p0; }
  public void Dispose() { }
  public bool b() { return default; }
  public int d() { return _PacketSize; }
  public int e() { return default; }
  public string c() { return ""; }
  public int g() { return default; }
  public int f() { return _TypeOfService; }
  public void c(int p0) { _TypeOfService = p0; }
}
internal class ipw80c5 : ipw80cr {
  public new void a(string p0) { _ServerName = p0; }
  internal string _DN = "";
  internal int _PageSize;
  internal int _SearchDerefAliases;
  internal bool _SearchReturnValues;
  internal int _SearchScope;
  internal int _SearchSizeLimit;
  internal int _SearchTimeLimit;
  internal string _ServerName = "";
  internal string _SortAttributes = "";
  internal bool _DeleteOldRDN;
  internal int _LDAPVersion;
  internal int _MessageId;
  internal string _Password = "";
  internal int _ServerPort;
  public ipw80c5(object owner, object events) : base(owner, events) { }
  public void i(string p0) { _DN = p0; }
  public void f(int p0) { _PageSize = p0; }
  public void q(int p0) { _SearchDerefAliases = p0; }
  public void b(bool p0) { _SearchReturnValues = p0; }
  public void d(int p0) { _SearchScope = p0; }
  public void l(int p0) { _SearchSizeLimit = p0; }
  public void p(int p0) { _SearchTimeLimit = p0; }
  public void d(string p0) { _SortAttributes = p0; }
  public void Dispose() { }
  public global::nsoftware.core.j2cs.ipw80c ac() { return default; }
  public global::nsoftware.core.j2cs.ipw80c r() { return default; }
  public bool c() { return _DeleteOldRDN; }
  public void c(bool p0) { _DeleteOldRDN = p0; }
  public string al() { return _DN; }
  public bool am() { return default; }
  public int ab() { return _LDAPVersion; }
  public void j(int p0) { _LDAPVersion = p0; }
  public int f() { return _MessageId; }
  public void e(int p0) { _MessageId = p0; }
  public int aa() { return _PageSize; }
  public string d() { return _Password; }
  public void h(string p0) { _Password = p0; }
  public int ap() { return default; }
  public string b() { return ""; }
  public string ah() { return ""; }
  public int af() { return _SearchDerefAliases; }
  public bool s() { return _SearchReturnValues; }
  public int ao() { return _SearchScope; }
  public int e() { return _SearchSizeLimit; }
  public int t() { return _SearchTimeLimit; }
  public string v() { return _ServerName; }
  public int w() { return _ServerPort; }
  public void o(int p0) { _ServerPort = p0; }
  public string q() { return _SortAttributes; }
  public void n(int p0) { throw Missing.Code(); }
  public void ag() { throw Missing.Code(); }
  public string e(string p0) { throw Missing.Code(); }
  public void ad() { throw Missing.Code(); }
  public void aj() { throw Missing.Code(); }
  public void j(string p0) { throw Missing.Code(); }
  public void an() { throw Missing.Code(); }
  public void a(string p0, byte[] p1) { throw Missing.Code(); }
  public void u() { throw Missing.Code(); }
  public void f(string p0) { throw Missing.Code(); }
  public void o() { throw Missing.Code(); }
}
internal class ipw80i {
  internal int _HopLimit;
  internal int _HopTimeout;
  internal bool _ResolveNames;
  internal int _Timeout;
  internal object _SyncRoot;
  internal string _LocalHost = "";
  internal string _RemoteHost = "";
  public ipw80i(global::nsoftware.BribeNex.Traceroute p0, global::nsoftware.BribeNex.Traceroute p1) { }
  public void a(int p0) { _HopLimit = p0; }
  public void b(int p0) { _HopTimeout = p0; }
  public void b(bool p0) { _ResolveNames = p0; }
  public void aq(int p0) { _Timeout = p0; }
  public void Dispose() { }
  public object dj() { return default; }
  public void d(object p0) { _SyncRoot = p0; }
  public void ag(global::nsoftware.core.ipw80dh p0) { throw Missing.Code(); }
  public global::nsoftware.core.j2cs.ipw80c e() { return default; }
  public int g() { return _HopLimit; }
  public int f() { return _HopTimeout; }
  public bool d() { return default; }
  public string t() { return _LocalHost; }
  public void h(string p0) { _LocalHost = p0; }
  public string u() { return _RemoteHost; }
  public void f(string p0) { _RemoteHost = p0; }
  public bool h() { return _ResolveNames; }
  public int da() { return _Timeout; }
  public string a2(string p0) { throw Missing.Code(); }
  public void c9() { throw Missing.Code(); }
  public void a0() { throw Missing.Code(); }
  public void a(string p0) { throw Missing.Code(); }
  public ipw80i() { }
}
internal class ipw80et : ipw80t {
  public new void a(string p0, string p1) { throw Missing.Code(); }
  public new void a(string p0) { throw Missing.Code(); }
  internal int _Encoding;
  public ipw80et(object owner, object events) : base(owner, events) { }
  public void c(int p0) { _Encoding = p0; }
  public global::nsoftware.core.j2cs.ipw80c c() { return default; }
  public int d() { return _Encoding; }
  public void f(string p0, string p1) { throw Missing.Code(); }
  public void f() { throw Missing.Code(); }
  public void e() { throw Missing.Code(); }
}
internal class ipw80h {
  internal object _SyncRoot;
  internal bool _AcceptData;
  internal bool _Active;
  internal string _LocalHost = "";
  public ipw80h(global::nsoftware.BribeNex.Ipmonitor p0, global::nsoftware.BribeNex.Ipmonitor p1) { }
  public void Dispose() { }
  public object dj() { return default; }
  public void d(object p0) { _SyncRoot = p0; }
  public void ag(global::nsoftware.core.ipw80dh p0) { throw Missing.Code(); }
  public bool am() { return _AcceptData; }
  public void g(bool p0) { _AcceptData = p0; }
  public bool j() { return _Active; }
  public void e(bool p0) { _Active = p0; }
  public byte[] b() { return default; }
  public string t() { return _LocalHost; }
  public void h(string p0) { _LocalHost = p0; }
  public string a2(string p0) { throw Missing.Code(); }
  public void c9() { throw Missing.Code(); }
  public void d() { throw Missing.Code(); }
}
internal class MxCore {
  internal int _Timeout;
  internal object _SyncRoot;
  internal int _DNSPort;
  internal string _DNSServer = "";
  internal string _LocalHost = "";
  internal int _RequestId;
  public MxCore(global::nsoftware.BribeNex.Mx p0, global::nsoftware.BribeNex.Mx p1) { }
  public void set_Timeout(int p0) { _Timeout = p0; }
  public void Dispose() { }
  public object get_SyncObject() { return _SyncRoot; }
  public void set_SyncObject(object p0) { _SyncRoot = p0; }
  public void RaiseError(global::nsoftware.core.CoreException p0) { throw Missing.Code(); }
  public int get_DNSPort() { return _DNSPort; }
  public void set_DNSPort(int p0) { _DNSPort = p0; }
  public string get_DNSServer() { return _DNSServer; }
  public void set_DNSServer(string p0) { _DNSServer = p0; }
  public bool get_Idle() { return default; }
  public string get_LocalHost() { return _LocalHost; }
  public void set_LocalHost(string p0) { _LocalHost = p0; }
  public string get_MailServer() { return ""; }
  public int get_RequestId() { return _RequestId; }
  public void set_RequestId(int p0) { _RequestId = p0; }
  public string get_Status() { return ""; }
  public int get_Timeout() { return _Timeout; }
  public string SetConfig(string p0) { throw Missing.Code(); }
  public void DoEvents() { throw Missing.Code(); }
  public void Interrupt() { throw Missing.Code(); }
  public void Resolve(string p0) { throw Missing.Code(); }
}
internal class McastEngine {
  internal int _LocalPort;
  internal string _MulticastGroup = "";
  internal string _RemoteHost = "";
  internal int _RemotePort;
  internal int _TimeToLive;
  internal object _SyncRoot;
  internal bool _AcceptData;
  internal bool _Active;
  internal byte[] _DataToSendB;
  internal string _LocalHost = "";
  internal bool _Loopback;
  internal string _ReceiveInterface = "";
  internal string _SendInterface = "";
  public McastEngine(global::nsoftware.BribeNex.Mcast p0, global::nsoftware.BribeNex.Mcast p1) { }
  public void setLocalPort(int p0) { _LocalPort = p0; }
  public void setMulticastGroup(string p0) { _MulticastGroup = p0; }
  public void setRemoteHost(string p0) { _RemoteHost = p0; }
  public void setRemotePort(int p0) { _RemotePort = p0; }
  public void setTimeToLive(int p0) { _TimeToLive = p0; }
  public void Dispose() { }
  public object SyncRoot() { return _SyncRoot; }
  public void SetSyncRoot(object p0) { _SyncRoot = p0; }
  public void SetError(global::nsoftware.core.ComponentException p0) { throw Missing.Code(); }
  public bool getAcceptData() { return _AcceptData; }
  public void setAcceptData(bool p0) { _AcceptData = p0; }
  public bool getActive() { return _Active; }
  public void setActive(bool p0) { _Active = p0; }
  public void setDataToSend(byte[] p0) { _DataToSendB = p0; }
  public string getLocalHost() { return _LocalHost; }
  public void setLocalHost(string p0) { _LocalHost = p0; }
  public int getLocalPort() { return _LocalPort; }
  public bool getLoopback() { return _Loopback; }
  public void setLoopback(bool p0) { _Loopback = p0; }
  public string getMulticastGroup() { return _MulticastGroup; }
  public string getReceiveInterface() { return _ReceiveInterface; }
  public void setReceiveInterface(string p0) { _ReceiveInterface = p0; }
  public string getRemoteHost() { return _RemoteHost; }
  public int getRemotePort() { return _RemotePort; }
  public string getSendInterface() { return _SendInterface; }
  public void setSendInterface(string p0) { _SendInterface = p0; }
  public int getTimeToLive() { return _TimeToLive; }
  public string config(string p0) { throw Missing.Code(); }
  public void doEvents() { throw Missing.Code(); }
  public void send(byte[] p0) { throw Missing.Code(); }
}
internal class ipw80ez : ipw80t {
  public new void a(string p0, string p1) { throw Missing.Code(); }
  public new void a(string p0) { throw Missing.Code(); }
  public ipw80ez(object owner, object events) : base(owner, events) { }
  public global::nsoftware.core.j2cs.ipw80c d() { return default; }
  public void f(string p0, string p1) { throw Missing.Code(); }
  public void b(string p0, string p1) { throw Missing.Code(); }
  public global::nsoftware.core.j2cs.ipw80c b() { return default; }
  public void e() { throw Missing.Code(); }
  public void f() { throw Missing.Code(); }
}
internal class Nntp {
  public string RuntimeLicense;
}
}
