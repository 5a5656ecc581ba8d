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
        // The present parser reads text that is already decoded; there is no charset to set.
        public void a1(string charset) { }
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

    /// <summary>RssEngine, the engine Rss names: the present ipw80l (an ipw80t HTTP client);
    /// the HTTP settings use the ipw80t members Http uses for the same properties.</summary>
    internal class RssEngine : ipw80l {
        internal RssEngine(IRssEventSink events, object owner) : base(new Events(events), owner) { }
        class Events : ipw80c8 {
            readonly IRssEventSink sink;
            internal Events(IRssEventSink sink) { this.sink = sink; }
            public void a(int statusCode, string description) { sink.fireConnected(statusCode, description); }
            public void a(string connectionEvent, int statusCode, string description) { sink.fireConnectionStatus(connectionEvent, statusCode, description); }
            public void b(int statusCode, string description) { sink.fireDisconnected(statusCode, description); }
            public void a(int direction) { sink.fireStartTransfer(direction); }
            public void a(int direction, long bytes, int percent, byte[] text) { sink.fireTransfer(direction, bytes, percent, text); }
            public void b(int direction) { sink.fireEndTransfer(direction); }
            public void c(int errorCode, string description) { sink.fireError(errorCode, description); }
            public void a(string field, string value) { sink.fireHeader(field, value); }
            public void a(string location, bool[] accept) { sink.fireRedirect(location, accept); }
            public void a(string name, string value, string expires, string domain, string path, bool secure) { sink.fireSetCookie(name, value, expires, domain, path, secure); }
            public void b(string httpVersion, int statusCode, string description) { sink.fireStatus(httpVersion, statusCode, description); }
            public void b(string field, string value) { sink.fireOPMLHeader(field, value); }
            public void a(int level, string text, string type, string title, string url, string xmlUrl, string htmlUrl, string created, string description, string other) { sink.fireOPMLOutline(level, text, type, title, url, xmlUrl, htmlUrl, created, description, other); }
        }
        internal string Caccept { get { return bb(); } set { ab(value); } }
        internal int CauthScheme { get { return ax(); } set { n(value); } }
        internal int Cpermissions { get { return bp(); } set { o(value); } }
        internal string Cfile { get { return bv(); } set { ai(value); } }
        internal string Cpassword { get { return ay(); } set { al(value); } }
        internal string Cuser { get { return bm(); } set { ah(value); } }
        internal int RSSVersion { get { return e(); } set { i(value); } }
        internal int Ctimeout { get { return da(); } set { aq(value); } }
        internal long CmaxTransferredDataSize { get { return a5(); } set { a(value); } }
        internal bool Cconnected { get { return cu(); } set { d(value); } }
        internal bool Cidle { get { return az(); } }
        internal string CifModifiedSince { get { return a6(); } set { aa(value); } }
        internal string Clocalhost { get { return z(); } set { ap(value); } }
        internal string Cotherheaders { get { return v(); } set { n(value); } }
        internal string Creferer { get { return bc(); } set { an(value); } }
        internal string RSSData { get { return f(); } }
        internal byte[] TransferredDataB { get { return a4(); } }
        internal string TransferredHeaders { get { return a7(); } }
        internal object syncRoot { get { return dj(); } set { d(value); } }
        internal RSSChannelData rssChannel { get { return d(); } set { a((ipw80dc)value); } }
        internal FirewallData firewall { get { return cz(); } set { a((ipw80ae)value); } }
        internal ProxyData proxy { get { return bh(); } set { a((ipw80de)value); } }
        internal j2cs.ipw80c cookies { get { return bq(); } }
        internal j2cs.ipw80c rssItems { get { return q(); } }
        internal j2cs.ipw80c namespaces { get { return o(); } }
        internal j2cs.ipw80c parsedHeaders { get { return a2(); } }
        public void handleException(CoreException e) { ag(e); }
        public string config(string setting) { return a2(setting); }
        public void doEvents() { c9(); }
        public void interrupt() { a0(); }
        public void reset() { r(); }
        public void addCookie(string name, string value) { f(name, value); }
        public void addItem(string title, string description, string link) { a(title, description, link); }
        public void addNamespace(string prefix, string uri) { b(prefix, uri); }
        public string getProperty(string name) { return j(name); }
        public void setProperty(string name, string value) { a(name, value); }
        public string OPMLAttr(string name) { return i(name); }
        public void getFeed(string url) { g(url); }
        public void getURL(string url) { l(url); }
        public void put(string url) { o(url); }
        public void readFile(string file) { k(file); }
        public void readOPML(string url) { h(url); }
        public void writeFile(string file) { m(file); }
    }

    /// <summary>SoapCore, the engine Soap names: the present ipw80bl (an ipw80t HTTP client);
    /// the HTTP settings use the ipw80t members Http uses for the same properties.</summary>
    internal class SoapCore : ipw80bl {
        internal SoapCore(ISoapEvents events, object owner) : base(new Events(events), owner) { }
        class Events : ipw80d2 {
            readonly ISoapEvents sink;
            internal Events(ISoapEvents sink) { this.sink = sink; }
            public void a(int statusCode, string description) { sink.FireConnected(statusCode, description); }
            public void a(string connectionEvent, int statusCode, string description) { sink.FireConnectionStatus(connectionEvent, statusCode, description); }
            public void a(string location, bool[] accept) { sink.FireRedirect(location, accept); }
            public void b(int statusCode, string description) { sink.FireDisconnected(statusCode, description); }
            public void a(string field, string value) { sink.FireHeader(field, value); }
            public void a(string name, string value, string expires, string domain, string path, bool secure) { sink.FireSetCookie(name, value, expires, domain, path, secure); }
            public void a(int direction) { sink.FireStartTransfer(direction); }
            public void a(int direction, long bytes, int percent) { sink.FireTransfer(direction, bytes, percent); }
            public void b(int direction) { sink.FireEndTransfer(direction); }
            public void c(int errorCode, string description) { sink.FireError(errorCode, description); }
        }
        public string GetAccept() { return bb(); }                      public void SetAccept(string value) { ab(value); }
        public string GetActionURI() { return ac(); }                   public void SetActionURI(string value) { j(value); }
        public int GetAuthScheme() { return ax(); }                     public void SetAuthScheme(int value) { n(value); }
        public bool GetConnected() { return cu(); }                     public void SetConnected(bool value) { d(value); }
        public string GetContentType() { return ag(); }                 public void SetContentType(string value) { p(value); }
        public int GetFollowRedirects() { return bp(); }                public void SetFollowRedirects(int value) { o(value); }
        public string GetIfModifiedSince() { return a6(); }             public void SetIfModifiedSince(string value) { aa(value); }
        public string GetLocalFile() { return bv(); }                   public void SetLocalFile(string value) { ai(value); }
        public string GetLocalHost() { return z(); }                    public void SetLocalHost(string value) { ap(value); }
        public string GetMethod() { return f(); }                       public void SetMethod(string value) { i(value); }
        public string GetMethodURI() { return o(); }                    public void SetMethodURI(string value) { e(value); }
        public string GetOtherHeaders() { return v(); }                 public void SetOtherHeaders(string value) { n(value); }
        public string GetPassword() { return ay(); }                    public void SetPassword(string value) { al(value); }
        public string GetPragma() { return bo(); }                      public void SetPragma(string value) { ak(value); }
        public string GetReferer() { return bc(); }                     public void SetReferer(string value) { an(value); }
        public string GetSOAPEncoding() { return h(); }                 public void SetSOAPEncoding(string value) { f(value); }
        public string GetSOAPHeader() { return s(); }                   public void SetSOAPHeader(string value) { d(value); }
        public string GetSOAPPacket() { return ab(); }                  public void SetSOAPPacket(string value) { k(value); }
        public int GetTimeout() { return da(); }                        public void SetTimeout(int value) { aq(value); }
        public long GetTransferredDataLimit() { return a5(); }          public void SetTransferredDataLimit(long value) { a(value); }
        public string GetURL() { return bs(); }                         public void SetURL(string value) { y(value); }
        public string GetUser() { return bm(); }                        public void SetUser(string value) { ah(value); }
        public int GetValueFormat() { return ad(); }                    public void SetValueFormat(int value) { d(value); }
        public string GetXPath() { return t(); }                        public void SetXPath(string value) { h(value); }
        public object GetSyncRoot() { return dj(); }                    public void SetSyncRoot(object value) { d(value); }
        public FirewallCore GetFirewall() { return cz(); }              public void SetFirewall(ipw80ae value) { a(value); }
        public ProxyCore GetProxy() { return bh(); }                    public void SetProxy(ipw80de value) { a(value); }
        public j2cs.ipw80c GetCookies() { return bq(); }
        public j2cs.ipw80c GetNamespaces() { return af(); }
        public j2cs.ipw80c GetParams() { return aw(); }
        public j2cs.ipw80c GetParsedHeaders() { return a2(); }
        public j2cs.ipw80c GetXAttributes() { return @as(); }
        public string GetFaultActor() { return ar(); }
        public string GetFaultCode() { return g(); }
        public string GetFaultString() { return at(); }
        public bool GetIdle() { return az(); }
        public string GetReturnValue() { return aa(); }
        public string GetStatusLine() { return br(); }
        public byte[] GetTransferredData() { return a4(); }
        public string GetTransferredHeaders() { return a7(); }
        public int GetXChildren() { return u(); }
        public string GetXElement() { return b(); }
        public string GetXNamespace() { return ao(); }
        public string GetXParent() { return e(); }
        public string GetXPrefix() { return r(); }
        public string GetXText() { return am(); }
        public void Shutdown(CoreException e) { ag(e); }
        public void AddCookie(string name, string value) { f(name, value); }
        public void AddNamespace(string prefix, string uri) { a(prefix, uri); }
        public void AddParam(string name, string value) { b(name, value); }
        public string Attr(string name) { return a(name); }
        public string Value(string name) { return g(name); }
        public string Config(string setting) { return a2(setting); }
        public void DoEvents() { c9(); }
        public void BuildPacket() { w(); }
        public void EvalPacket() { av(); }
        public void Interrupt() { a0(); }
        public void Reset() { ap(); }
        public void SendPacket() { ah(); }
        public void SendRequest() { q(); }
    }

    /// <summary>Cimap, the engine Imap names: the present ipw80dl. Methods are matched by the
    /// IMAP command each ipw80dl action sends.</summary>
    internal class Cimap : ipw80dl {
        internal Cimap(IImapEventSink events, object owner) : base(new Events(events), owner) { }
        class Events : ipw80ab {
            readonly IImapEventSink sink;
            internal Events(IImapEventSink sink) { this.sink = sink; }
            public void a(string connectionEvent, int statusCode, string description) { sink.FireConnectionStatus(connectionEvent, statusCode, description); }
            public void a(int direction) { sink.FireStartTransfer(direction); }
            public void b(int direction) { sink.FireEndTransfer(direction); }
            public void a(string field, string value) { sink.FireHeader(field, value); }
            public void a(int direction, string message) { sink.FirePITrail(direction, message); }
            public void a(string mailbox, string user, string rights) { sink.FireMailboxACL(mailbox, user, rights); }
            public void b(string mailbox, string separator, string flags) { sink.FireMailboxList(mailbox, separator, flags); }
            public void a(string id, string subject, string date, string from, string flags, int size) { sink.FireMessageInfo(id, subject, date, from, flags, size); }
            public void a(string partId, int size, string type, string file, string encoding, string parameters, string mode) { sink.FireMessagePart(partId, size, type, file, encoding, parameters, mode); }
            public void a(int direction, int bytes, int percent, string text) { sink.FireTransfer(direction, bytes, percent, text); }
        }
        public int getAuthMechanism() { return cb(); }                  public void setAuthMechanism(int value) { t(value); }
        public bool getAutoDecodeParts() { return am(); }               public void setAutoDecodeParts(bool value) { a(value); }
        public bool getConnected() { return cu(); }                     public void setConnected(bool value) { d(value); }
        public int getEndByte() { return ag(); }                        public void setEndByte(int value) { b(value); }
        public int getStartByte() { return ax(); }                      public void setStartByte(int value) { e(value); }
        public string getLocalFile() { return bv(); }                   public void setLocalFile(string value) { ai(value); }
        public string getLocalHost() { return z(); }                    public void setLocalHost(string value) { ap(value); }
        public string getMailbox() { return bg(); }                     public void setMailbox(string value) { ab(value); }
        public int getMailPort() { return b7(); }                       public void setMailPort(int value) { d(value); }
        public string getMailServer() { return b0(); }                  public void setMailServer(string value) { n(value); }
        public string getMessageFlags() { return a3(); }                public void setMessageFlags(string value) { u(value); }
        public string getMessageHeadersString() { return bc(); }        public void setMessageHeadersString(string value) { l(value); }
        public string getMessageSet() { return t(); }                   public void setMessageSet(string value) { r(value); }
        public string getMessageText() { return ac(); }                 public void setMessageText(string value) { s(value); }
        public string getPassword() { return af(); }                    public void setPassword(string value) { w(value); }
        public bool getPeekMode() { return a2(); }                      public void setPeekMode(bool value) { b(value); }
        public string getSortCriteria() { return bm(); }                public void setSortCriteria(string value) { x(value); }
        public int getTimeout() { return da(); }                        public void setTimeout(int value) { aq(value); }
        public bool getUIDMode() { return bl(); }                       public void setUIDMode(bool value) { c(value); }
        public string getUser() { return a8(); }                        public void setUser(string value) { t(value); }
        public object getSyncRoot() { return dj(); }                    public void setSyncRoot(object value) { d(value); }
        public FirewallBase getFirewall() { return cz(); }              public void setFirewall(ipw80ae value) { a(value); }
        public void setCommand(string value) { m(value); }
        public void setLastError(BribeNexW80Exception e) { ag(e); }
        public j2cs.ipw80c getMailboxList() { return az(); }
        public j2cs.ipw80c getMessageHeaders() { return a4(); }
        public j2cs.ipw80c getMessageInfo() { return b4(); }
        public j2cs.ipw80c getMessageParts() { return bb(); }
        public j2cs.ipw80c getMessageRecipients() { return ab(); }
        public bool getIdle() { return b6(); }
        public string getLastReply() { return ch(); }
        public string getMailboxFlags() { return br(); }
        public string getMessageContentEncoding() { return b9(); }
        public string getMessageContentType() { return an(); }
        public int getMessageCount() { return s(); }
        public string getMessageDate() { return bz(); }
        public string getMessageDeliveryTime() { return bt(); }
        public string getMessageFrom() { return @as(); }
        public string getMessageId() { return ap(); }
        public string getMessageInReplyTo() { return w(); }
        public string getMessageNetId() { return ar(); }
        public string getMessageReplyTo() { return ba(); }
        public string getMessageSender() { return bh(); }
        public int getMessageSize() { return bq(); }
        public string getMessageSubject() { return a5(); }
        public int getRecentMessageCount() { return at(); }
        public string getUIDValidity() { return b1(); }
        public string config(string setting) { return a2(setting); }
        public string localizeDate(string date) { return aa(date); }
        public void doEvents() { c9(); }
        public void interrupt() { a0(); }
        public void connect() { b5(); }
        public void disconnect() { aq(); }
        public void noop() { bd(); }
        public void selectMailbox() { bo(); }
        public void examineMailBox() { ay(); }
        public void createMailbox() { bf(); }
        public void deleteMailbox() { b2(); }
        public void renameMailbox(string newName) { y(newName); }
        public void searchMailbox(string criteria) { o(criteria); }
        public void appendToMailbox() { r(); }
        public void copyToMailbox() { aa(); }
        public void moveToMailbox() { aw(); }
        public void deleteFromMailbox() { a6(); }
        public void checkMailbox() { bs(); }
        public void expungeMailbox() { a9(); }
        public void closeMailbox() { b8(); }
        public void listMailboxes() { aj(); }
        public void listSubscribedMailboxes() { be(); }
        public void subscribeMailbox() { bp(); }
        public void unsubscribeMailbox() { b3(); }
        public void fetchMessageInfo() { v(); }
        public void fetchMessageHeaders() { av(); }
        public void fetchMessageText() { ad(); }
        public void fetchMessagePart(string part) { q(part); }
        public void resetMessageFlags() { a1(); }
        public void addMessageFlags(string flags) { p(flags); }
        public void unsetMessageFlags() { a7(); }
        public void getMailboxACL() { bn(); }
        public void setMailboxACL(string user, string rights) { c(user, rights); }
        public void deleteMailboxACL(string user) { v(user); }
        public void setMessageStream(j2cs.ipw80w stream) { a(stream); }
    }
}

namespace nsoftware.mibeno {
    using nsoftware.core;
    /// <summary>The engine Xmpp names: the present ipw80e8.</summary>
    internal class Xmpp : ipw80e8 {
        internal Xmpp(MibeNoControl events, object owner) : base(new Events(events), owner) { }
        class Events : ipw80df {
            readonly MibeNoControl sink;
            internal Events(MibeNoControl sink) { this.sink = sink; }
            public void a(int buddyIndex) { sink.cf_OnBuddyUpdate(buddyIndex); }
            public void a(string connectionEvent, int statusCode, string description) { sink.cf_OnConnectionStatus(connectionEvent, statusCode, description); }
            public void a(int statusCode, string description) { sink.cf_OnConnected(statusCode, description); }
            public void b(int statusCode, string description) { sink.cf_OnDisconnected(statusCode, description); }
            public void c(int errorCode, string description) { sink.cf_OnError(errorCode, description); }
            public void a(string id, string from, string domain, string resource, int type, string subject, string thread, string text, string html, string other) { sink.cf_OnMessageIn(id, from, domain, resource, type, subject, thread, text, html, other); }
            public void d(int direction, string pi) { sink.cf_OnPITrail(direction, pi); }
            public void a(string iq, string id, string type) { sink.cf_OnIQ(iq, id, type); }
            public void a() { sink.cf_OnSync(); }
            public void a(string user, string domain, string resource, int availability, string status) { sink.cf_OnPresence(user, domain, resource, availability, status); }
            public void a(string from, string domain, bool[] accept) { sink.cf_OnSubscriptionRequest(from, domain, accept); }
        }
        internal string AuthDomain { get { return al(); } set { k(value); } }
        internal string AuthMethods { get { return ba(); } set { t(value); } }
        internal int IMPort { get { return a5(); } set { f(value); } }
        internal string IMServer { get { return a4(); } set { ao(value); } }
        internal string MessageOtherData { get { return af(); } set { am(value); } }
        internal string Password { get { return ad(); } set { ak(value); } }
        internal string Resource { get { return ac(); } set { aa(value); } }
        internal string ServerDomain { get { return am(); } set { ad(value); } }
        internal int Timeout { get { return da(); } set { aq(value); } }
        internal string User { get { return aw(); } set { z(value); } }
        internal string UserDomain { get { return a6(); } set { aj(value); } }
        internal object SyncRoot { get { return dj(); } set { d(value); } }
        internal MibeNoException LastError { set { ag(value); } }
        internal nsoftware.core.j2cs.ipw80c Buddies { get { return a9(); } }
        internal Firewall Firewall { get { return cz(); } set { a((ipw80ae)value); } }
        internal System.Collections.IDictionary UserInfo { get { return an(); } }
        internal bool Connected { get { return cu(); } set { d(value); } }
        internal string LocalHost { get { return z(); } set { ap(value); } }
        internal string MessageHTML { get { return a2(); } set { af(value); } }
        internal string MessageSubject { get { return ap(); } set { p(value); } }
        internal string MessageText { get { return ab(); } set { o(value); } }
        internal string MessageThread { get { return aa(); } set { ah(value); } }
        internal int MessageType { get { return a1(); } set { c(value); } }
        internal int Presence { get { return ar(); } set { d(value); } }
        internal string Status { get { return a8(); } set { u(value); } }
        public void Add(string contact, string name, string groups) { d(contact, name, groups); }
        public void Remove(string contact, string name, string groups) { a(contact, name, groups); }
        public void Cancel(string contact) { ac(contact); }
        public void ChangePassword(string password) { v(password); }
        public void ChangePresence(int presence, string status) { a(presence, status); }
        public string Config(string setting) { return a2(setting); }
        public void Connect(string user, string password) { b(user, password); }
        public void Disconnect() { aq(); }
        public void dodoEvents() { c9(); }
        public void Interrupt() { a0(); }
        public void ProbePresence(string contact) { j(contact); }
        public void QueryRegister(string host) { y(host); }
        public void Register(string host) { m(host); }
        public void RetrieveRoster() { az(); }
        public void SendCommand(string xml) { ae(xml); }
        public string SendMessage(string recipient) { return w(recipient); }
        public void SetUserInfoField(string name, string value) { c(name, value); }
        public void SubscribeTo(string contact) { q(contact); }
        public void UnsubscribeTo(string contact) { n(contact); }
        public void Unregister() { ag(); }
    }
}
