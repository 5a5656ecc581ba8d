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
}
