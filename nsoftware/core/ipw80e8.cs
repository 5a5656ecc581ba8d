/*
 * Runs an XMPP client session: outgoing stanzas are built as XML strings and written through
 * SendXml, and raw incoming bytes arrive in cz and are decoded into incomingStream. l reads the
 * stream header, an parses each stanza with stanzaParser and dispatches it to the presence,
 * message, IQ and roster handlers, and ab answers by closing our side of the stream. Login in ax
 * follows a fixed order: reset state, open the stream and wait for features, authenticate, bind,
 * start a session, fetch the roster, then send presence. Requests are synchronous: SendAndWait
 * records what reply is expected, then loops on dd() under the lock on t until an() sees a
 * matching stanza and clears awaitingResponse. Events go to eventSink, and every wrapper swallows
 * exceptions the sink throws; htmlParser, with this object as owner, rewrites HTML set through af
 * into re-serialised HTML plus a plain-text copy.
 */
using System;
using nsoftware.core.j2cs;

namespace nsoftware.core {
internal class ipw80e8 : ipw80fp, ipw80b7 {
  /// <summary>
  /// Closing tag that a3 sends to end our side of the XML stream.
  /// </summary>
  private static string streamEndTag = "</stream:stream>";
  private static byte[] streamEndTagBytes = ipw80fa.d(streamEndTag);
  /// <summary>
  /// Namespace URIs used both to build requests and, through IsTag and the reply matcher in an, to
  /// recognise server elements.
  /// </summary>
  private static string nsStreams = "urn:ietf:params:xml:ns:xmpp-streams";
  private static string nsTls = "urn:ietf:params:xml:ns:xmpp-tls";
  private static string nsSasl = "urn:ietf:params:xml:ns:xmpp-sasl";
  private static string nsBind = "urn:ietf:params:xml:ns:xmpp-bind";
  private static string nsSession = "urn:ietf:params:xml:ns:xmpp-session";
  private static string nsEtherxStreams = "http://etherx.jabber.org/streams";
  private static string nsIqAuth = "jabber:iq:auth";
  private static string nsIqRegister = "jabber:iq:register";
  private static string nsIqRoster = "jabber:iq:roster";
  private static string nsXData = "jabber:x:data";
  /// <summary>
  /// SendIq passes this as both expected lists, which makes the matcher in an fall back to
  /// IsExpectedIqResult.
  /// </summary>
  private static string[] emptyList = new string[0];
  /// <summary>
  /// Filled in by the static constructor; each tag array pairs index-for-index with its namespace
  /// array, as the matcher in an requires.
  /// </summary>
  private static string[] saslChallengeTags;
  private static string[] saslChallengeNamespaces;
  private static string[] saslResultTags;
  private static string[] saslResultNamespaces;
  /// <summary>
  /// Both tables are indexed by status id 0 to 4; d, SendPresence and HandlePresence index them
  /// directly, so statusId must stay in that range.
  /// </summary>
  private static string[] showValues;
  private static string[] statusTexts;
  /// <summary>
  /// Method names shared by ParseAuthMethods, Authenticate and ParseFeatures; the SASL names carry
  /// the "SASL/" prefix that ParseFeatures adds to announced mechanisms.
  /// </summary>
  private static string authSaslDigest;
  private static string authSaslPlain;
  private static string authIqDigest;
  private static string authIqPlain;
  private static string[] allAuthMethods;
  /// <summary>
  /// Subscription names; ParseRosterItem stores the matching index in ipw80ah.arl, and index 4 is
  /// the removal case tested in UpdateRosterItem.
  /// </summary>
  internal static string[] aqv;
  /// <summary>
  /// Message type names; w() indexes this with messageType, so messageType must be 0 to 4, and
  /// HandleMessage treats index 4 as an error message.
  /// </summary>
  private static string[] messageTypes;

  /// <summary>
  /// SendXml passes every outgoing string through this stream's p and resets it with ak afterwards.
  /// </summary>
  private ipw80cb outgoingStream = null;
  /// <summary>
  /// Built with this object as owner; cz feeds it decoded incoming data.
  /// </summary>
  private ipw80cb incomingStream = null;
  /// <summary>
  /// Holds the current stanza parsed by an; every handler moves its cursor with h(path), so
  /// handlers depend on where the previous step left it.
  /// </summary>
  private ipw80eg stanzaParser = null;
  /// <summary>
  /// Used only by af, with this object as owner, so its output lands in htmlBuffer and
  /// plainTextBuffer.
  /// </summary>
  private ipw80eg htmlParser = null;
  /// <summary>
  /// Set by av and cleared by a3; aq tears the session down only while this is true.
  /// </summary>
  private bool streamOpen = false;
  /// <summary>
  /// av keeps looping until both this flag and featuresReceived are true.
  /// </summary>
  private bool streamHeaderReceived = false;
  /// <summary>
  /// Becomes 1 only when the stream header says version "1.0"; ParseFeatures ignores features below
  /// that.
  /// </summary>
  private int streamVersion = 0;
  /// <summary>
  /// Set from the features element and read by ax to decide whether to bind a resource and open a
  /// session.
  /// </summary>
  private bool bindAvailable = false;
  private bool sessionAvailable = false;
  private bool featureFlag = false;
  private bool skipMechanisms = false;
  /// <summary>
  /// aw, a6 and ac read its c, d and e parts as user, domain and resource, and ay reads its b part
  /// for from attributes.
  /// </summary>
  private ipw80a0 jid = new ipw80a0(ipw80fk.eo, ipw80fk.eo, ipw80fk.eo);
  /// <summary>
  /// Each domain field falls back when empty: a6 uses userDomain, then jid.d, then am(); am uses
  /// serverDomain, then a4(); al uses alternateDomain, then a6().
  /// </summary>
  private string authorizationIdentity = ipw80fk.eo;
  private string userDomain = ipw80fk.eo;
  private string serverDomain = ipw80fk.eo;
  private string alternateDomain = ipw80fk.eo;
  private string password = ipw80fk.eo;
  /// <summary>
  /// Holds digest.a() taken after the last DIGEST-MD5 challenge.
  /// </summary>
  private string saslServerResponse = ipw80fk.eo;
  /// <summary>
  /// Taken from the id attribute of the server's stream header; ComputeDigest mixes it into the
  /// Auth IQ digest, so that digest is only valid after a header has arrived.
  /// </summary>
  private string streamId = ipw80fk.eo;
  /// <summary>
  /// statusId and statusText start as a matching pair; the initializer reads statusTexts, which the
  /// static constructor has already filled.
  /// </summary>
  private int statusId = 1;
  private string statusText = statusTexts[1];
  /// <summary>
  /// Records whether an available presence was requested, so b(false) sends an unavailable presence
  /// only after an available one.
  /// </summary>
  private bool presenceSent = false;
  /// <summary>
  /// While authMethods is the very same array as allAuthMethods, ba reports "*"; this is a
  /// reference comparison.
  /// </summary>
  private string[] authMethods = allAuthMethods;
  /// <summary>
  /// Used only when the server announced no methods; Authenticate copies it into serverAuthMethods.
  /// </summary>
  private string[] defaultAuthMethods = new string[]{authIqDigest, authIqPlain};
  /// <summary>
  /// Methods the server offered, filled by ParseFeatures or by l for pre-1.0 servers, and emptied
  /// by ResetState.
  /// </summary>
  private ipw80c serverAuthMethods = new ipw80c();
  /// <summary>
  /// Registration fields keyed by element name; ParseRegisterFields fills it and m sends the
  /// non-empty ones.
  /// </summary>
  private System.Collections.Hashtable userFields = new System.Collections.Hashtable();
  /// <summary>
  /// Roster entries; a roster result replaces the whole list, while roster pushes update it one
  /// entry at a time.
  /// </summary>
  private ipw80c buddies = new ipw80c();
  /// <summary>
  /// Raw XML appended to the next outgoing message; w() empties it after building each message.
  /// </summary>
  private ipw80a extraXml = new ipw80a();
  /// <summary>
  /// Outgoing message parts; w() clears all four after composing a message.
  /// </summary>
  private string messageThread = ipw80fk.eo;
  private string messageSubject = ipw80fk.eo;
  private string messageText = ipw80fk.eo;
  private string messageHtml = ipw80fk.eo;
  /// <summary>
  /// Holds the raw stanza only while HandleMessage raises its event; it is cleared straight after.
  /// </summary>
  private string incomingMessageXml = ipw80fk.eo;
  /// <summary>
  /// Non-null only while af runs htmlParser; since Append ignores null buffers, the parser
  /// callbacks write nothing at other times.
  /// </summary>
  private ipw80a plainTextBuffer = null;
  private ipw80a htmlBuffer = null;
  /// <summary>
  /// When true, af rewrites HTML and derives messageText from it; inPre marks text inside PRE,
  /// where whitespace is kept as-is.
  /// </summary>
  private bool parseHtml = false;
  private bool inPre = false;
  /// <summary>
  /// Index into messageTypes for outgoing messages.
  /// </summary>
  private int messageType = 0;
  private int iqCounter = 0;
  private int messageCounter = 0;
  /// <summary>
  /// The latest id handed out by NextIqId or NextMessageId; IsExpectedIqResult accepts only a
  /// result carrying this id, so only the most recent request can end a wait.
  /// </summary>
  private string lastId = ipw80fk.eo;
  private bool featuresReceived = false;
  /// <summary>
  /// Set by ExpectResponse and cleared in an once a matching stanza arrives; SendAndWait loops
  /// while it stays true.
  /// </summary>
  private bool awaitingResponse = false;
  private string[] expectedTags = null;
  private string[] expectedNamespaces = null;
  /// <summary>
  /// The owner if it implements ipw80df, otherwise null, in which case every event wrapper does
  /// nothing.
  /// </summary>
  private ipw80df eventSink = null;

  public ipw80e8(object owner, object context) : base(owner, context) {
    if (owner is ipw80df) eventSink = (ipw80df)owner;
    ((ipw80fk)this).q.c("utf-8");
    ((ipw80fk)this).q.f("utf-8");

    // outgoingStream and stanzaParser get no owner, while incomingStream and htmlParser get this
    // object so its callbacks receive their output.
    outgoingStream = new ipw80cb(null, context);
    incomingStream = new ipw80cb(this, context);
    stanzaParser = new ipw80eg(null, context);
    htmlParser = new ipw80eg(this, context);

    // Errors raised while applying defaults are ignored so construction still succeeds.
    try {
      // set default property values
      SetDefaults();
    }
    catch (ipw80dh ex) {
    }
  }

  /// <summary>
  /// Looks a field up by name; when it is missing and create is true, a field with an empty value
  /// is stored and returned, otherwise null is returned.
  /// </summary>
  public ipw80cd a(String name, bool create) {
    ipw80cd field = (ipw80cd) ipw80b.a(userFields, name);
    if (field == null && create) {
      field = new ipw80cd(name, "");
      ipw80b.a(userFields, name, field);
    }
    return field;
  }

  public System.Collections.Hashtable an() {
    return userFields;
  }

  public string at() {
    return authorizationIdentity;
  }

  public void ag(string value) {
    authorizationIdentity = value;
  }

  public string aw() {
    return jid.c;
  }

  /// <summary>
  /// Rebuilds jid with the new user while keeping the current domain and resource; a6() and ac()
  /// are read before c replaces the parts. Throws 602 when cu() is true.
  /// </summary>
  public void z(string value) {
    if (cu()) throw new ipw80dh(602, "Cannot change User while connected.");
    c(value, a6(), ac());
  }

  /// <summary>
  /// Example: with userDomain empty and jid.d set by an earlier bind, that domain is returned; with
  /// both empty, the server domain chain in am() decides.
  /// </summary>
  public string a6() {
    if (userDomain.Length > 0) return userDomain;
    if (jid.d.Length > 0) return jid.d;
    return am();
  }

  public void aj(string value) {
    userDomain = value == null ? ipw80fk.eo : value;
  }

  public string am() {
    if (serverDomain.Length > 0) return serverDomain;
    return a4();
  }

  public void ad(string value) {
    serverDomain = value == null ? ipw80fk.eo : value;
  }

  public string al() {
    if (alternateDomain.Length > 0) return alternateDomain;
    return a6();
  }

  public void k(string value) {
    alternateDomain = value == null ? ipw80fk.eo : value;
  }

  public string ad() {
    return password;
  }

  public void ak(string value) {
    password = value;
  }

  public string ac() {
    return jid.e;
  }

  public void aa(string value) {
    if (cu()) throw new ipw80dh(602, "Cannot change Resource while connected.");
    c(aw(), a6(), value);
  }

  /// <summary>
  /// Every method below that takes a contact string builds its identifier here, passing a6()
  /// alongside the value.
  /// </summary>
  public ipw80a0 x(string value) {
    return new ipw80a0(value, a6());
  }

  public string ay() {
    return jid.b;
  }

  public void c(string user, string domain, string resource) {
    jid.a();
    jid.a(user, domain, resource);
  }

  public int ar() {
    return this.statusId;
  }

  /// <summary>
  /// Uses the default text for the status, so status must be 0 to 4.
  /// </summary>
  public void d(int status) {
    a(status, statusTexts[status]);
  }

  /// <summary>
  /// When cu() is true, going available sends a bare presence, then the stored status through a;
  /// going unavailable sends the unavailable presence only if presenceSent. The flag is updated
  /// even when cu() is false.
  /// </summary>
  public void b(bool available) {
    if (cu()) {
      if (available) {
        SendXml("<presence/>");
        a(statusId, statusText);
      }
      else if (presenceSent) {
        SendXml("<presence type='unavailable'/>");
      }
    }
    presenceSent = available;
  }

  public string a8() {
    return this.statusText;
  }

  public void u(string text) {
    a(statusId, text);
  }

  /// <summary>
  /// "*" is returned only when authMethods is the shared allAuthMethods array; otherwise the names
  /// are joined with commas.
  /// </summary>
  public string ba() {
    if (authMethods == allAuthMethods) return "*";
    else return ipw80fa.a(authMethods, ",");
  }

  /// <summary>
  /// Only the exact string "*" selects every method; anything else goes through ParseAuthMethods
  /// and can throw 202.
  /// </summary>
  public void t(string value) {
    if (value.Equals("*")) authMethods = allAuthMethods;
    else authMethods = ParseAuthMethods(value);
  }

  public string ao() {
    return ipw80fa.a(defaultAuthMethods, ",");
  }

  public void al(string value) {
    defaultAuthMethods = ParseAuthMethods(value);
  }

  /// <summary>
  /// Splits on commas and keeps every entry that matches a known method, in input order, so
  /// repeated entries stay repeated. Example: "SASL/PLAIN,AuthIQ/Digest" yields {"SASL/PLAIN",
  /// "AuthIQ/Digest"}, and Authenticate will then try PLAIN first.
  /// </summary>
  private string[] ParseAuthMethods(string value) {
    string[] names = ipw80fa.a(value, ",", true);
    ipw80c methods = new ipw80c();
    for (int idx = 0; idx < names.Length; idx++) {
      String name = names[idx];
      for (int pos = 0; pos < allAuthMethods.Length; pos++) {
        if (ipw80fa.b(name, allAuthMethods[pos])) {
          methods.Add(allAuthMethods[pos]);
        }
      }
    }
    // A list in which nothing matched is rejected rather than leaving no usable method.
    if (methods.af() == 0) {
      String message = "Invalid argument: authentication method list contained no recognizable methods.";
      throw new ipw80dh(202, message);
    }
    return (String[]) methods.ToArray(typeof(String));
  }

  public string a4() {
    return cy();
  }

  /// <summary>
  /// For the two listed hosts the server domain is also set, so the stream header's to attribute
  /// names that domain rather than the host.
  /// </summary>
  public void ao(string host) {
    a0(host);
    // special cases for google
    if (ipw80fa.b(host, "talk.google.com") || ipw80fa.b(host, "talkx.l.google.com")) {
      ad("gmail.com");
    }
  }

  public int a5() {
    return c2();
  }

  public void f(int port) {
    v(port);
  }

  public string af() {
    return extraXml.b();
  }

  /// <summary>
  /// Replaces the extra XML under the lock on t, so it does not change while w() is composing a
  /// message.
  /// </summary>
  public void am(string value) {
    lock(((ipw80fk)this).t) {
      extraXml.b(0);
      extraXml.a(value == null ? ipw80fk.eo : value);
    }
  }

  public string aa() {
    return messageThread;
  }

  public void ah(string value) {
    lock(((ipw80fk)this).t) {
      messageThread = value;
    }
  }

  public string ap() {
    return messageSubject;
  }

  public void p(string value) {
    lock(((ipw80fk)this).t) {
      messageSubject = value;
    }
  }

  public int a1() {
    return messageType;
  }

  public void c(int value) {
    lock(((ipw80fk)this).t) {
      messageType = value;
    }
  }

  public string ab() {
    return messageText;
  }

  public void o(string value) {
    messageText = value;
  }

  public string a2() {
    return messageHtml;
  }

  /// <summary>
  /// With parseHtml on, the parser callbacks fill fresh buffers, so messageHtml receives the
  /// re-serialised markup and messageText is overwritten with its plain text; with it off, the HTML
  /// is stored unchanged and messageText is left alone.
  /// </summary>
  public void af(string value) {
    if (parseHtml) {
      htmlBuffer = new ipw80a();
      plainTextBuffer = new ipw80a();
      htmlParser.p(value);
      messageHtml = htmlBuffer.b();
      messageText = plainTextBuffer.b();
    }
    else {
      messageHtml = value;
    }
  }

  public string aj() {
    return incomingMessageXml;
  }

  /// <summary>
  /// index must lie within the list or 202 is thrown; an empty slot is filled with a new ipw80ah
  /// before it is returned.
  /// </summary>
  public ipw80ah e(int index) {
    EnsureBuddy(index);
    return (ipw80ah)buddies.c(index);
  }

  private void SetBuddy(int index, ipw80ah item) {
    EnsureBuddy(index);
    buddies.a(item, index);
  }

  private void EnsureBuddy(int index) {
    if (!(index >= 0 && index < buddies.af())) {
      throw new ipw80dh(202, "Invalid XMPPBuddyIndex.");
    }
    if (buddies.c(index) == null) {
      buddies.a(new ipw80ah(), index);
    }
  }

  public ipw80c a9() {
    return buddies;
  }

  public int ah() {
    return buddies.af();
  }

  /// <summary>
  /// For each known setting, a read (setting.a() false) returns the current value and a write
  /// stores it and returns ipw80fk.eo; MessageXML has no write path, and unknown names go to the
  /// base class.
  /// </summary>
  internal protected override string cf(ipw80an setting) {
    if (setting.a("MessageXML")) {
      if (!setting.a()) return aj();
    }
    else
    if (setting.a("ParseHTML")) {
      if (!setting.a()) return ipw80fk.eo + parseHtml;
      parseHtml = setting.d();
    }
    else
    if (setting.a("AuthorizationIdentity")) {
      if (!setting.a()) return at();
      ag(setting.c());
    }
    else
    if (setting.a("DefaultAuthMethods")) {
      if (!setting.a()) return ao();
      al(setting.c());
    }
    else {
      return base.cf(setting);
    }
    return ipw80fk.eo;
  }

  /* Connects to the XMPP server and logs in with the given user and password. */
  public void b(string user, string userPassword) {
    // jid.d is cleared first so that z, through a6(), does not carry over a domain a server bound
    // in an earlier session. If login fails, aq runs and the original exception is rethrown.
    jid.d = "";
    z(user);
    ak(userPassword);
    db();
    try {
      ax();
    }
    catch (ipw80dh ex) {
      aq();
      throw ex;
    }
  }

  private void SetDefaults() {
    aa("IP*Works! XMPP Agent");
    j(true);
    aq(20);
    // ao with ipw80fk.eo resets the host, f sets the port to 5222, and ResetState clears stream
    // state last.
    ao(ipw80fk.eo);
    f(5222);
    ResetState();
  }

  /// <summary>
  /// Also runs after SASL success, because the reopened stream starts with a new header and
  /// features, so parsers, flags, counters and the offered methods must start empty.
  /// </summary>
  private void ResetState() {
    incomingStream.ak();
    incomingStream.d(false);
    incomingStream.e(true);
    outgoingStream.ak();
    outgoingStream.d(false);
    outgoingStream.e(true);
    stanzaParser.ak();
    stanzaParser.f(true);
    stanzaParser.d(true);
    streamId = ipw80fk.eo;
    streamVersion = 0;
    bindAvailable = false;
    sessionAvailable = false;
    featureFlag = false;
    skipMechanisms = false;
    featuresReceived = false;
    iqCounter = 0;
    lastId = ipw80fk.eo;
    fr = ipw80fk.eo;
    awaitingResponse = false;
    streamOpen = false;
    streamHeaderReceived = false;
    serverAuthMethods.d(0);
  }

  public void d(bool connect) {
    if (connect) {
      ax();
    } else if (cu()) {
      base.d(false);
    }
  }

  /// <summary>
  /// Holds the lock on t for the whole login; each step waits for its reply before the next begins,
  /// and bind and session run only if the features announced them.
  /// </summary>
  public void ax() {
    lock(((ipw80fk)this).t) {
      // Clearing state first drops the previous session's stream id, features and offered methods.
      ResetState();
      cg(2, "Connecting to server.");
      ((ipw80cr)this).a(true, true);
      cg(2, "Opening XML streams.");
      av();
      Authenticate();
      // @as replaces jid with the server-assigned identifier via HandleIq, so later from
      // attributes use it.
      if (bindAvailable) {
        cg(2, "Binding resource.");
        @as();
      }
      if (sessionAvailable) {
        cg(2, "Initiating IM session.");
        w();
      }
      az();
      cg(2, "Setting status to 'available'.");
      b(true);
      cg(2, "Login complete.");
      by();
    }
  }

  /* Disconnects from the XMPP server. */
  public void aq() {
    lock(((ipw80fk)this).t) {
      // Does nothing unless our stream was opened and cu() is true.
      if ((streamOpen) && cu()) {
        try {
          db();
          b(false);
          a3();
        }
        finally {
          // The finally block runs even if sending the unavailable presence or end tag fails; dd()
          // is then pumped until cu() turns false.
          base.aq();
          while (cu()) {
            dd();
          }
          ((ipw80cn)this).d = 0L;
        }
      }
    }
  }

  /// <summary>
  /// The header is addressed to am(); av then pumps dd() until l has seen the header and either
  /// ParseFeatures or l itself has marked features received.
  /// </summary>
  public void av() {

    string header = "<?xml version='1.0'?><stream:stream to='" + am() + "' xmlns='jabber:client' xmlns:stream='" + nsEtherxStreams + "' version='1.0'>";
    SendXml(header);

    // Set right after sending, so aq will close the stream even if the wait below fails.
    streamOpen = true;

    lock(((ipw80fk)this).t) {
      while (!(streamHeaderReceived && featuresReceived)) {
        dd();
      }
    }
  }

  public void a3() {
    outgoingStream.e(false);
    incomingStream.e(false);

    SendXml(streamEndTag);

    streamOpen = false;
  }

  public void y(string host) {
    lock(((ipw80fk)this).t) {
      bool wasDisconnected = !cu();
      if (wasDisconnected) {
        ResetState();
        db();
        ao(host);

        ((ipw80cr)this).a(true, true);
        av();
      }
      
      // Asks the server for its registration fields; HandleIq passes the reply to
      // ParseRegisterFields, which refills userFields.
      string request = "<iq type='get' to='" + am() + "' id='" + NextIqId() + "'><query xmlns='" + nsIqRegister + "'/></iq>";

      // When this call opened the connection without logging in, the finally block disconnects
      // again, whether or not the query succeeds.
      try {
        SendIq(request);
      }
      finally {
        if (wasDisconnected) {
          aq();
        }
      }
    }
  }

  /// <summary>
  /// Replaces userFields with the query's child elements, walked with 1-based paths, skipping
  /// instructions; parser errors become error 603.
  /// </summary>
  private void ParseRegisterFields() {
    try {
      userFields.Clear();
      stanzaParser.h("/iq/query");
      int count = stanzaParser.t().af();
      for (int idx = 1; idx <= count; idx++) {
        stanzaParser.h("/iq/query/[" + idx + "]");
        string name = stanzaParser.at();
        if (!ipw80fa.b(name, "instructions")) {
          ipw80b.a(userFields, name, new ipw80cd(name, stanzaParser.ab()));
        }
      }
    }
    catch (ipw80dh ex) {
      String message = "XML data is invalid: " + ipw80dh.a(ex);
      throw new ipw80dh(603, message);
    }
  }

  public void c(string name, string value) {
    ipw80b.a(userFields, name, new ipw80cd(name, value));
  }

  /// <summary>
  /// Submits registration, connecting without login when needed, like y. Empty username and
  /// password fields default to jid.c and the stored password.
  /// </summary>
  public void m(string host) {
    lock(((ipw80fk)this).t) {
      bool wasDisconnected = !cu();
      if (wasDisconnected) {
        ResetState();
        db();
        ao(host);

        ((ipw80cr)this).a(true, true);
        av();
      }
      // set extra user input fields
      ipw80cd userField = this.a("username", true);
      if (userField.a().Length == 0) userField.a(jid.c);
      ipw80cd passwordField = this.a("password", true);
      if (passwordField.a().Length == 0) passwordField.a(password);
      // generate IQ
      ipw80a fields = new ipw80a();
      System.Collections.IEnumerator keys = ipw80b.a(userFields);
      while (keys.MoveNext()) {
        ipw80cd field = (ipw80cd) ipw80b.a(userFields, keys.Current);
        // Only non-empty fields are sent, with values escaped and element names used unchanged.
        if (field.aro.Length > 0) {
          fields.a("<"+field.arn+">"+EscapeXml(field.aro)+"</"+field.arn+">");
        }
      }
      string request = "<iq type='set' to='" + am() + "' id='" + NextIqId() + "'><query xmlns='jabber:iq:register'>" + fields.b() + "</query></iq>";
   
      try {
        SendIq(request);
      }
      finally {
        if (wasDisconnected) {
          aq();
        }
      }
    }
  }

  public void ag() {

    // disconnectAllowed is true so that, if the server drops the connection after removing the
    // account, SendAndWait resets state instead of throwing 601.
    string request = "<iq type='set' to='" + am() + "' id='" + NextIqId() + "'><query xmlns='jabber:iq:register'><remove/></query></iq>";

    SendAndWait(request, ipw80fk.eo, ipw80fk.eo, true);
  }

  /// <summary>
  /// Legacy IQ login: asks which fields the server wants for this user, then answers each field
  /// listed in the reply in a second set request.
  /// </summary>
  public void s(string method) {
    string request = "<iq type='get' id='" + NextIqId() + "'><query xmlns='" + nsIqAuth + "'><username>" + EscapeXml(aw()) + "</username></query></iq>";

    SendIq(request);

    stanzaParser.h("/iq/query/");
    int count = stanzaParser.t().af();
    j2cs.ipw80a reply = new nsoftware.core.j2cs.ipw80a();
    reply.a("<iq type='set' id='"+NextIqId()+"'>");
    reply.a("<query xmlns='" + nsIqAuth + "'>");
    // Read once before the loop, so the password decision for every field knows whether a digest
    // was offered.
    bool hasDigest = stanzaParser.f("digest");
    for (int idx = 1; idx <= count; idx++) {
      stanzaParser.h("[" + idx + "]");
      if (IsTag("resource")) {
        if (ac().Length > 0) {
          reply.a("<resource>" + EscapeXml(ac()) + "</resource>");
        } else {
          reply.a("<resource/>");
        }
      }
      else if (IsTag("username")) {
        reply.a("<username>" + EscapeXml(aw()) + "</username>");
      }
      else if (IsTag("digest")) {
        reply.a("<digest>" + ComputeDigest() + "</digest>");
      }
      else if (IsTag("password")) {
        // The password is included only when method is the plaintext method and the server did not
        // offer digest; for example, plaintext with digest offered sends only the digest.
        if (!(hasDigest || !method.Equals(authIqPlain))) {
          reply.a("<password>" + EscapeXml(ad()) + "</password>");
        }
      }
      else if (stanzaParser.ab().Length > 0) {
        string name = stanzaParser.at();
        reply.a("<" + name + ">" + EscapeXml(stanzaParser.ab()) + "</" + name + ">");
      }
      stanzaParser.h("..");
    }
    reply.a("</query>");
    reply.a("</iq>");

    SendIq(reply.b());
  }

  /// <summary>
  /// Runs PLAIN in one round, or DIGEST-MD5 in two or three rounds, then checks whether the last
  /// stanza was success or failure.
  /// </summary>
  private void AuthenticateSasl(string method) {
    cg(2, "Authenticating using " + method + ".");

    // The credentials come from ipw80dz.bn and pass through ipw80fa.a(1, ...) before being placed
    // in the auth element.
    if (ipw80fa.b(method, authSaslPlain)) /*sasl-plain*/ {
      // generate
      ipw80dz plain = new ipw80dz();
      string credentials = ipw80fa.a(1, plain.bn(aw(), ad(), authorizationIdentity));
      string request = "<auth xmlns='" + nsSasl + "' mechanism='PLAIN'>" + credentials + "</auth>";
      // send
      SendAndWait(request, saslResultTags, saslResultNamespaces, false);
    }
    else if (ipw80fa.b(method, authSaslDigest)) /*sasl-digest-md5*/ {
      // The challenge text read from stanzaParser after this wait seeds the digest object.
      string request = "<auth xmlns='" + nsSasl + "' mechanism='DIGEST-MD5'/>";
      SendAndWait(request, "challenge", nsSasl, false);
      // generate first response
      ipw80v digest = new ipw80v();
      digest.a(1);
      digest.c("xmpp/" + am());
      digest.b(stanzaParser.ab());
      string response = digest.bn(aw(), ad(), authorizationIdentity);
      // Line breaks are removed from the computed response before it is embedded in the element.
      request = "<response xmlns='" + nsSasl + "'>" + response.Replace("\r\n", "") + "</response>";
      // exchange auth handshake
      SendAndWait(request, saslChallengeTags, saslChallengeNamespaces, false);
      // in case of a third step, respond with an empty response
      if (IsTag("challenge", nsSasl)) {
        // A third challenge is stored and answered with an empty response, after which success or
        // failure is awaited.
        digest.b(stanzaParser.ab());
        saslServerResponse = digest.a();
        request = "<response xmlns='" + nsSasl + "'/>";
        SendAndWait(request, saslResultTags, saslResultNamespaces, false);
      }
    }

    // On failure the connection is closed, ignoring errors from aq, and error 607 is thrown.
    if (IsTag("failure", nsSasl)) {
      try {
        aq();
      } catch (ipw80dh) {
      }
      throw new ipw80dh(607, "SASL authentication failed.");
    }
    else if (IsTag("success", nsSasl)) {
      // After success the stream is restarted from scratch; the new features can announce bind and
      // session.
      cg(2, "SASL authentication succeeded. Reopening XML streams.");
      ResetState();
      av();
      // the returning stream will specify features RESOURCE_BIND, SESSION, and any other supported features
    } else {
      throw new ipw80dh(604, "Invalid server response during SASL authentication.");
    }
  }

  /// <summary>
  /// Picks the first entry of authMethods that the server also offers and runs that method; if none
  /// match, it returns without authenticating and without an error.
  /// </summary>
  private void Authenticate() {

    // A server that announced no methods is treated as offering defaultAuthMethods.
    if (serverAuthMethods.af() == 0) {
      for (int idx = 0; idx < defaultAuthMethods.Length; idx++) {
        serverAuthMethods.Add(defaultAuthMethods[idx]);
      }
    }

    int found;
    // Example: with authMethods equal to allAuthMethods and a server offering SASL/PLAIN and
    // SASL/DIGEST-MD5, SASL/DIGEST-MD5 is chosen because it comes first in allAuthMethods.
    for (int idx = 0; idx < authMethods.Length; idx++) {
      string method = authMethods[idx];
      found = -1;
      for (int pos = 0; pos < serverAuthMethods.af(); pos++) {
        if (ipw80fa.b(method, (string) serverAuthMethods.c(pos))) {
          found = pos;
          break;
        }
      }
      if (found > -1) {
        if (ipw80fa.b(method, authIqDigest) || ipw80fa.b(method, authIqPlain)) {
          s(method);
          return;
        }
        else if (ipw80fa.b(method, authSaslDigest) || ipw80fa.b(method, authSaslPlain)) {
          AuthenticateSasl(method);
          return;
        }
      }
    }
  }

  /// <summary>
  /// Asks the server to bind the configured resource, or to assign one when ac() is empty; HandleIq
  /// stores the returned identifier in jid.
  /// </summary>
  public void @as() {
    string start = "<iq type='set' id='" + NextIqId() + "'>";
    string bind = ipw80fk.eo;
    string resource = ac();
    {
      if (resource.Length > 0) {
        bind = "<bind xmlns='" + nsBind + "'><resource>" + EscapeXml(resource) + "</resource></bind>";
      }
      else {
        bind = "<bind xmlns='" + nsBind + "'/>";
      }
    }
    string end = "</iq>";

    SendIq(start + bind + end);
  }

  /// <summary>
  /// Opens an IM session; SendIq waits for the result carrying this request's id.
  /// </summary>
  public void w() {

    string request = "<iq type='set' id ='" + NextIqId() + "'><session xmlns='" + nsSession + "'/></iq>";

    SendIq(request);
  }

  /* Retrieves the roster (buddy list) for this login session. */
  public void az() {
    // The reply is handled by HandleIq, which rebuilds buddies through HandleRoster and raises a7.
    cg(2, "Retrieving roster (buddy list).");

    string request = "<iq id='" + NextIqId() + "' type='get'><query xmlns='" + nsIqRoster + "'/></iq>";

    SendIq(request);
  }

  /* Sends a message to the given user and returns its id. */
  public string w(string recipient) {
    // Composes a message from the stored parts and returns the id it carries, of the form
    // "XMPPMessage" plus NextMessageId().
    lock(((ipw80fk)this).t) {
      bool wasDisconnected = !cu();
      string toAttr = " to='" + EscapeXml(x(recipient).b) + "'";
      string fromAttr = " from='" + EscapeXml(ay()) + "'";
      // messageType must be 0 to 4 or indexing messageTypes throws.
      string typeAttr = " type='" + messageTypes[this.messageType] + "'";
      string id = "XMPPMessage" + NextMessageId() + "";
      string thread = "";
      string subject = "";
      string body = "";
      if (messageThread.Length > 0) {
        thread = "<thread>" + EscapeXml(messageThread) + "</thread>";
      }
      if (messageSubject.Length > 0) {
        subject = "<subject>" + EscapeXml(messageSubject) + "</subject>";
      }
      // When only HTML is set, an empty body element still comes before the HTML.
      if (messageText.Length > 0) {
        body = "<body>" + EscapeXml(messageText) + "</body>";
      }
      else if (messageHtml.Length > 0) {
        body = "<body/>";
      }
      string message = "<message" + toAttr + fromAttr + typeAttr + " id='" + id + "'>" + thread + subject + body + messageHtml + extraXml.b() + "</message>";
      // The stored parts and extra XML are cleared once the string is built, before any connect or
      // send.
      this.messageText = this.messageThread = this.messageHtml = this.messageSubject = "";
      extraXml.b(0);
      // connect-send-disconnect
      if (wasDisconnected) {
        ax();
      }
      SendXml(message);

      // When cu() was false on entry, ax performed a full login first; after sending, dd() runs
      // once and the session is closed again.
      if (wasDisconnected) {
        dd();
        aq();
      }
      return id;
    }
  }

  /* Sends raw XML to the server. */
  public void ae(string xml) {
    SendXml(xml);
  }

  /* Accepts a subscription request from a contact. */
  public void r(string contact) {
    // Accepting sends the subscribed reply, then our own presence to the contact.
    contact = EscapeXml(x(contact).arg);
    SendXml("<presence to='" + contact + "' type='subscribed'/>");
    SendXml("<presence to='" + contact + "'/>");
  }

  /* Denies a subscription request from a contact. */
  public void ac(string contact) {
    SendXml("<presence to='" + EscapeXml(x(contact).arg) + "' type='unsubscribed'/>");
  }

  /* Requests to subscribe to a contact. */
  public void q(string contact) {
    SendXml("<presence to='" + EscapeXml(x(contact).arg) + "' type='subscribe'/>");
  }

  /* Unsubscribes from a contact. */
  public void n(string contact) {
    SendXml("<presence to='" + EscapeXml(x(contact).arg) + "' type='unsubscribe'/>");
  }

  /// <summary>
  /// Sends a roster set for the item: the comma-separated arm becomes one group element per entry,
  /// and name and nickname attributes appear only when non-empty.
  /// </summary>
  private void SendRosterItem(ipw80ah item) {
    ipw80a groups = new ipw80a();
    if (item.arm.Length > 0) {
      j2cs.ipw80g tokens = new j2cs.ipw80g(item.arm, ",");
      while (tokens.c()) {
        groups.a("<group>" + EscapeXml(tokens.b()) + "</group>");
      }
    }
    string request = "<iq from='" + EscapeXml(ay()) + "' type='set' id='" + NextIqId() + "'>" +
              "<query xmlns='jabber:iq:roster'>" +
              "<item jid='" + EscapeXml(item.ari.arg) + "'" +
              (item.arj.Length > 0 ? " name='" + EscapeXml(item.arj) + "'" : "") +
              (item.ark.Length > 0 ? " nickname='" + EscapeXml(item.ark) + "'" : "") +
              ">" + groups.b() + "</item></query></iq>";

    SendIq(request);
  }

  /// <summary>
  /// Compares each entry with the identifier through Equals; e(idx) also fills empty slots as it
  /// walks.
  /// </summary>
  private ipw80ah FindBuddy(ipw80a0 contact) {
    for (int idx = 0; idx < ah(); idx++) {
      if (e(idx).Equals(contact)) return e(idx);
    }
    return null;
  }

  /* Adds a contact to the roster (buddy list). */
  public void d(string contact, string name, string groups) {
    // Adds or updates a roster entry; for an existing entry the name argument is ignored and its
    // current groups are appended to groups.
    ipw80a0 contactJid = x(contact);
    ipw80ah item = FindBuddy(contactJid);
    if (item != null) {
      j2cs.ipw80g tokens = new j2cs.ipw80g(item.e(), ",");
      string group = "";
      while (tokens.c()) {
        group = tokens.b();
        // Example: groups "Work" with existing groups "Friends" becomes "Work,Friends"; a group
        // whose name already occurs within groups is not added again.
        if (groups.IndexOf(group) < 0) groups = groups+","+group;
      }
      item.arm = groups;
    } else {
      item = new ipw80ah();
      item.ari = contactJid;
      item.arj = name;
      item.arm = groups;
    }
    SendRosterItem(item);
  }

  /* Removes a contact, or only the given groups of it, from the roster (buddy list). */
  public void a(string contact, string name, string groups) {
    // Nothing is sent when the contact is not in the roster.
    ipw80a0 contactJid = x(contact);
    ipw80ah item = FindBuddy(contactJid);
    if (item == null) return;
    // With groups given, only those groups are dropped and the entry is resent; example: groups
    // "A,B,C" minus "B" gives "A,C". With groups empty, the whole entry is removed.
    if (groups.Length > 0) {
      ipw80a remaining = new ipw80a();
      j2cs.ipw80g tokens = new j2cs.ipw80g(item.arm, ",");
      string group = "";
      while (tokens.c()) {
        group = tokens.b();
        if (groups.IndexOf(group) == -1) remaining.a(group+(tokens.c() ? "," : ""));
      }
      item.arm = remaining.b();
      SendRosterItem(item);
    } else {
      string request = "<iq from ='" + EscapeXml(ay()) + "' type='set' id='" + NextIqId() + "'>" +
                "<query xmlns='" + nsIqRoster + "'><item jid='" + EscapeXml(contactJid.arg) + "' subscription='remove'/></query></iq>";
      SendIq(request);
    }
  }

  /* Changes the password of an existing user with the XMPP server. */
  public void v(string newPassword) {
    // Sends the new password through the registration namespace, naming the current user; SendIq
    // waits for the result.
    string request = "<iq from='" + EscapeXml(ay()) + "' type='set' id='" + NextIqId() + "'>" +
               "<query xmlns='" + nsIqRegister + "'>" +
               "<username>" + EscapeXml(jid.c) + "</username>" +
               "<password>" + EscapeXml(newPassword) + "</password>" +
               "</query></iq>";

    SendIq(request);
  }

  /* Sets the current presence/status information. */
  public void a(int status, string text) {
    // The values are stored even when cu() is false, so ax can send them after login.
    statusId = status;
    statusText = text;
    if (cu()) SendPresence();
  }

  public void j(string contact) {
    SendXml("<presence type='probe' to='" + EscapeXml(x(contact).b) + "'/>");
  }

  /// <summary>
  /// Must run before the request is written, so an() can match a reply however quickly it arrives.
  /// </summary>
  private void ExpectResponse(string[] tags, string[] namespaces) {
    expectedTags = tags;
    expectedNamespaces = namespaces;
    awaitingResponse = true;
    db();
  }


  /// <summary>
  /// Matches only a root iq of type result whose id equals lastId.
  /// </summary>
  private bool IsExpectedIqResult() {
    stanzaParser.h("/");
    if (IsTag("iq")) {
      string id = stanzaParser.o("id");
      string type = stanzaParser.o("type");
      if (ipw80fa.b(id, lastId)) return ipw80fa.b(type, "result");
    }
    return false;
  }

  /// <summary>
  /// Returns for a result, throws through ThrowStanzaError for an error, and does nothing for other
  /// stanzas.
  /// </summary>
  private void CheckIqError() {
    stanzaParser.h("/");
    if (IsTag("iq")) {
      String type = stanzaParser.o("type");
      if (ipw80fa.b(type, "result")) {
        return;
      }
      else if (ipw80fa.b(type, "error")) {
        ThrowStanzaError();
      }
    }
  }

  /// <summary>
  /// Each call increments the counter, so ids differ within a session; the counter bytes go through
  /// ipw80fa.a(8, ...) and ipw80fa.c, and the id is stored in lastId.
  /// </summary>
  private string NextIqId() {
    byte[] counter = ipw80fa.c(++iqCounter);
    return lastId = ipw80fa.c(ipw80fa.a(8, counter));
  }

  /// <summary>
  /// Uses its own counter but also overwrites lastId, so a message id replaces the pending IQ id.
  /// </summary>
  private string NextMessageId() {
    byte[] counter = ipw80fa.c(++messageCounter);
    return lastId = ipw80fa.c(ipw80fa.a(8, counter));
  }

  private void SendAndWait(string request, string tag, string ns, bool disconnectAllowed) {
    SendAndWait(request, new string[] {tag}, new string[] {ns}, disconnectAllowed);
  }

  /// <summary>
  /// Waits under the lock until an() clears awaitingResponse or cu() turns false. After a
  /// disconnect, the last stanza is checked for a stream error or IQ error, then state is reset
  /// when disconnectAllowed is true, otherwise error 601 is thrown.
  /// </summary>
  private void SendAndWait(string request, string[] tags, string[] namespaces, bool disconnectAllowed) {
    lock(((ipw80fk)this).t) {
      ExpectResponse(tags, namespaces);
      SendXml(request);
      while (awaitingResponse && cu()) {
        dd();
      }
    }
    if (!cu()) {
      stanzaParser.h("/");
      if (IsTag("stream:error")) {
        HandleStreamError(true);
      }
      else {
        CheckIqError();
      }
      if (disconnectAllowed) {
        ResetState();
      } else {
        throw new ipw80dh(601, "Server disconnected.");
      }
    }
    ((ipw80cn)this).d = 0L;
  }

  /// <summary>
  /// Waits for the iq result whose id is lastId, so the request must be built with NextIqId just
  /// before this call.
  /// </summary>
  private void SendIq(string request) {
    SendAndWait(request, emptyList, emptyList, false);
  }

  /// <summary>
  /// Writes and logs the XML only when cu() is true; otherwise it only passes through
  /// outgoingStream and is not written.
  /// </summary>
  private void SendXml(string xml) {
    dl();
    try {
      outgoingStream.p(xml);
    }
    finally {
      outgoingStream.ak();
    }
    // fr is cleared before writing so stanza text stored earlier by an is not mistaken for this
    // request.
    if (cu()) {
      cg(0, xml);
      fr = ipw80fk.eo;
      h(((ipw80fk)this).q.b(xml));
    }
  }

  /// <summary>
  /// showValues[statusId] supplies the show element, so statusId must be 0 to 4.
  /// </summary>
  private void SendPresence() {
    SendXml("<presence><show>" + showValues[statusId] + "</show><status>" + EscapeXml(statusText) + "</status></presence>");
  }

  /// <summary>
  /// Builds error 600 from the stream error: the first child's tag name, then ": " plus the text
  /// element if present. Example: a host-unknown child with no text gives "host-unknown".
  /// </summary>
  private void HandleStreamError(bool disconnect) {
    int code = 600;
    string message = "XMPP protocol error.";
    stanzaParser.h("/");
    if (stanzaParser.t().af() > 0) {
      stanzaParser.h("[1]");
      message = stanzaParser.at();
      stanzaParser.h("..");
    }
    if (stanzaParser.f("str:text")) {
      stanzaParser.h("str:text");
      message = (message.Length>0 ? message + ": " : "") + stanzaParser.ab();
      stanzaParser.h("..");
    }

    ag(new ipw80dh(code, message));
    ((ipw80fk)this).f(((ipw80fk)this).r);

    // Only the call from SendAndWait passes true; the call from an leaves the connection as it is.
    if (disconnect) {
      dl();
    }
  }

  /// <summary>
  /// Builds "XMPP protocol error" from the error child's code attribute and text, and always
  /// throws: 600 normally, or 603 if reading the error fails. Example: code 404 with no text gives
  /// "XMPP protocol error (404)."
  /// </summary>
  private void ThrowStanzaError() {
    String message = "XMPP protocol error";
    try {
      stanzaParser.h("error");
      string code = stanzaParser.o("code");
      if (code.Length > 0) {
        message = message + " (" + code + ")";
      }
      if (stanzaParser.f("text")) {
        stanzaParser.h("text");
      }
      string text = stanzaParser.ab();
      if (text.Length > 0) {
        message = message + ": " + text;
      }
      else {
        message += ".";
      }
    }
    catch (ipw80dh ex) {
      message = "XML data is invalid: " + ipw80dh.a(ex);
      throw new ipw80dh(603, message);
    }
    throw new ipw80dh(600, message);
  }

  /// <summary>
  /// Reads the features element for stream version 1 or above; featuresReceived is set either way
  /// so av stops waiting.
  /// </summary>
  private void ParseFeatures() {
    if (streamVersion >= 1) {
      for (int idx = 1; idx <= stanzaParser.t().af(); idx++) {
        stanzaParser.h("[" + idx + "]");
        if (IsTag("mechanisms", nsSasl)) {
          for (int pos = 1; pos <= stanzaParser.t().af() && !skipMechanisms; pos++) {
            stanzaParser.h("mechanism[" + pos + "]");
            // Each mechanism gets the "SASL/" prefix so it compares with the method names, e.g.
            // PLAIN becomes "SASL/PLAIN".
            serverAuthMethods.Add("SASL/" + stanzaParser.ab());
            stanzaParser.h("..");
          }
        }
        else if (IsTag("auth", nsIqAuth)) {
          serverAuthMethods.Add(authIqPlain);
          serverAuthMethods.Add(authIqDigest);
        }
        else if (IsTag("bind", nsBind)) {
          bindAvailable = true;
        }
        else if (IsTag("session", nsSession)) {
          sessionAvailable = true;
        }
        else if (IsTag("starttls", nsTls)) {
          // A required starttls is refused with error 605 when base.ac is false.
          if (stanzaParser.f("required")) {
            if (!base.ac) {
              throw new ipw80dh(605, "TLS required but component is operating in plaintext mode.");
            }
          }
        }
        stanzaParser.h("..");
      }
    }
    featuresReceived = true;
  }

  private bool IsTag(string name) {
    return IsTag(name, ipw80fk.eo);
  }

  /// <summary>
  /// The namespace is checked only when ns is non-empty; the tag name must match exactly.
  /// </summary>
  private bool IsTag(string name, string ns) {
    if (ns.Length > 0 && !stanzaParser.aj().Equals(ns)) return false;
    return stanzaParser.at().Equals(name);
  }

  /// <summary>
  /// Handles a presence: an error type throws, a subscribe request raises the accept event, and
  /// anything else becomes a status event.
  /// </summary>
  private void HandlePresence() {
    string sender = stanzaParser.o("from");
    string type = stanzaParser.o("type");
    if (ipw80fa.b(type, "error")) {
      ThrowStanzaError();
    }
    else if (ipw80fa.b(type, "subscribe")) {
      // The accept flag starts false, so without a sink, or if the sink leaves it unchanged, the
      // request is denied.
      bool[] accept = new bool[1];
      this.a(sender, accept);
      if (accept[0]) r(sender); else ac(sender);
    }
    else {
      // Unavailable maps to 0 and everything else to 1 until a show element replaces it with its
      // index in showValues.
      int status = ipw80fa.b(type, "unavailable") ? 0 : 1;
      String text = ipw80fk.eo;
      int count = stanzaParser.t().af();
      for (int idx = 1; idx <= count; idx++) {
        stanzaParser.h("[" + idx + "]");
        String tag = stanzaParser.at();
        if (ipw80fa.b(tag, "show")) {
          String show = stanzaParser.ab();
          for (int pos = 0; pos < showValues.Length; pos++) {
            if (ipw80fa.b(show, showValues[pos])) {
              status = pos;
              // A show element sets default text only when no status text came before it; a later
              // status element still overrides it. Example: show "away" with no status gives
              // status 2 and "Away.".
              if (text.Length == 0) text = statusTexts[pos];
            }
          }
        }
        else if (ipw80fa.b(tag, "status")) {
          text = stanzaParser.ab();
        }
        stanzaParser.h("..");
      }
      // Any presence still without text gets the default text for its status.
      if (text.Length == 0) text = statusTexts[status];
      this.a(sender, status, text);
    }
  }

  private void HandleMessage() {
    string sender = stanzaParser.o("from");
    string id = stanzaParser.o("id");
    string type = stanzaParser.o("type");
    int typeIndex = 0;
    // A missing or unknown type leaves index 0.
    for (int idx = 0; idx < messageTypes.Length; idx++) {
      if (ipw80fa.b(type, messageTypes[idx])) {
        typeIndex = idx;
        break;
      }
    }
    // For an error, the code attribute is parsed, keeping 700 if it is not a number, and only ck
    // is raised.
    if (typeIndex == 4) /* error */ {
      stanzaParser.h("error");
      int code = 700;
      try {
        code = Int32.Parse(stanzaParser.o("code"));
      } catch (System.FormatException ex) {
      }
      string description = stanzaParser.q();
      ck(code, description);
      return;
    }
    string subject = "";
    string thread = "";
    string body = "";
    string html = "";
    ipw80a other = new ipw80a();
    int count = stanzaParser.t().af();
    // Recognised children fill the named parts; every other child's v() output is collected into
    // other.
    for (int idx = 1; idx <= count; idx++) {
      stanzaParser.h("/message/[" + idx + "]");
      String tag = stanzaParser.at();
      if (ipw80fa.b(tag, "body")) {
        body = stanzaParser.ab();
      }
      else if (ipw80fa.b(tag, "thread")) {
        thread = stanzaParser.ab();
      }
      else if (ipw80fa.b(tag, "html")) {
        html = stanzaParser.v();
      }
      else if (ipw80fa.b(tag, "subject")) {
        subject = stanzaParser.ab();
      }
      else {
        other.a(stanzaParser.v());
      }
    }
    // fr holds the raw stanza stored by an, so aj() returns it only while the event handler runs.
    lock(((ipw80fk)this).t) {
      incomingMessageXml = fr;
      this.a(id, sender, typeIndex, subject, thread, body, html, other.b());
      incomingMessageXml = ipw80fk.eo;
    }
  }

  /// <summary>
  /// Raises the IQ event with the raw stanza before any checks, so the event fires even for errors.
  /// </summary>
  private void HandleIq() {
    String id = "";
    String type = "";
    id = stanzaParser.o("id");
    type = stanzaParser.o("type");
    b(fr, id, type);
    // bad iq stanza
    if (ipw80fa.b(type, "error")) ThrowStanzaError();

    // An error type has already thrown outside this try. Inside it, only the first child is
    // examined: a roster or register query with content, or a bind reply whose jid element
    // replaces jid.
    try {
      if (stanzaParser.t().af() > 0) {
        stanzaParser.h("[1]");
        if (IsTag("query") && stanzaParser.ao() > 0) {
          if (stanzaParser.aj().Equals(nsIqRoster)) {
            HandleRoster(type);
          } else if (stanzaParser.aj().Equals(nsIqRegister)) {
            ParseRegisterFields();
          }
        } else if (IsTag("bind", nsBind)) {
          stanzaParser.h("jid");
          c(stanzaParser.ab(), ipw80fk.eo, ipw80fk.eo);
        }
      }
    }
    catch (Exception ex) {
      // provide a generic error response
      if (ipw80fa.b(type, "set") && (id.Length > 0)) {
        // Any failure while processing a set that carries an id is answered with an error IQ
        // echoing that id.
        SendXml("<iq from='"+EscapeXml(ay())+"' to='"+EscapeXml(am())+"' id='"+EscapeXml(id)+"' type='error'/>");
      }
      return;
    }
    // good iq result
    if (ipw80fa.b(type, "result")) return;
    // good iq stanza
    if (ipw80fa.b(type, "set") && (id.Length > 0)) {
      // A set that processed cleanly and carries an id gets a result reply echoing that id.
      SendXml("<iq from='"+EscapeXml(ay())+"' to='"+EscapeXml(am())+"' id='"+EscapeXml(id)+"' type='result'/>");
    }
  }

  /// <summary>
  /// A result replaces the whole list; a set merges each item through UpdateRosterItem; a7 is
  /// raised afterwards in both cases.
  /// </summary>
  private void HandleRoster(string type) {
    if (ipw80fa.b(type, "result")) {
      buddies = new nsoftware.core.j2cs.ipw80c();
    }
    int count = stanzaParser.t().af();
    for (int idx = 0; idx < count; idx++) {
      ipw80ah item = ParseRosterItem(idx);
      if (ipw80fa.b(type, "result")) {
        buddies.Add(item);
      }
      else if (ipw80fa.b(type, "set")) {
        UpdateRosterItem(item);
      }
    }
    a7();
  }
  
  /// <summary>
  /// index is 0-based and is converted to a 1-based path; the cursor is returned to the query
  /// element before returning.
  /// </summary>
  private ipw80ah ParseRosterItem(int index) {
    ipw80ah item = new ipw80ah();

    stanzaParser.h("[" + ++index + "]");
    if (!IsTag("item")) {
      string message = "XML data is invalid: expected \"item\" tag but found \"" + stanzaParser.at() + "\".";
      throw new ipw80dh(603, message);
    }
    item.ari = x(stanzaParser.o("jid"));
    item.arj = stanzaParser.o("name");
    item.f = stanzaParser.o("ask");
    item.ark = stanzaParser.o("nickname");
    String subscription = stanzaParser.o("subscription");
    // The subscription name is mapped to its index in aqv; an unknown value leaves arl unchanged.
    for (int pos = 0; pos < aqv.Length; pos++) {
      if (ipw80fa.b(subscription, aqv[pos])) item.arl = pos;
    }

    // handle child groups
    int count = stanzaParser.t().af();
    // Every child must be a group element or 603 is thrown; the groups are joined with commas,
    // e.g. Friends and Work give "Friends,Work".
    for (int pos = 1; pos <= count; pos++) {
      stanzaParser.h("[" + pos + "]");
      if (!IsTag("group")) {
        string message = "XML data is invalid: expected \"group\" tag but found \"" + stanzaParser.at() + "\".";
        throw new ipw80dh(603, message);
      }
      item.arm = item.arm + (pos > 1 ? "," : "") + stanzaParser.ab();
      stanzaParser.h("..");
    }
    stanzaParser.h("..");
    return item;
  }

  /// <summary>
  /// Locates the entry with Equals; index equal to ah() means it was not found.
  /// </summary>
  private void UpdateRosterItem(ipw80ah item) {
    int index;
    for (index = 0; index < ah(); index++) {
      if (e(index).Equals(item)) break;
    }
    // arl 4 is aqv's remove entry; any other value adds or replaces the entry and raises i with
    // its index.
    if (item.arl != 4) /* remove */ {// new/update items...
      if (index == ah()) {
        buddies.Add(new ipw80ah());     // adds new entry
      }
      SetBuddy(index, item);
      i(index);
    }
    else /* found and 'remove' specified..*/ {// delete items...
      // A removal for an unknown entry is ignored; otherwise the entry is replaced, i is raised
      // with index + 1, and then the entry is removed.
      if (index == ah()) return; // item doesn't exist
      SetBuddy(index, item);
      i(index + 1);
      buddies.bp(index);    // removes from collection
    }
  }

  /// <summary>
  /// Concatenates streamId and the password, then applies ipw80fa.a with 7, then with 8, and
  /// ipw80fa.c to get the digest text.
  /// </summary>
  private string ComputeDigest() {
    byte[] data = ipw80fa.d(streamId + password);
    data = ipw80fa.a(7, data);
    data = ipw80fa.a(8, data);
    return ipw80fa.c(data);
  }

  /// <summary>
  /// Decoding or stream errors are passed to ag rather than thrown from this callback.
  /// </summary>
  public override void cz(byte[] data, bool isClosing) {
    try {
      incomingStream.p(((ipw80fk)this).q.a(data));
    }
    catch (ipw80dh ex) {
      ag(ex);
    }
  }

  /// <summary>
  /// Stores the stream id for ComputeDigest and records the version.
  /// </summary>
  public void l(string data) {
    cg(1, data);
    streamId = incomingStream.o("id");
    String version = incomingStream.o("version");
    if (version.Equals("1.0")) {
      streamVersion = 1;
    }
    else {
      // A header without version "1.0" sends no features element, so both IQ methods are assumed
      // and features are marked received so av stops waiting.
      serverAuthMethods.Add(authIqPlain);
      serverAuthMethods.Add(authIqDigest);
      featuresReceived = true;
    }
    streamHeaderReceived = true;
  }

  /// <summary>
  /// Logs the data, then sends our closing tag through a3.
  /// </summary>
  public void ab(string data) {
    cg(1, data);
    a3();
  }

  /// <summary>
  /// Stores the raw stanza in fr for HandleMessage and HandleIq, parses it into stanzaParser,
  /// dispatches by root tag, then checks whether it ends a pending wait.
  /// </summary>
  public void an(string data) {
    fr = data;
    cg(1, data);

    stanzaParser.a(data, true);

    string tag = stanzaParser.at();
    string parent = stanzaParser.@as();
    string ns = stanzaParser.aj();

    // A stream error is handled here and then also passes through the checks below.
    if (ipw80fa.b(tag, "stream:error")) {
      HandleStreamError(false);
    }
    if (ipw80fa.b(tag, "stream:features")) {
      ParseFeatures();
    }
    else if (ipw80fa.b(tag, "presence")) {
      HandlePresence();
    }
    else if (ipw80fa.b(tag, "message")) {
      HandleMessage();
    }
    else if (ipw80fa.b(tag, "iq")) {
      HandleIq();
    }
    else if (ipw80fa.b(parent, "stream:stream")) {
      // An unknown element directly under the stream root is rejected with 603.
      String message = "XML data is invalid: encountered unknown root element tag \"" + stanzaParser.at() + "\".";
      throw new ipw80dh(603, message);
    }
    if (awaitingResponse) {
      bool matched = false;
      // With expected lists, a stanza matches when its namespace and tag equal the pair at the
      // same index; example: a success element in the SASL namespace matches index 0 of
      // saslResultTags. With empty lists, the IQ id check decides.
      if ((expectedTags != null && expectedTags.Length>0) || (expectedNamespaces != null && expectedNamespaces.Length>0)) {
        for (int idx = 0; matched == false && idx<expectedNamespaces.Length; idx++) {
          if (ipw80fa.b(ns, expectedNamespaces[idx])) {
            matched = ipw80fa.b(tag, expectedTags[idx]);
          }
        }
      } else {
        matched = IsExpectedIqResult();
      }
      if (matched) {
        // Clearing the lists on a match leaves no expectation behind for the next request.
        expectedTags = expectedNamespaces = null;
      }
      awaitingResponse = !matched;
    }
    ipw80b.a(((ipw80fk)this).t);
  }

  /// <summary>
  /// i and the wrappers below forward to eventSink and swallow any exception, so a failing handler
  /// does not break stanza processing.
  /// </summary>
  public void i(int index) {
    if (eventSink != null) {
      try {
        eventSink.a(index);
      } catch (Exception ex) {}
    }
  }

  public override void cx(String message, int logType, String logLevel, String extra) {
    if (eventSink != null) {
      try {
        eventSink.a(message, logType, logLevel);
      } catch (Exception ex) {}
    }
  }

  public override void cw(int statusCode, String description) {
    if (eventSink != null) {
      try {
        eventSink.a(statusCode, description);
      } catch (Exception ex) {}
    }
  }

  public override void cy(int errorCode, String description) {
    if (eventSink != null) {
      try {
        eventSink.b(errorCode, description);
      } catch (Exception ex) {}
    }
  }

  public override void ck(int errorCode, String description) {
    if (eventSink != null) {
      try {
        eventSink.c(errorCode, description);
      } catch (Exception ex) {}
    }
  }

  public void a(string messageId, string sender, int type, string subject, string thread, string body, string html, string other) {
    if (eventSink != null) {
      try {
        // The sender string is split through ipw80a0 and its c, d and e parts are passed
        // separately.
        ipw80a0 senderJid = new ipw80a0(sender);
        eventSink.a(messageId, senderJid.c, senderJid.d, senderJid.e, type, subject, thread, body, html, other);
      } catch (Exception ex) {}
    }
  }

  public override void cg(int logLevel, String message) {
    if (eventSink != null) {
      try {
        eventSink.d(logLevel, message);
      } catch (Exception ex) {}
    }
  }

  public void b(string xml, string id, string type) {
    if (eventSink != null) {
      try {
        eventSink.a(xml, id, type);
      } catch (Exception ex) {}
    }
  }

  public void a7() {
    if (eventSink != null) {
      try {
        eventSink.a();
      } catch (Exception ex) {}
    }
  }

  public void a(string sender, int status, string text) {
    if (eventSink != null) {
      try {
        ipw80a0 senderJid = new ipw80a0(sender);
        eventSink.a(senderJid.c, senderJid.d, senderJid.e, status, text);
      } catch (Exception ex) {}
    }
  }

  public void a(string sender, bool[] accept) {
    if (eventSink != null) {
      try {
        ipw80a0 senderJid = new ipw80a0(sender);
        eventSink.a(senderJid.c, senderJid.d, accept);
      } catch (Exception ex) {}
    }
  }

  /// <summary>
  /// Escapes the five XML special characters; example: a&lt;b &amp; 'c' becomes a&amp;lt;b
  /// &amp;amp; &amp;apos;c&amp;apos;. text must not be null.
  /// </summary>
  private string EscapeXml(string text) {
    ipw80a result = new ipw80a();
    for (int idx = 0; idx < text.Length; idx++) {
      char ch = text[idx];
      switch (ch) {
        case '<' : result.a("&lt;"); break;
        case '>' : result.a("&gt;"); break;
        case '\'' : result.a("&apos;"); break;
        case '"' : result.a("&quot;"); break;
        case '&' : result.a("&amp;"); break;
        default: result.a(ch); break;
      }
    }
    return result.b();
  }

  /// <summary>
  /// Null buffers are ignored, which keeps the htmlParser callbacks silent outside af.
  /// </summary>
  private static void Append(ipw80a buffer, string text) {
    if (buffer != null) buffer.a(text);
  }

  private static void Append(ipw80a buffer, char ch) {
    if (buffer != null) buffer.a(ch);
  }

  /// <summary>
  /// Copies text to both buffers; in the plain copy, runs of whitespace outside PRE collapse to one
  /// space, e.g. "a \n b" becomes "a b". Bytes 1 to 5 are the placeholders cp returns: the plain
  /// copy gets the literal character, the HTML the entity.
  /// </summary>
  public void cl(byte[] data) {
    bool lastWasSpace = false;
    // Seeds the whitespace flag from the end of the current messageText.
    if (messageText.Length > 0) {
      char last = messageText[messageText.Length - 1];
      if (last == ' ' || last == '\n') lastWasSpace = true;
    }
    char ch;
    for (int idx = 0; idx < data.Length; idx++) {
      // Each byte is taken as one character.
      ch = (char)data[idx];
      switch (ch) {
        case '\t' : case '\n' : case '\r' : case ' ' : 
          Append(this.htmlBuffer, ch); 
          if (this.inPre) { 
            Append(this.plainTextBuffer, ch); 
          } else if (!lastWasSpace) {
            Append(this.plainTextBuffer, (char)' '); 
          }
          lastWasSpace = true;
          break;
        case '\u0001' : 
          Append(this.plainTextBuffer, '<'); lastWasSpace = false; 
          Append(this.htmlBuffer, "&lt;"); 
          break;
        case '\u0002' : 
          Append(this.plainTextBuffer, '>'); lastWasSpace = false; 
          Append(this.htmlBuffer, "&gt;"); 
          break;
        case '\u0003' : 
          Append(this.plainTextBuffer, '&'); lastWasSpace = false; 
          Append(this.htmlBuffer, "&amp;");
          break;
        case '\u0004' : 
          Append(this.plainTextBuffer, ' '); lastWasSpace = true;
          Append(this.htmlBuffer, "&nbsp;");
          break;
        case '\u0005' : 
          Append(this.plainTextBuffer, '"'); lastWasSpace = false;
          Append(this.htmlBuffer, "&quot;");
          break;
        default: 
          Append(this.plainTextBuffer, ch); lastWasSpace = false;
          Append(this.htmlBuffer, ch);
          break;
      }
    }
  }

  public void cm(string text, string isWhitespace) {
  }

  public void cn(string text) {
  }

  /// <summary>
  /// Adds a space to the plain text unless messageText ends in a space or newline, and copies text
  /// to the HTML only.
  /// </summary>
  public void co(string text) {
    char last;
    if (messageText.Length > 0) {
      last = messageText[messageText.Length-1];
      if (last != ' ' && last != '\n') Append(this.plainTextBuffer, (char)' ');
    }
    Append(this.htmlBuffer, text);
  }

  /// <summary>
  /// Maps the five entity names to placeholder characters 1 to 5 so cl and cq can restore them;
  /// other names leave result untouched.
  /// </summary>
  public void cp(string name, string[] result) {
    if (ipw80fa.b(name, "lt")) {
      result[0] = "" + (char)'\u0001';
    } else
    if (ipw80fa.b(name, "gt")) {
      result[0] = "" + (char)'\u0002';
    } else
    if (ipw80fa.b(name, "amp")) {
      result[0] = "" + (char)'\u0003';
    } else
    if (ipw80fa.b(name, "nbsp")) {
      result[0] = "" + (char)'\u0004';
    } else
    if (ipw80fa.b(name, "quot")) {
      result[0] = "" + (char)'\u0005';
    }
  }

  /// <summary>
  /// Re-emits the start tag with its attributes, restoring entities from placeholders, and adds
  /// line breaks to the plain text for block tags.
  /// </summary>
  public void cq(string text, string ns, string tagName, bool isEmpty) {
    Append(this.htmlBuffer, "<"+tagName);
    if (ipw80fa.b(tagName, "PRE")) inPre = true;
    for (int idx = 0; idx < htmlParser.ang.af(); idx++) {
      ipw80o attribute = (ipw80o) htmlParser.ang.c(idx);
      String attrName = attribute.d();
      String attrValue = attribute.b();
      Append(this.htmlBuffer, " "+attrName);
      if (attrValue.Length > 0) {
        // Single quotes are used when IndexOf finds a double quote past position 0; otherwise
        // double quotes are used.
        char quote = (attrValue.IndexOf("\"") > 0) ? (char)'\'' : '"';
        Append(this.htmlBuffer, "=" + quote);
        char[] chars = attrValue.ToCharArray();
        for (int pos = 0; pos < chars.Length; pos++) {
          switch (chars[pos]) {
            case '\u0001' : Append(this.htmlBuffer, "&lt;"); break;
            case '\u0002' : Append(this.htmlBuffer, "&gt;"); break;
            case '\u0003' : Append(this.htmlBuffer, "&amp;"); break;
            case '\u0004' : Append(this.htmlBuffer, "&nbsp;"); break;
            case '\u0005' : Append(this.htmlBuffer, "&quot;"); break;
            default: Append(this.htmlBuffer, chars[pos]); break;
          }
        }
        Append(this.htmlBuffer, quote);
      }
    }
    Append(this.htmlBuffer, ">");
    // A P tag adds a blank line to the plain text; the other listed tags add one line break.
    if (ipw80fa.b(tagName, "P")) {
      Append(this.plainTextBuffer, "\r\n\r\n");
    } else
    if (ipw80fa.b(tagName, "BR") || ipw80fa.b(tagName, "LI") || ipw80fa.b(tagName, "DT") || ipw80fa.b(tagName, "DD") || ipw80fa.b(tagName, "UL") || 
        ipw80fa.b(tagName, "H1") || ipw80fa.b(tagName, "H2") || ipw80fa.b(tagName, "H3") || ipw80fa.b(tagName, "H4") || ipw80fa.b(tagName, "H5") || 
        ipw80fa.b(tagName, "H6") || ipw80fa.b(tagName, "H7") || ipw80fa.b(tagName, "H8") || ipw80fa.b(tagName, "H9") || ipw80fa.b(tagName, "DIV")) {
      Append(this.plainTextBuffer, "\r\n");
    }
  }

  /// <summary>
  /// Re-emits the end tag; leaving PRE resumes whitespace collapsing in cl.
  /// </summary>
  public void cr(string text, string ns, string tagName, bool isEmpty) {
    if (ipw80fa.b(tagName, "PRE")) inPre = false;
    Append(this.htmlBuffer, "</"+tagName+">");
  }

  /// <summary>
  /// These callbacks copy processing instructions, comments, marked sections and declarations into
  /// the HTML only, leaving the plain text unchanged.
  /// </summary>
  public void cs(string text) {
    Append(this.htmlBuffer, "<?" + text + ">");
  }

  public void ct(string text) {
    Append(this.htmlBuffer, "<!--" + text + "-->");
  }

  public void cu(string section, string text) {
    Append(this.htmlBuffer, "<![ " + section + " [" + text + "]]>");
  }

  public void cv(string text) {
    Append(this.htmlBuffer, "<!" + text + ">");
  }

  /// <summary>
  /// Fills the lookup tables before any instance exists, which the instance initializers that read
  /// statusTexts and allAuthMethods rely on.
  /// </summary>
  static ipw80e8() {
    String[] names = new String[3];
    names[0] = "success";
    names[1] = "challenge";
    names[2] = "failure";
    // saslChallengeTags also accepts a challenge, for the possible third DIGEST-MD5 step;
    // saslResultTags accepts only success or failure.
    saslChallengeTags = names;
    names = new String[3];
    names[0] = nsSasl;
    names[1] = nsSasl;
    names[2] = nsSasl;
    saslChallengeNamespaces = names;
    names = new String[2];
    names[0] = "success";
    names[1] = "failure";
    saslResultTags = names;
    names = new String[2];
    names[0] = nsSasl;
    names[1] = nsSasl;
    saslResultNamespaces = names;
    names = new String[5];
    names[0] = "offline";
    names[1] = "chat";
    names[2] = "away";
    names[3] = "xa";
    names[4] = "dnd";
    // Positions match status ids 0 to 4, which HandlePresence and SendPresence both rely on.
    showValues = names; // show values for corresponding status IDs
    names = new String[5];
    names[0] = "Offline.";
    names[1] = "Available for Chat.";
    names[2] = "Away.";
    names[3] = "Extended Away.";
    names[4] = "Do Not Disturb.";
    statusTexts = names;
    authSaslDigest = "SASL/DIGEST-MD5";
    authSaslPlain = "SASL/PLAIN";
    authIqDigest = "AuthIQ/Digest";
    authIqPlain = "AuthIQ/Plaintext";
    // This order sets the preference in Authenticate: both digest methods come before both
    // plaintext methods.
    names = new String[4];
    names[0] = authSaslDigest;
    names[1] = authIqDigest;
    names[2] = authSaslPlain;
    names[3] = authIqPlain;
    allAuthMethods = names;
    names = new String[5];
    names[0] = "none";
    names[1] = "to";
    names[2] = "from";
    names[3] = "both";
    names[4] = "remove";
    // Index 4, remove, is the value UpdateRosterItem checks for deletion.
    aqv = names;
    names = new String[5];
    names[0] = "normal";
    names[1] = "chat";
    names[2] = "groupchat";
    names[3] = "headline";
    names[4] = "error";
    messageTypes = names;
  }
}

}
