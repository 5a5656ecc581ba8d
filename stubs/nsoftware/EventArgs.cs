// Stand-in for the library's missing internals: the event argument classes of the components'
// events that the present code raises but does not declare. Each carries the fields the
// components fill (_Name) and shows them as read-only properties (Name).
namespace nsoftware.BribeNex {
public class LdapConnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class LdapConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent; public string ConnectionEvent { get { return _ConnectionEvent; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class LdapDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class LdapErrorEventArgs : System.EventArgs {
  internal int _ErrorCode; public int ErrorCode { get { return _ErrorCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class LdapExtendedResponseEventArgs : System.EventArgs {
  internal int _MessageId; public int MessageId { get { return _MessageId; } }
  internal string _DN; public string DN { get { return _DN; } }
  internal int _ResultCode; public int ResultCode { get { return _ResultCode; } }
  internal string _Description; public string Description { get { return _Description; } }
  internal string _ResponseName; public string ResponseName { get { return _ResponseName; } }
  internal byte[] _ResponseValueB; public byte[] ResponseValueB { get { return _ResponseValueB; } }
}
public class LdapResultEventArgs : System.EventArgs {
  internal int _MessageId; public int MessageId { get { return _MessageId; } }
  internal string _DN; public string DN { get { return _DN; } }
  internal int _ResultCode; public int ResultCode { get { return _ResultCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class LdapSearchCompleteEventArgs : System.EventArgs {
  internal int _MessageId; public int MessageId { get { return _MessageId; } }
  internal string _DN; public string DN { get { return _DN; } }
  internal int _ResultCode; public int ResultCode { get { return _ResultCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class RssConnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class RssConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent; public string ConnectionEvent { get { return _ConnectionEvent; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class RssDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class RssEndTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
}
public class RssErrorEventArgs : System.EventArgs {
  internal int _ErrorCode; public int ErrorCode { get { return _ErrorCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class RssHeaderEventArgs : System.EventArgs {
  internal string _Field; public string Field { get { return _Field; } }
  internal string _Value; public string Value { get { return _Value; } }
}
public class RssOPMLHeaderEventArgs : System.EventArgs {
  internal string _Field; public string Field { get { return _Field; } }
  internal string _Value; public string Value { get { return _Value; } }
}
public class RssOPMLOutlineEventArgs : System.EventArgs {
  internal int _Level; public int Level { get { return _Level; } }
  internal string _Text; public string Text { get { return _Text; } }
  internal string _TypeName; public string TypeName { get { return _TypeName; } }
  internal string _Title; public string Title { get { return _Title; } }
  internal string _URL; public string URL { get { return _URL; } }
  internal string _XMLURL; public string XMLURL { get { return _XMLURL; } }
  internal string _HTMLURL; public string HTMLURL { get { return _HTMLURL; } }
  internal string _Created; public string Created { get { return _Created; } }
  internal string _Description; public string Description { get { return _Description; } }
  internal string _OtherAttrs; public string OtherAttrs { get { return _OtherAttrs; } }
}
public class RssRedirectEventArgs : System.EventArgs {
  internal string _Location; public string Location { get { return _Location; } }
  internal bool _Accept; public bool Accept { get { return _Accept; } }
}
public class RssSetCookieEventArgs : System.EventArgs {
  internal string _Name; public string Name { get { return _Name; } }
  internal string _Value; public string Value { get { return _Value; } }
  internal string _Expires; public string Expires { get { return _Expires; } }
  internal string _Domain; public string Domain { get { return _Domain; } }
  internal string _Path; public string Path { get { return _Path; } }
  internal bool _Secure; public bool Secure { get { return _Secure; } }
}
public class RssStartTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
}
public class RssStatusEventArgs : System.EventArgs {
  internal string _HTTPVersion; public string HTTPVersion { get { return _HTTPVersion; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class RssTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
  internal long _BytesTransferred; public long BytesTransferred { get { return _BytesTransferred; } }
  internal int _PercentDone; public int PercentDone { get { return _PercentDone; } }
  internal byte[] _TextB; public byte[] TextB { get { return _TextB; } }
}
public class HttpConnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class HttpConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent; public string ConnectionEvent { get { return _ConnectionEvent; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class HttpDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class HttpEndTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
}
public class HttpErrorEventArgs : System.EventArgs {
  internal int _ErrorCode; public int ErrorCode { get { return _ErrorCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class HttpHeaderEventArgs : System.EventArgs {
  internal string _Field; public string Field { get { return _Field; } }
  internal string _Value; public string Value { get { return _Value; } }
}
public class HttpRedirectEventArgs : System.EventArgs {
  internal string _Location; public string Location { get { return _Location; } }
  internal bool _Accept; public bool Accept { get { return _Accept; } }
}
public class HttpSetCookieEventArgs : System.EventArgs {
  internal string _Name; public string Name { get { return _Name; } }
  internal string _Value; public string Value { get { return _Value; } }
  internal string _Expires; public string Expires { get { return _Expires; } }
  internal string _Domain; public string Domain { get { return _Domain; } }
  internal string _Path; public string Path { get { return _Path; } }
  internal bool _Secure; public bool Secure { get { return _Secure; } }
}
public class HttpStartTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
}
public class HttpStatusEventArgs : System.EventArgs {
  internal string _HTTPVersion; public string HTTPVersion { get { return _HTTPVersion; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class HttpTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
  internal long _BytesTransferred; public long BytesTransferred { get { return _BytesTransferred; } }
  internal int _PercentDone; public int PercentDone { get { return _PercentDone; } }
  internal byte[] _TextB; public byte[] TextB { get { return _TextB; } }
}
public class FtpConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent; public string ConnectionEvent { get { return _ConnectionEvent; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class FtpDirListEventArgs : System.EventArgs {
  internal string _DirEntry; public string DirEntry { get { return _DirEntry; } }
  internal string _FileName; public string FileName { get { return _FileName; } }
  internal bool _IsDir; public bool IsDir { get { return _IsDir; } }
  internal long _FileSize; public long FileSize { get { return _FileSize; } }
  internal string _FileTime; public string FileTime { get { return _FileTime; } }
}
public class FtpEndTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
}
public class FtpErrorEventArgs : System.EventArgs {
  internal int _ErrorCode; public int ErrorCode { get { return _ErrorCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class FtpPITrailEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
  internal string _Message; public string Message { get { return _Message; } }
}
public class FtpStartTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
}
public class FtpTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
  internal long _BytesTransferred; public long BytesTransferred { get { return _BytesTransferred; } }
  internal int _PercentDone; public int PercentDone { get { return _PercentDone; } }
  internal byte[] _TextB; public byte[] TextB { get { return _TextB; } }
}
public class TelnetCommandEventArgs : System.EventArgs {
  internal int _CommandCode; public int CommandCode { get { return _CommandCode; } }
}
public class TelnetConnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class TelnetConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent; public string ConnectionEvent { get { return _ConnectionEvent; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class TelnetDataInEventArgs : System.EventArgs {
  internal byte[] _TextB; public byte[] TextB { get { return _TextB; } }
}
public class TelnetDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class TelnetDoEventArgs : System.EventArgs {
  internal int _OptionCode; public int OptionCode { get { return _OptionCode; } }
}
public class TelnetDontEventArgs : System.EventArgs {
  internal int _OptionCode; public int OptionCode { get { return _OptionCode; } }
}
public class TelnetErrorEventArgs : System.EventArgs {
  internal int _ErrorCode; public int ErrorCode { get { return _ErrorCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class TelnetReadyToSendEventArgs : System.EventArgs {
}
public class TelnetSubOptionEventArgs : System.EventArgs {
  internal byte[] _SubOptionB; public byte[] SubOptionB { get { return _SubOptionB; } }
}
public class TelnetWillEventArgs : System.EventArgs {
  internal int _OptionCode; public int OptionCode { get { return _OptionCode; } }
}
public class TelnetWontEventArgs : System.EventArgs {
  internal int _OptionCode; public int OptionCode { get { return _OptionCode; } }
}
public class WebformConnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class WebformConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent; public string ConnectionEvent { get { return _ConnectionEvent; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class WebformDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class WebformEndTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
}
public class WebformErrorEventArgs : System.EventArgs {
  internal int _ErrorCode; public int ErrorCode { get { return _ErrorCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class WebformHeaderEventArgs : System.EventArgs {
  internal string _Field; public string Field { get { return _Field; } }
  internal string _Value; public string Value { get { return _Value; } }
}
public class WebformRedirectEventArgs : System.EventArgs {
  internal string _Location; public string Location { get { return _Location; } }
  internal bool _Accept; public bool Accept { get { return _Accept; } }
}
public class WebformSetCookieEventArgs : System.EventArgs {
  internal string _Name; public string Name { get { return _Name; } }
  internal string _Value; public string Value { get { return _Value; } }
  internal string _Expires; public string Expires { get { return _Expires; } }
  internal string _Domain; public string Domain { get { return _Domain; } }
  internal string _Path; public string Path { get { return _Path; } }
  internal bool _Secure; public bool Secure { get { return _Secure; } }
}
public class WebformStartTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
}
public class WebformStatusEventArgs : System.EventArgs {
  internal string _HTTPVersion; public string HTTPVersion { get { return _HTTPVersion; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class WebformTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
  internal long _BytesTransferred; public long BytesTransferred { get { return _BytesTransferred; } }
  internal int _PercentDone; public int PercentDone { get { return _PercentDone; } }
  internal byte[] _TextB; public byte[] TextB { get { return _TextB; } }
}
public class XmlpCharactersEventArgs : System.EventArgs {
  internal byte[] _TextB; public byte[] TextB { get { return _TextB; } }
}
public class XmppBuddyUpdateEventArgs : System.EventArgs {
  internal int _BuddyIdx; public int BuddyIdx { get { return _BuddyIdx; } }
}
public class XmlpCommentEventArgs : System.EventArgs {
  internal string _Text; public string Text { get { return _Text; } }
}
public class XmppConnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class XmlpEndElementEventArgs : System.EventArgs {
  internal string _Namespace; public string Namespace { get { return _Namespace; } }
  internal string _Element; public string Element { get { return _Element; } }
  internal string _QName; public string QName { get { return _QName; } }
  internal bool _IsEmpty; public bool IsEmpty { get { return _IsEmpty; } }
}
public class XmppConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent; public string ConnectionEvent { get { return _ConnectionEvent; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class XmlpEndPrefixMappingEventArgs : System.EventArgs {
  internal string _Prefix; public string Prefix { get { return _Prefix; } }
}
public class XmlpErrorEventArgs : System.EventArgs {
  internal int _ErrorCode; public int ErrorCode { get { return _ErrorCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class XmppDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class XmlpEvalEntityEventArgs : System.EventArgs {
  internal string _Entity; public string Entity { get { return _Entity; } }
  internal string _Value; public string Value { get { return _Value; } }
}
public class XmppErrorEventArgs : System.EventArgs {
  internal int _ErrorCode; public int ErrorCode { get { return _ErrorCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class XmlpIgnorableWhitespaceEventArgs : System.EventArgs {
  internal string _Text; public string Text { get { return _Text; } }
}
public class XmppIQEventArgs : System.EventArgs {
  internal string _Iq; public string Iq { get { return _Iq; } }
  internal string _Id; public string Id { get { return _Id; } }
  internal string _Type; public string Type { get { return _Type; } }
}
public class XmlpMetaEventArgs : System.EventArgs {
  internal string _Text; public string Text { get { return _Text; } }
}
public class XmppMessageInEventArgs : System.EventArgs {
  internal string _MessageId; public string MessageId { get { return _MessageId; } }
  internal string _From; public string From { get { return _From; } }
  internal string _Domain; public string Domain { get { return _Domain; } }
  internal string _Resource; public string Resource { get { return _Resource; } }
  internal int _MessageType; public int MessageType { get { return _MessageType; } }
  internal string _Subject; public string Subject { get { return _Subject; } }
  internal string _MessageThread; public string MessageThread { get { return _MessageThread; } }
  internal string _MessageText; public string MessageText { get { return _MessageText; } }
  internal string _MessageHTML; public string MessageHTML { get { return _MessageHTML; } }
  internal string _Other; public string Other { get { return _Other; } }
}
public class XmlpPIEventArgs : System.EventArgs {
  internal string _Text; public string Text { get { return _Text; } }
}
public class XmppPITrailEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
  internal string _Pi; public string Pi { get { return _Pi; } }
}
public class XmlpSpecialSectionEventArgs : System.EventArgs {
  internal string _SectionId; public string SectionId { get { return _SectionId; } }
  internal string _Text; public string Text { get { return _Text; } }
}
public class XmppPresenceEventArgs : System.EventArgs {
  internal string _User; public string User { get { return _User; } }
  internal string _Domain; public string Domain { get { return _Domain; } }
  internal string _Resource; public string Resource { get { return _Resource; } }
  internal int _Availability; public int Availability { get { return _Availability; } }
  internal string _Status; public string Status { get { return _Status; } }
}
public class XmlpStartElementEventArgs : System.EventArgs {
  internal string _Namespace; public string Namespace { get { return _Namespace; } }
  internal string _Element; public string Element { get { return _Element; } }
  internal string _QName; public string QName { get { return _QName; } }
  internal bool _IsEmpty; public bool IsEmpty { get { return _IsEmpty; } }
}
public class XmlpStartPrefixMappingEventArgs : System.EventArgs {
  internal string _Prefix; public string Prefix { get { return _Prefix; } }
  internal string _URI; public string URI { get { return _URI; } }
}
public class XmppSubscriptionRequestEventArgs : System.EventArgs {
  internal string _From; public string From { get { return _From; } }
  internal string _Domain; public string Domain { get { return _Domain; } }
  internal bool _Accept; public bool Accept { get { return _Accept; } }
}
public class XmppSyncEventArgs : System.EventArgs {
}
public class SmppConnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class SmppConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent; public string ConnectionEvent { get { return _ConnectionEvent; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class SmppDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class SmppErrorEventArgs : System.EventArgs {
  internal int _ErrorCode; public int ErrorCode { get { return _ErrorCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class SmppMessageInEventArgs : System.EventArgs {
  internal string _SourceAddress; public string SourceAddress { get { return _SourceAddress; } }
  internal string _ScheduleDeliveryTime; public string ScheduleDeliveryTime { get { return _ScheduleDeliveryTime; } }
  internal string _ValidityPeriod; public string ValidityPeriod { get { return _ValidityPeriod; } }
  internal string _Message; public string Message { get { return _Message; } }
}
public class SmppMessageStatusEventArgs : System.EventArgs {
  internal string _MessageId; public string MessageId { get { return _MessageId; } }
  internal int _MessageState; public int MessageState { get { return _MessageState; } }
  internal int _MessageError; public int MessageError { get { return _MessageError; } }
  internal string _FinalDate; public string FinalDate { get { return _FinalDate; } }
}
public class SmppPITrailEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
  internal byte[] _PDUB; public byte[] PDUB { get { return _PDUB; } }
  internal int _CommandLength; public int CommandLength { get { return _CommandLength; } }
  internal int _CommandId; public int CommandId { get { return _CommandId; } }
  internal string _CommandDescription; public string CommandDescription { get { return _CommandDescription; } }
  internal string _CommandStatus; public string CommandStatus { get { return _CommandStatus; } }
  internal int _SequenceNumber; public int SequenceNumber { get { return _SequenceNumber; } }
}
public class HtmlmailerConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent; public string ConnectionEvent { get { return _ConnectionEvent; } }
  internal int _StatusCode; public int StatusCode { get { return _StatusCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class HtmlmailerEndTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
}
public class HtmlmailerErrorEventArgs : System.EventArgs {
  internal int _ErrorCode; public int ErrorCode { get { return _ErrorCode; } }
  internal string _Description; public string Description { get { return _Description; } }
}
public class HtmlmailerPITrailEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
  internal string _Message; public string Message { get { return _Message; } }
}
public class HtmlmailerStartTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
}
public class HtmlmailerTransferEventArgs : System.EventArgs {
  internal int _Direction; public int Direction { get { return _Direction; } }
  internal long _BytesTransferred; public long BytesTransferred { get { return _BytesTransferred; } }
  internal int _PercentDone; public int PercentDone { get { return _PercentDone; } }
}
}
