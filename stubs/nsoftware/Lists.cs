// Stand-in for the library's missing internals: the list classes of the components'
// collection properties. Each wraps the engine's own vector, so it shows the engine's current
// items; the flag marks lists that report results and cannot be edited.
using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
    public abstract class BribeNexList {
        internal readonly nsoftware.core.j2cs.ipw80c Items;
        internal readonly bool ReadOnly;
        internal BribeNexList(nsoftware.core.j2cs.ipw80c items, bool readOnly) { Items = items ?? new nsoftware.core.j2cs.ipw80c(); ReadOnly = readOnly; }
        public int Count { get { return Items.Count; } }
        internal void AddItem(object item) {
            if (ReadOnly) throw new BribeNexException("This list cannot be changed.");
            Items.Add(item);
        }
    }
    public class AtomEntryList : BribeNexList { internal AtomEntryList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class DAVPropertyList : BribeNexList { internal DAVPropertyList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class DAVResourceList : BribeNexList { internal DAVResourceList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class DirEntryList : BribeNexList { internal DirEntryList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class FileAttachmentList : BribeNexList { internal FileAttachmentList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class FileVarList : BribeNexList { internal FileVarList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class FormVarList : BribeNexList { internal FormVarList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class HTMLImageList : BribeNexList { internal HTMLImageList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class HTTPCookieList : BribeNexList { internal HTTPCookieList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class HeaderList : BribeNexList { internal HeaderList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class LDAPAttributeList : BribeNexList { internal LDAPAttributeList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class LDAPReferenceList : BribeNexList { internal LDAPReferenceList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class MIMEPartList : BribeNexList { internal MIMEPartList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class MailboxList : BribeNexList { internal MailboxList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class MessageInfoList : BribeNexList { internal MessageInfoList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class MessagePartList : BribeNexList { internal MessagePartList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class MessageRecipientList : BribeNexList { internal MessageRecipientList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class RSSItemList : BribeNexList { internal RSSItemList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class SOAPParamList : BribeNexList { internal SOAPParamList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class TraceHopList : BribeNexList { internal TraceHopList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class XMLAttributeList : BribeNexList { internal XMLAttributeList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class XMLElementList : BribeNexList { internal XMLElementList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class XMLNamespaceList : BribeNexList { internal XMLNamespaceList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class XMPPBuddyList : BribeNexList { internal XMPPBuddyList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { } }
    public class SMPPRecipientList : BribeNexList {
        internal SMPPRecipientList(nsoftware.core.j2cs.ipw80c items, bool readOnly) : base(items, readOnly) { }
        public void Add(SMPPRecipient recipient) { AddItem(recipient.Unwrap()); }
    }
    // Maps of the Ipdaemon connections and the Xmpp user information.
    public class ConnectionMap {
        internal readonly System.Collections.IDictionary Items;
        internal ConnectionMap(System.Collections.IDictionary items) { Items = items; }
    }
    public class XMPPUserInfoMap {
        internal readonly System.Collections.IDictionary Items;
        internal XMPPUserInfoMap(System.Collections.IDictionary items) { Items = items; }
    }

    /// <summary>One recipient of an SMPP message (address and recipient type).</summary>
    public class SMPPRecipient {
        private readonly ipw80u obj;
        public SMPPRecipient(string address, int recipientType) { obj = new ipw80u(address, recipientType); }
        internal SMPPRecipient(ipw80u obj) { this.obj = obj; }
        internal ipw80u Unwrap() { return obj; }
    }
}

namespace nsoftware.core {
    /// <summary>SMPP recipient record: the address and its type (0 a number, 1 a distribution list).</summary>
    internal class ipw80u {
        string address = ""; int type;
        public ipw80u() { }
        public ipw80u(string address, int type) { this.address = address ?? ""; this.type = type; }
        public string a() { return address; }
        public int b() { return type; }
    }
}
