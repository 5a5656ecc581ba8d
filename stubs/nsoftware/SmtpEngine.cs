// Stand-in for the library's missing internals: SmtpEngine, the engine the Smtp component
// names. The SMTP client itself is present as ipw80dv (the engine of Htmlmailer); this class
// joins the two: each member calls the ipw80dv member that Htmlmailer uses for the same
// property or method, and a bridge hands ipw80dv's events to the component's ISmtpEventSink.
using nsoftware.core.j2cs;

namespace nsoftware.core {
    internal class SmtpEngine : ipw80dv, SyncRootHolder {
        internal SmtpEngine(object owner, ISmtpEventSink events) : base(new SmtpEvents(events), owner) { }

        class SmtpEvents : ipw80da {
            readonly ISmtpEventSink sink;
            internal SmtpEvents(ISmtpEventSink sink) { this.sink = sink; }
            public void a(string connectionEvent, int statusCode, string description) { sink.FireConnectionStatus(connectionEvent, statusCode, description); }
            public void a(int direction) { sink.FireStartTransfer(direction); }
            public void a(int direction, long bytesTransferred, int percentDone) { sink.FireTransfer(direction, bytesTransferred, percentDone); }
            public void b(int direction) { sink.FireEndTransfer(direction); }
            public void b(int errorCode, string description) { sink.FireError(errorCode, description); }
            public void a(int direction, string message) { sink.FirePITrail(direction, message); }
            public void a(string address) { sink.FireExpand(address); }
        }

        // Properties.
        public bool IsAllowExtensions() { return a2(); }              public void InternalSetAllowExtensions(bool value) { c(value); }
        public int GetAuthMechanism() { return cb(); }                public void SetAuthMechanism(int value) { t(value); }
        public string GetBCc() { return at(); }                       public void SetBCc(string value) { v(value); }
        public string GetCc() { return r(); }                         public void InternalSetCc(string value) { ae(value); }
        public void SetCommand(string value) { r(value); }
        public bool IsConnected() { return cu(); }                    public void InternalSetConnected(bool value) { d(value); }
        public string GetDeliveryNotificationTo() { return w(); }     public void SetDeliveryNotificationTo(string value) { t(value); }
        public CoreFirewall GetFirewall() { return cz(); }            public void SetFirewall(ipw80ae value) { a(value); }
        public string GetFrom() { return ad(); }                      public void InternalSetFrom(string value) { l(value); }
        public bool GetIdle() { return h(); }
        public int GetImportance() { return af(); }                   public void InternalSetImportance(int value) { p(value); }
        public string GetLastReply() { return ch(); }
        public string GetLocalHost() { return z(); }                  public void SetLocalHost(string value) { ap(value); }
        public int IsMailPort() { return ac(); }                      public void InternalSetMailPort(int value) { l(value); }
        public string GetMailServer() { return t(); }                 public void SetMailServer(string value) { m(value); }
        public string GetMessageDate() { return a3(); }               public void SetMessageDate(string value) { u(value); }
        public ipw80c CreateSmtpMessageHeadersList() { return aw(); }
        public string GetMessageHeadersString() { return ax(); }
        public string GetMessageId() { return ah(); }                 public void SetMessageId(string value) { ah(value); }
        public ipw80c CreateSmtpMessageRecipientsList() { return av(); }
        public string GetMessageText() { return e(); }                public void InternalSetMessageText(string value) { d(value); }
        public string GetOtherHeaders() { return ce(); }              public void SetOtherHeaders(string value) { x(value); }
        public string GetPassword() { return aa(); }                  public void SetPassword(string value) { ab(value); }
        public int GetPriority() { return @as(); }                    public void InternalSetPriority(int value) { q(value); }
        public string GetReadReceiptTo() { return v(); }              public void SetReadReceiptTo(string value) { q(value); }
        public string GetReplyTo() { return s(); }                    public void InternalSetReplyTo(string value) { o(value); }
        public string GetReturnPath() { return az(); }                public void SetReturnPath(string value) { af(value); }
        public string GetSendTo() { return aj(); }                    public void InternalSetSendTo(string value) { aa(value); }
        public int GetSensitivity() { return am(); }                  public void InternalSetSensitivity(int value) { n(value); }
        public string GetSubject() { return ao(); }                   public void SetSubject(string value) { p(value); }
        public object GetSyncRoot() { return dj(); }                  public void SetSyncRoot(object value) { d(value); }
        public int GetTimeout() { return da(); }                      public void InternalSetTimeout(int value) { aq(value); }
        public string GetUser() { return ar(); }                      public void SetUser(string value) { z(value); }
        // An exception thrown by an event handler of the component.
        public void SetLastError(CoreException e) { ag(e); }

        // Methods.
        public string Config(string setting) { return a2(setting); }
        public void Connect() { ag(); }
        public void Disconnect() { aq(); }
        public void DoEvents() { c9(); }
        public void Expand(string address) { w(address); }
        public void Interrupt() { a0(); }
        public void ProcessQueue(string directory) { ad(directory); }
        public string Queue(string directory) { return n(directory); }
        public void ResetHeaders() { an(); }
        public void Send() { cd(); }
        public void SendToTerminalAndEmail() { ab(); }
        public void SendToTerminalOnly() { ay(); }
        public void SendToTerminalOrEmail() { ap(); }
        public void SetMessageStream(ipw80w stream) { b(stream); }
        public void Verify(string address) { y(address); }
    }
}
