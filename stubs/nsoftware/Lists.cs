// Stand-in for the library's missing internals.
#pragma warning disable
namespace nsoftware.BribeNex {
public partial class HTTPCookieList {
  internal HTTPCookieList(global::nsoftware.core.j2cs.ipw80c p0, bool p1) { }
}
public partial class XMLNamespaceList {
  internal XMLNamespaceList(global::nsoftware.core.j2cs.ipw80c p0, bool p1) { }
}
public partial class HeaderList {
  internal HeaderList(global::nsoftware.core.j2cs.ipw80c p0, bool p1) { }
}
public partial class DAVPropertyList {
  internal DAVPropertyList(object p0, bool p1) { }
}
public partial class DAVResourceList {
  internal DAVResourceList(object p0, bool p1) { }
}
public partial class MailboxList {
  internal MailboxList(object p0, bool p1) { }
}
public partial class MessageInfoList {
  internal MessageInfoList(object p0, bool p1) { }
}
public partial class MessagePartList {
  internal MessagePartList(object p0, bool p1) { }
}
public partial class MessageRecipientList {
  internal MessageRecipientList(global::nsoftware.core.j2cs.ipw80c p0, bool p1) { }
}
public partial class ConnectionMap {
  internal ConnectionMap(object p0) { }
}
public partial class LDAPAttributeList {
  internal LDAPAttributeList(object p0, bool p1) { }
}
public partial class LDAPReferenceList {
  internal LDAPReferenceList(object p0, bool p1) { }
}
public partial class RSSItemList {
  internal RSSItemList(object p0, bool p1) { }
}
public partial class XMLAttributeList {
  internal XMLAttributeList(global::nsoftware.core.j2cs.ipw80c p0, bool p1) { }
}
public partial class XMLElementList {
  internal XMLElementList(global::nsoftware.core.j2cs.ipw80c p0, bool p1) { }
}
public partial class DirEntryList {
  internal DirEntryList(global::nsoftware.core.j2cs.ipw80c p0, bool p1) { }
}
public partial class TraceHopList {
  internal TraceHopList(object p0, bool p1) { }
}
public partial class FormVarList {
  internal FormVarList(object p0, bool p1) { }
}
public partial class XMPPBuddyList {
  internal XMPPBuddyList(object p0, bool p1) { }
}
public partial class XMPPUserInfoMap {
  internal XMPPUserInfoMap(object p0) { }
}
public partial class SOAPParamList {
  internal SOAPParamList(object p0, bool p1) { }
}
public partial class AtomEntryList {
  internal AtomEntryList(global::nsoftware.core.j2cs.ipw80c p0, bool p1) { }
}
public partial class MIMEPartList {
  internal MIMEPartList(object p0, bool p1) { }
}
public partial class FileVarList {
  internal FileVarList(object p0, bool p1) { }
}
public partial class SMPPRecipientList {
  internal void Add(global::nsoftware.BribeNex.SMPPRecipient p0) { }
  internal SMPPRecipientList(global::nsoftware.core.j2cs.ipw80c p0, bool p1) { }
}
public partial class FileAttachmentList {
  internal FileAttachmentList(global::nsoftware.core.j2cs.ipw80c p0, bool p1) { }
}
public partial class HTMLImageList {
  internal HTMLImageList(global::nsoftware.core.j2cs.ipw80c p0, bool p1) { }
}
}
