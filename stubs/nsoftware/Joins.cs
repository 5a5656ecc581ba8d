// Stand-in for the library's missing internals: classes whose logic is present under another
// name. Each class here only maps the obfuscated member names the callers use onto the present
// class; it adds no logic.
namespace nsoftware.core {
    /// <summary>A Jabber id (the present Jid): c node, d domain, e resource, b full id, arg bare id.</summary>
    internal class ipw80a0 : Jid {
        public ipw80a0(string id) : base(id) { }
        public ipw80a0(string id, string defaultDomain) : base(id, defaultDomain) { }
        public ipw80a0(string id, string defaultDomain, string defaultResource) : base(id, defaultDomain, defaultResource) { }
        internal string c { get { return Node; } set { Node = value; } }
        internal string d { get { return Domain; } set { Domain = value; } }
        internal string e { get { return Resource; } set { Resource = value; } }
        internal string b { get { return FullId; } set { FullId = value; } }
        internal string arg { get { return BareId; } set { BareId = value; } }
        public void a() { Clear(); }
        public void a(string id, string defaultDomain, string defaultResource) { Parse(id, defaultDomain, defaultResource); }
    }

    /// <summary>The XML parser (the present MarkupParser under the names Xmlp and the engines use).</summary>
    internal class ipw80eg : MarkupParser {
        public ipw80eg(object sink, object owner) : base(sink, owner) { }
        internal ipw80bb ani { get { return currentNode; } set { currentNode = value; } }
        internal ipw80bb anj { get { return selectedNode; } }
        internal j2cs.ipw80c ang { get { return attributes; } }
        public j2cs.ipw80c ac() { return GetNamespaces(); }
        public ipw80ef b(int index) { return GetNamespace(index); }
        public int ao() { return GetNamespaceCount(); }
        public j2cs.ipw80c aq() { return GetAttributes(); }
        public j2cs.ipw80c t() { return GetChildNodes(); }
        public string o(string name) { return GetAttributeValue(name); }
        public bool ah() { return GetBuildDom(); }                  public void d(bool value) { SetBuildDom(value); }
        public string al() { return GetExtraNameChars(); }          public void g(string value) { AddExtraNameChars(value); }
        public string ad() { return GetExtraWhitespaceChars(); }    public void k(string value) { AddExtraWhitespaceChars(value); }
        public bool an() { return GetSplitTextOnNewline(); }        public void h(bool value) { SetSplitTextOnNewline(value); }
        public bool ap() { return GetXmlMode(); }                   public void e(bool value) { SetXmlMode(value); }
        public int u() { return GetPosition(); }
        public string at() { return GetElementName(); }
        public string @as() { return GetElementPrefix(); }
        public bool ag() { return GetCacheContent(); }          public void f(bool value) { SetCacheContent(value); }
        public string aj() { return GetElementNamespaceUri(); }
        public string s() { return GetParentName(); }
        public string ab() { return GetElementText(); }
        public string aa() { return GetElementPath(); }             public void h(string path) { SelectPath(path); }
        public bool f(string path) { return PathExists(path); }
        public string v() { return GetOuterXml(); }
        public string q() { return GetInnerXml(); }
        public void l(string uri) { SetDefaultNamespaceUri(uri); }
        public void p(string text) { Parse(text); }
        public void q(string text) { FeedText(text); }
        public void a(char[] chars, int offset, int count) { FeedChars(chars, offset, count); }
        public void a(string text, bool requireMarkup) { ParseDocument(text, requireMarkup); }
        public void a(string text, bool requireMarkup, bool reset) { ParseDocument(text, requireMarkup, reset); }
        public void r(string path) { ParseFile(path); }
        public void r() { Finish(); }
        public void i(bool requireMarkup) { CompleteInput(requireMarkup); }
        public void ar() { Reset(); }
        public void a1(string charset) { throw Missing.Code(); }
        // The parser's hooks under the names subclasses override.
        protected internal virtual void aj(char ch) { base.ProcessChar(ch); }
        protected internal override void ProcessChar(char ch) { aj(ch); }
        public virtual void ak() { base.ResetAll(); }
        public override void ResetAll() { ak(); }
        public virtual void al(string ns, string localName, string qName, bool selfClosing) { base.OnStartElement(ns, localName, qName, selfClosing); }
        public override void OnStartElement(string ns, string localName, string qName, bool selfClosing) { al(ns, localName, qName, selfClosing); }
        public virtual void am(string ns, string localName, string qName, bool selfClosing) { base.OnEndElement(ns, localName, qName, selfClosing); }
        public override void OnEndElement(string ns, string localName, string qName, bool selfClosing) { am(ns, localName, qName, selfClosing); }
    }

    /// <summary>NetclockCore, the engine Netclock names: the present NetworkTimeClient.</summary>
    internal class NetclockCore : NetworkTimeClient {
        internal NetclockCore(object owner, INetclockEvents events) : base(new Events(events), owner) { }
        class Events : ipw80c0 {
            readonly INetclockEvents sink;
            internal Events(INetclockEvents sink) { this.sink = sink; }
            public void a(int errorCode, string description) { sink.FireOnError(errorCode, description); }
        }
        public int get_Protocol() { return g(); }             public void set_Protocol(int value) { b(value); }
        public int get_Timeout() { return da(); }             public void set_Timeout(int value) { aq(value); }
        public string get_TimeServer() { return c(); }        public void set_TimeServer(string value) { a(value); }
        public int get_TimePort() { return b(); }             public void set_TimePort(int value) { d(value); }
        public string get_LocalHost() { return t(); }         public void set_LocalHost(string value) { h(value); }
        public object get_SyncObject() { return dj(); }       public void set_SyncObject(object value) { d(value); }
        public bool get_Idle() { return a(); }
        public string get_LocalTime() { return d(); }
        public string get_ServerTime() { return h(); }
        public void RaiseError(CoreException e) { ag(e); }
        public string SetConfig(string setting) { return a2(setting); }
        public void DoEvents() { c9(); }
        public void GetTime() { e(); }
        public void GetAndSetTime() { f(); }
        public void Interrupt() { a0(); }
    }

    /// <summary>RshellCore, the engine Rshell names: the present ipw80er.</summary>
    internal class RshellCore : ipw80er {
        internal RshellCore(IRshellEvents events, object owner) : base(new Events(events), owner) { }
        class Events : ipw80dx {
            readonly IRshellEvents sink;
            internal Events(IRshellEvents sink) { this.sink = sink; }
            public void a(int statusCode, string description) { sink.RshellConnected(statusCode, description); }
            public void a(string connectionEvent, int statusCode, string description) { sink.RshellConnectionStatus(connectionEvent, statusCode, description); }
            public void b(int statusCode, string description) { sink.RshellDisconnected(statusCode, description); }
            public void b(byte[] data, bool isEol) { sink.RshellStderr(data, isEol); }
            public void a(byte[] data, bool isEol) { sink.RshellStdout(data, isEol); }
            public void c(int errorCode, string description) { sink.RshellError(errorCode, description); }
        }
        internal string LocalUser { get { return b(); } set { a(value); } }
        internal string RemoteUser { get { return a(); } set { d(value); } }
        internal string RemoteHost { get { return cy(); } set { a0(value); } }
        internal int RemotePort { get { return c2(); } set { v(value); } }
        internal string LocalHost { get { return z(); } set { ap(value); } }
        internal int LocalPort { get { return y(); } set { s(value); } }
        internal int Timeout { get { return da(); } set { aq(value); } }
        internal object SyncRoot { get { return dj(); } set { d(value); } }
        internal FirewallCore Firewall { get { return cz(); } set { a((ipw80ae)value); } }
        internal int BytesSent { get { return cw(); } }
        internal string Command { get { return q(); } set { h(value); } }
        internal bool Connected { get { return cu(); } set { d(value); } }
        internal bool EOF { get { return v(); } }
        internal byte[] EOL { get { return ct(); } set { k(value); } }
        internal byte[] ErrEOL { get { return t(); } set { b(value); } }
        internal string ErrorMessage { get { return s(); } }
        internal byte[] Stderr { get { return o(); } }
        internal byte[] Stdout { get { return w(); } }
        internal byte[] Stdin { set { c(value); } }
        public void GetLastError(ComponentException e) { ag(e); }
        public string Config(string setting) { return a2(setting); }
        public void Disconnect() { aq(); }
        public void DoEvents() { c9(); }
        public void Execute(string command) { i(command); }
        public void Interrupt() { a0(); }
        public void Send(byte[] data) { c(data); }
    }

    /// <summary>MimeCore, the engine Mime names: the present ipw80fn.</summary>
    internal class MimeCore : ipw80fn, CoreComponent {
        internal MimeCore(IMimeEvents events, object owner) : base(new Events(events), owner) { }
        class Events : ipw80a1 {
            readonly IMimeEvents sink;
            internal Events(IMimeEvents sink) { this.sink = sink; }
            public void a(int partIndex, string field, byte[] value) { sink.FireHeader(partIndex, field, value); }
            public void a(int percentDone) { sink.FireProgress(percentDone); }
        }
        public string GetBoundary() { return r(); }                         public void SetBoundary(string value) { g(value); }
        public string GetContentType() { return ac(); }                     public void SetContentType(string value) { f(value); }
        public string GetContentTypeAttr() { return v(); }                  public void SetContentTypeAttr(string value) { d(value); }
        public byte[] GetMessage() { return aa(); }                         public void SetMessage(byte[] value) { a(value); }
        public string GetMessageHeadersString() { return t(); }             public void SetMessageHeadersString(string value) { e(value); }
        public j2cs.ipw80c GetMessageHeaders() { return c(); }
        public j2cs.ipw80c GetParts() { return ab(); }
        public object GetSyncRoot() { return dj(); }                        public void SetSyncRoot(object value) { d(value); }
        public void SetEventError(BribeNexCoreException e) { ag(e); }
        public string GetConfig(string setting) { return a2(setting); }
        public void DecodeFromFile() { h(); }
        public void DecodeFromString() { f(); }
        public void DecodeFromStream(j2cs.ipw80w stream) { b(stream); }
        public void EncodeToFile() { w(); }
        public void EncodeToString() { s(); }
        public void EncodeToStream(j2cs.ipw80w stream) { c(stream); }
        public void ResetData() { o(); }
    }
}
