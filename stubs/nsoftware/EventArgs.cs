// Stand-in for the library's missing internals.
#pragma warning disable
namespace nsoftware.BribeNex {
public partial class LdapConnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class LdapConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent;
  internal int _StatusCode;
  internal string _Description;
}
public partial class LdapDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class LdapErrorEventArgs : System.EventArgs {
  internal int _ErrorCode;
  internal string _Description;
}
public partial class LdapExtendedResponseEventArgs : System.EventArgs {
  internal int _MessageId;
  internal string _DN;
  internal int _ResultCode;
  internal string _Description;
  internal string _ResponseName;
  internal byte[] _ResponseValueB;
}
public partial class LdapResultEventArgs : System.EventArgs {
  internal int _MessageId;
  internal string _DN;
  internal int _ResultCode;
  internal string _Description;
}
public partial class LdapSearchCompleteEventArgs : System.EventArgs {
  internal int _MessageId;
  internal string _DN;
  internal int _ResultCode;
  internal string _Description;
}
public partial class RssConnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class RssConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent;
  internal int _StatusCode;
  internal string _Description;
}
public partial class RssDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class RssEndTransferEventArgs : System.EventArgs {
  internal int _Direction;
}
public partial class RssErrorEventArgs : System.EventArgs {
  internal int _ErrorCode;
  internal string _Description;
}
public partial class RssHeaderEventArgs : System.EventArgs {
  internal string _Field;
  internal string _Value;
}
public partial class RssOPMLHeaderEventArgs : System.EventArgs {
  internal string _Field;
  internal string _Value;
}
public partial class RssOPMLOutlineEventArgs : System.EventArgs {
  internal int _Level;
  internal string _Text;
  internal string _TypeName;
  internal string _Title;
  internal string _URL;
  internal string _XMLURL;
  internal string _HTMLURL;
  internal string _Created;
  internal string _Description;
  internal string _OtherAttrs;
}
public partial class RssRedirectEventArgs : System.EventArgs {
  internal string _Location;
  internal bool _Accept;
}
public partial class RssSetCookieEventArgs : System.EventArgs {
  internal string _Name;
  internal string _Value;
  internal string _Expires;
  internal string _Domain;
  internal string _Path;
  internal bool _Secure;
}
public partial class RssStartTransferEventArgs : System.EventArgs {
  internal int _Direction;
}
public partial class RssStatusEventArgs : System.EventArgs {
  internal string _HTTPVersion;
  internal int _StatusCode;
  internal string _Description;
}
public partial class RssTransferEventArgs : System.EventArgs {
  internal int _Direction;
  internal long _BytesTransferred;
  internal int _PercentDone;
  internal byte[] _TextB;
}
public partial class HttpConnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class HttpConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent;
  internal int _StatusCode;
  internal string _Description;
}
public partial class HttpDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class HttpEndTransferEventArgs : System.EventArgs {
  internal int _Direction;
}
public partial class HttpErrorEventArgs : System.EventArgs {
  internal int _ErrorCode;
  internal string _Description;
}
public partial class HttpHeaderEventArgs : System.EventArgs {
  internal string _Field;
  internal string _Value;
}
public partial class HttpRedirectEventArgs : System.EventArgs {
  internal string _Location;
  internal bool _Accept;
}
public partial class HttpSetCookieEventArgs : System.EventArgs {
  internal string _Name;
  internal string _Value;
  internal string _Expires;
  internal string _Domain;
  internal string _Path;
  internal bool _Secure;
}
public partial class HttpStartTransferEventArgs : System.EventArgs {
  internal int _Direction;
}
public partial class HttpStatusEventArgs : System.EventArgs {
  internal string _HTTPVersion;
  internal int _StatusCode;
  internal string _Description;
}
public partial class HttpTransferEventArgs : System.EventArgs {
  internal int _Direction;
  internal long _BytesTransferred;
  internal int _PercentDone;
  internal byte[] _TextB;
}
public partial class FtpConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent;
  internal int _StatusCode;
  internal string _Description;
}
public partial class FtpDirListEventArgs : System.EventArgs {
  internal string _DirEntry;
  internal string _FileName;
  internal bool _IsDir;
  internal long _FileSize;
  internal string _FileTime;
}
public partial class FtpEndTransferEventArgs : System.EventArgs {
  internal int _Direction;
}
public partial class FtpErrorEventArgs : System.EventArgs {
  internal int _ErrorCode;
  internal string _Description;
}
public partial class FtpPITrailEventArgs : System.EventArgs {
  internal int _Direction;
  internal string _Message;
}
public partial class FtpStartTransferEventArgs : System.EventArgs {
  internal int _Direction;
}
public partial class FtpTransferEventArgs : System.EventArgs {
  internal int _Direction;
  internal long _BytesTransferred;
  internal int _PercentDone;
  internal byte[] _TextB;
}
public partial class TelnetCommandEventArgs : System.EventArgs {
  internal int _CommandCode;
}
public partial class TelnetConnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class TelnetConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent;
  internal int _StatusCode;
  internal string _Description;
}
public partial class TelnetDataInEventArgs : System.EventArgs {
  internal byte[] _TextB;
}
public partial class TelnetDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class TelnetDoEventArgs : System.EventArgs {
  internal int _OptionCode;
}
public partial class TelnetDontEventArgs : System.EventArgs {
  internal int _OptionCode;
}
public partial class TelnetErrorEventArgs : System.EventArgs {
  internal int _ErrorCode;
  internal string _Description;
}
public partial class TelnetReadyToSendEventArgs : System.EventArgs {
}
public partial class TelnetSubOptionEventArgs : System.EventArgs {
  internal byte[] _SubOptionB;
}
public partial class TelnetWillEventArgs : System.EventArgs {
  internal int _OptionCode;
}
public partial class TelnetWontEventArgs : System.EventArgs {
  internal int _OptionCode;
}
public partial class WebformConnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class WebformConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent;
  internal int _StatusCode;
  internal string _Description;
}
public partial class WebformDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class WebformEndTransferEventArgs : System.EventArgs {
  internal int _Direction;
}
public partial class WebformErrorEventArgs : System.EventArgs {
  internal int _ErrorCode;
  internal string _Description;
}
public partial class WebformHeaderEventArgs : System.EventArgs {
  internal string _Field;
  internal string _Value;
}
public partial class WebformRedirectEventArgs : System.EventArgs {
  internal string _Location;
  internal bool _Accept;
}
public partial class WebformSetCookieEventArgs : System.EventArgs {
  internal string _Name;
  internal string _Value;
  internal string _Expires;
  internal string _Domain;
  internal string _Path;
  internal bool _Secure;
}
public partial class WebformStartTransferEventArgs : System.EventArgs {
  internal int _Direction;
}
public partial class WebformStatusEventArgs : System.EventArgs {
  internal string _HTTPVersion;
  internal int _StatusCode;
  internal string _Description;
}
public partial class WebformTransferEventArgs : System.EventArgs {
  internal int _Direction;
  internal long _BytesTransferred;
  internal int _PercentDone;
  internal byte[] _TextB;
}
public partial class XmlpCharactersEventArgs : System.EventArgs {
  internal byte[] _TextB;
}
public partial class XmppBuddyUpdateEventArgs : System.EventArgs {
  internal int _BuddyIdx;
}
public partial class XmlpCommentEventArgs : System.EventArgs {
  internal string _Text;
}
public partial class XmppConnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class XmlpEndElementEventArgs : System.EventArgs {
  internal string _Namespace;
  internal string _Element;
  internal string _QName;
  internal bool _IsEmpty;
}
public partial class XmppConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent;
  internal int _StatusCode;
  internal string _Description;
}
public partial class XmlpEndPrefixMappingEventArgs : System.EventArgs {
  internal string _Prefix;
}
public partial class XmlpErrorEventArgs : System.EventArgs {
  internal int _ErrorCode;
  internal string _Description;
}
public partial class XmppDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class XmlpEvalEntityEventArgs : System.EventArgs {
  internal string _Entity;
  internal string _Value;
}
public partial class XmppErrorEventArgs : System.EventArgs {
  internal int _ErrorCode;
  internal string _Description;
}
public partial class XmlpIgnorableWhitespaceEventArgs : System.EventArgs {
  internal string _Text;
}
public partial class XmppIQEventArgs : System.EventArgs {
  internal string _Iq;
  internal string _Id;
  internal string _Type;
}
public partial class XmlpMetaEventArgs : System.EventArgs {
  internal string _Text;
}
public partial class XmppMessageInEventArgs : System.EventArgs {
  internal string _MessageId;
  internal string _From;
  internal string _Domain;
  internal string _Resource;
  internal int _MessageType;
  internal string _Subject;
  internal string _MessageThread;
  internal string _MessageText;
  internal string _MessageHTML;
  internal string _Other;
}
public partial class XmlpPIEventArgs : System.EventArgs {
  internal string _Text;
}
public partial class XmppPITrailEventArgs : System.EventArgs {
  internal int _Direction;
  internal string _Pi;
}
public partial class XmlpSpecialSectionEventArgs : System.EventArgs {
  internal string _SectionId;
  internal string _Text;
}
public partial class XmppPresenceEventArgs : System.EventArgs {
  internal string _User;
  internal string _Domain;
  internal string _Resource;
  internal int _Availability;
  internal string _Status;
}
public partial class XmlpStartElementEventArgs : System.EventArgs {
  internal string _Namespace;
  internal string _Element;
  internal string _QName;
  internal bool _IsEmpty;
}
public partial class XmlpStartPrefixMappingEventArgs : System.EventArgs {
  internal string _Prefix;
  internal string _URI;
}
public partial class XmppSubscriptionRequestEventArgs : System.EventArgs {
  internal string _From;
  internal string _Domain;
  internal bool _Accept;
}
public partial class XmppSyncEventArgs : System.EventArgs {
}
public partial class SmppConnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class SmppConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent;
  internal int _StatusCode;
  internal string _Description;
}
public partial class SmppDisconnectedEventArgs : System.EventArgs {
  internal int _StatusCode;
  internal string _Description;
}
public partial class SmppErrorEventArgs : System.EventArgs {
  internal int _ErrorCode;
  internal string _Description;
}
public partial class SmppMessageInEventArgs : System.EventArgs {
  internal string _SourceAddress;
  internal string _ScheduleDeliveryTime;
  internal string _ValidityPeriod;
  internal string _Message;
}
public partial class SmppMessageStatusEventArgs : System.EventArgs {
  internal string _MessageId;
  internal int _MessageState;
  internal int _MessageError;
  internal string _FinalDate;
}
public partial class SmppPITrailEventArgs : System.EventArgs {
  internal int _Direction;
  internal byte[] _PDUB;
  internal int _CommandLength;
  internal int _CommandId;
  internal string _CommandDescription;
  internal string _CommandStatus;
  internal int _SequenceNumber;
}
public partial class HtmlmailerConnectionStatusEventArgs : System.EventArgs {
  internal string _ConnectionEvent;
  internal int _StatusCode;
  internal string _Description;
}
public partial class HtmlmailerEndTransferEventArgs : System.EventArgs {
  internal int _Direction;
}
public partial class HtmlmailerErrorEventArgs : System.EventArgs {
  internal int _ErrorCode;
  internal string _Description;
}
public partial class HtmlmailerPITrailEventArgs : System.EventArgs {
  internal int _Direction;
  internal string _Message;
}
public partial class HtmlmailerStartTransferEventArgs : System.EventArgs {
  internal int _Direction;
}
public partial class HtmlmailerTransferEventArgs : System.EventArgs {
  internal int _Direction;
  internal long _BytesTransferred;
  internal int _PercentDone;
}
}
