// Stand-in for the library's missing internals: Netdial calls its engine by the obfuscated
// accessor names, while the present engine ipw80cp has descriptive ones. This class joins the
// two, matching each pair by the Netdial property that uses it; it adds no logic of its own.
namespace nsoftware.core {
    internal class NetdialCore : ipw80cp {
        internal NetdialCore(object owner, object events) : base(owner, events) { }
        public string aj() { return GetCallbackNumber(); }   public void q(string v) { SetCallbackNumber(v); }
        public string w() { return GetDomain(); }            public void n(string v) { SetDomain(v); }
        public string af() { return GetDeviceName(); }       public void i(string v) { SetDeviceName(v); }
        public string e() { return GetDeviceType(); }        public void d(string v) { SetDeviceType(v); }
        public string ag() { return GetServerIP(); }         public void m(string v) { SetServerIP(v); }
        public string f() { return GetIPAddress(); }         public void h(string v) { SetIPAddress(v); }
        public string t() { return GetLocalPhoneNumber(); }  public void j(string v) { SetLocalPhoneNumber(v); }
        public string ah() { return GetWinsServer(); }       public void g(string v) { SetWinsServer(v); }
        public object u() { return GetConnectionHandle(); }  public void a(object v) { SetConnectionHandle(v); }
        public string r() { return GetPassword(); }          public void l(string v) { SetPassword(v); }
        public string h() { return GetPhonebook(); }         public void k(string v) { SetPhonebook(v); }
        public string ac() { return GetPhoneEntry(); }       public void e(string v) { SetPhoneEntry(v); }
        public string ab() { return GetPhoneNumber(); }      public void o(string v) { SetPhoneNumber(v); }
        public string al() { return GetUserName(); }         public void f(string v) { SetUserName(v); }
        public bool d() { return IsIdle(); }
        public bool o() { return IsSupported(); }
        public void v() { ConnectAsync(); }
        public void c() { CreateEntryAsync(); }
        public void aa() { DeleteAsync(); }
        public void s() { DisconnectAsync(); }
        public void am() { ListActiveConnectionsAsync(); }
        public void ad() { ListDevicesAsync(); }
        public void q() { ListEntriesAsync(); }
        public void g() { DialAsync(); }
    }
}
