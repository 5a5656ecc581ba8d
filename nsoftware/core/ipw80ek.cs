/*
 * Runs an SMPP client session over the base connection class and forwards its events to an owning
 * ipw80aq. Setters check and store session options, and t() sends a bind as transmitter or
 * transceiver. Each request builds a PDU in pdu and goes through a(int, ipw80a8). That method
 * stamps the 16-byte header with nextSequence and waits on base.t until cz parses a frame with
 * that sequence number. cz rebuilds frames from incoming bytes, wakes the waiting request, and
 * answers Deliver SM frames that are not replies. The request side and cz share waiting,
 * nextSequence, sequenceNumber and packet.
 */
using System;
using nsoftware.core.j2cs;
namespace nsoftware.core {
internal class ipw80ek : ipw80cr {
    /// <summary>
    /// Indexed by smppVersion; e(int) keeps that value within 0–2, so the bind in t() stays inside
    /// this array.
    /// </summary>
    private static byte[] interfaceVersions = {0x50, 0x34, 0x33 };
    /// <summary>
    /// Indexed by serviceType; l(int) bounds the index by this array's length.
    /// </summary>
    private static String[] serviceTypes = {ipw80fk.eo,"CMT","CPT","VMN","VMA","WAP","USSD","CBS"};
    private static int[] esmFeatures = {0x0, 4, 32};
    /// <summary>
    /// Rebuilt by each request method before it goes to a(int, ipw80a8).
    /// </summary>
    private ipw80a8 pdu;
    private static String commandNoOperation = "No Operation";
    private static String commandBindTransmitter = "Bind As Transmitter";
    private static String commandQuerySm = "Query SM";
    private static String commandSubmitSm = "Submit SM";
    private static String commandDeliverSm = "Deliver SM";
    private static String commandUnbind = "Unbind";
    private static String commandReplaceSm = "Replace SM";
    private static String commandCancelSm = "Cancel SM";
    private static String commandBindTransceiver = "Bind As Transceiver";
    private static String commandEnquireLink = "Enquire Link";
    private static String commandSubmitMulti = "Submit Multi";
    private static String commandDataSm = "Data SM";
    private static String commandDeliverSmResponse = "Deliver SM Response";
    private String userId = ipw80fk.eo;
    private String password = ipw80fk.eo;
    private int smppVersion = (int) 0;
    /// <summary>
    /// Set once a bind completes and cleared by f() and cy(). While it is true, UserId, Password
    /// and SMPPVersion cannot change, and SubmitMessage and b(byte[]) skip their own bind and
    /// unbind.
    /// </summary>
    private bool bound = false;
    private int serviceType = (int) 0;
    private String systemType = ipw80fk.eo;
    private int sourceTon = (int) 0;
    private int destinationTon = (int) 0;
    private int sourceNpi = (int) 1;
    private int destinationNpi = (int) 1;

    /// <summary>
    /// a(int, String) caps this list at 255 entries; d(int) fills null slots with an empty ipw80u.
    /// </summary>
    private j2cs.ipw80c recipients = new j2cs.ipw80c();
    private int esmMode = (int) 0;
    private int esmFeatureIndex = (int) 0;
    private int esmType = (int) 0;
    private int esmGsmFeatures = (int) 0;
    private int mcReceipt = (int) 0;
    private int smeAcknowledgement = (int) 0;
    private bool intermediateNotification = false;
    private String validityPeriod = ipw80fk.eo;
    private String scheduleDeliveryTime = ipw80fk.eo;
    private String sourceAddress = ipw80fk.eo;
    private int priority = (int) 1;
    private int protocolId = (int) 0;
    private int dataCoding = (int) 0;
    private String messageId = ipw80fk.eo;
    /// <summary>
    /// Last complete frame parsed by cz, header included; a(int, ipw80a8) wraps it as the response.
    /// </summary>
    private byte[] packet = ipw80fk.b;
    /// <summary>
    /// Collects the fixed 16 header bytes before the frame length is known.
    /// </summary>
    private byte[] header = new byte[16];
    /// <summary>
    /// Bytes of the current frame received so far, counted from the start of the header.
    /// </summary>
    private int received = (int) 0;
    private int commandId = (int) 0;
    private int commandStatus = (int) 0;
    /// <summary>
    /// Sequence number of the last frame cz parsed. It is set to -1 before each request so an older
    /// frame cannot pass for the reply.
    /// </summary>
    private int sequenceNumber = (int) 0;
    /// <summary>
    /// Parser state in cz: 0 reading header, 1 reading body, 2 frame complete.
    /// </summary>
    private int readState = (int) 0;
    /// <summary>
    /// Starts at 0 and is advanced after every transaction, even one that failed.
    /// </summary>
    private int nextSequence = (int) 0;
    /// <summary>
    /// True while a request waits for its reply; cz uses it to tell a reply from unsolicited
    /// traffic.
    /// </summary>
    private bool waiting = false;
    private bool bindAsTransmitter = false;
    /// <summary>
    /// Receives every forwarded event; it stays null when the owner is not an ipw80aq, and then
    /// events are dropped.
    /// </summary>
    private ipw80aq component = null;

  public ipw80ek(Object owner, Object context) : base(owner, context) {

    // Errors from Initialize are swallowed, so construction still succeeds even when some defaults
    // were not applied.
    try {
      Initialize();
    }
    catch (ipw80dh) { }
    if (owner is ipw80aq) component = (ipw80aq) owner;
  }
  /// <summary>
  /// True when no request is outstanding.
  /// </summary>
  public bool e() {
    return !waiting;
  }
  /// <summary>
  /// Rejected with 621 while bound; the value is only sent in the bind PDU that t() builds.
  /// </summary>
  public new void i(String value) {
    if (bound)
      throw new ipw80dh((int) 621, "You cannot change UserId while connected.");

    userId = value;
  }
  public new string ar() {
    return userId;
  }
  public new void j(String value) {
    if (bound)
      throw new ipw80dh((int) 621, "You cannot change Password while connected.");

    password = value;
  }
  public new string an() {
    return password;
  }
  public new void d(String value) {
    base.a0(value);
  }
  public new string ac() {
    return base.cy();
  }
  public new void q(int value) {
    base.v(value);
  }
  public new int ad() {
    return base.c2();
  }
  /// <summary>
  /// The value indexes interfaceVersions, hence the 0–2 range; 3 fails with 624.
  /// </summary>
  public new void e(int value) {
    if (bound)
      throw new ipw80dh((int) 621, "You cannot change SMPPVersion while connected.");

    if (!(value >= (int) 0 && value <= (int) 2))
      throw new ipw80dh((int) 624, "Unsupported SMPPVersion.");

    smppVersion = value;
  }
  public new int u() {
    return smppVersion;
  }
  /// <summary>
  /// MC receipt, SME acknowledgement and priority all accept 0–3; the first two fill two-bit fields
  /// in GetRegisteredDelivery.
  /// </summary>
  public new void p(int value) {
    if (!(value >= 0 && value <= 3)) {
      String S = "MC receipt must be between 0 and " + "3" + ".";
      throw new ipw80dh((int) 623, S);
    }

    mcReceipt = value;
  }
  public new int s() {
    return mcReceipt;
  }
  public new void f(int value) {
    if (!(value >= 0 && value <= 3)) {
      String S = "SME acknowledgement receipt must be between 0 and " + "3" + ".";
      throw new ipw80dh((int) 623, S);
    }

    smeAcknowledgement = value;
  }
  public new int o() {
    return smeAcknowledgement;
  }
  public new void a(bool value) {
    intermediateNotification = value;
  }
  public new bool w() {
    return intermediateNotification;
  }
  public new void g(String value) {
    validityPeriod = value;
  }
  public new string r() {
    return validityPeriod;
  }
  public new void k(String value) {
    scheduleDeliveryTime = value;
  }
  public new string aj() {
    return scheduleDeliveryTime;
  }
  public new void k(int value) {
    if (!(value >= 0 && value <= 3)) {
      String S = "Message Priority must be between 0 and " + "3" + ".";
      throw new ipw80dh((int) 623, S);
    }

    priority = value;
  }
  public new int am() {
    return priority;
  }
  public new string g() {
    return messageId;
  }
  /// <summary>
  /// Example: with 8 entries, 0–7 are valid, and 8 is rejected with a message naming 7.
  /// </summary>
  public new void l(int value) {
    if (!(value >= 0 && value < serviceTypes.Length)) {
      String S = "Service type must be between 0 and " + (serviceTypes.Length - 1) + ".";
      throw new ipw80dh((int) 623, S);
    }

    serviceType = value;
  }
  public new int q() {
    return serviceType;
  }
  public new void l(String value) {
    if (value.Length > (int) 12) {
      String S = "System type cannot be longer than 12 bytes.";
      throw new ipw80dh((int) 623, S);
    }

    systemType = value;
  }
  public new string af() {
    return systemType;
  }
  /// <summary>
  /// Returns the recipient after d(index) has checked the index and filled an empty slot.
  /// </summary>
  public ipw80u n(int index) {
    d(index);
    return (ipw80u) recipients.c(index);
  }

  /// <summary>
  /// Creates an empty recipient at a null slot, so a valid index never yields null.
  /// </summary>
  internal new void d(int index) {
    if (!(index >= 0 && index < recipients.af()))
      throw new ipw80dh((int) 202, "Invalid SMPPRecipientIndex.");

    if (recipients.c(index) == null)
      recipients.a((Object) new ipw80u(), index);
  }
  public new j2cs.ipw80c ab() {
    return recipients;
  }
  /// <summary>
  /// When ipw80fa.b matches the stored address against "localhost", z() is returned instead; every
  /// PDU takes its source address from here.
  /// </summary>
  public new string h() {
    if (ipw80fa.b(sourceAddress, "localhost")) return z();
    return sourceAddress;
  }
  public new void a(String value) {
    sourceAddress = value != null ? value : ipw80fk.eo;
  }
  public new int d() {
    return sourceTon;
  }
  public new void i(int value) {
    sourceTon = value;
  }
  public new int aa() {
    return sourceNpi;
  }
  public new void o(int value) {
    sourceNpi = value;
  }
  public new int al() {
    return destinationTon;
  }
  public new void c(int value) {
    destinationTon = value;
  }
  public new int ao() {
    return destinationNpi;
  }
  public new void m(int value) {
    destinationNpi = value;
  }
  public new int ah() {
    return dataCoding;
  }
  public new void j(int value) {
    dataCoding = value;
  }
  public new int ag() {
    return protocolId;
  }
  public new void r(int value) {
    protocolId = value;
  }


  /// <summary>
  /// Handles named settings. When setting.a() is true, the current value is returned as text.
  /// Otherwise the value from setting.b(), or setting.d() for the flags, goes through the same
  /// setter as the property, so its range checks still apply. Unknown names go to the base class,
  /// and a write returns ipw80fk.eo.
  /// </summary>
  protected internal override string cf(ipw80an setting) {
    if (setting.a("SourceTON")) {
      if (setting.a())
        return ipw80fk.eo + d();

      i(setting.b());
    }
    else if (setting.a("SourceNPI")) {
      if (setting.a())
        return ipw80fk.eo + aa();

      o(setting.b());
    }
    else if (setting.a("DestinationTON")) {
      if (setting.a())
        return ipw80fk.eo + al();

      c(setting.b());
    }
    else if (setting.a("DestinationNPI")) {
      if (setting.a())
        return ipw80fk.eo + ao();

      m(setting.b());
    }
    else if (setting.a("ProtocolId")) {
      if (setting.a())
        return ipw80fk.eo + ag();

      r(setting.b());
    }
    else if (setting.a("DataCoding")) {
      if (setting.a())
        return ipw80fk.eo + ah();

      j(setting.b());
    }
    else if (setting.a("HexString")) {
      if (setting.a())
        return ipw80fk.eo;

      return SubmitMessage(ipw80fa.d(ipw80fa.b(8, setting.c())));
    }
    else if (setting.a("MCReceipt")) {
      if (setting.a())
        return ipw80fk.eo + s();

      p(setting.b());
    }
    else if (setting.a("SMEAcknowledgement")) {
      if (setting.a())
        return ipw80fk.eo + o();

      f(setting.b());
    }
    else if (setting.a("IntermediateNotification")) {
      if (setting.a())
        return ipw80fk.eo + w();

      a(setting.d());
    }
    else if (setting.a("BindAsTransmitter")) {
      if (setting.a())
        return ipw80fk.eo + bindAsTransmitter;

      bindAsTransmitter = setting.d();
    }
    else   return base.cf(setting);

    return ipw80fk.eo;
  }
  /// <summary>
  /// Limit of 255 entries; SubmitMessage later writes the recipient count with pdu.c.
  /// </summary>
  public void a(int type, String address) {
    if (recipients.af() < (int) 255) {
      ipw80u recipient = new ipw80u(address, type);
      recipients.Add(recipient);
    }
    else {
      String S = "Cannot add recipient: already reached max recipient count.";
      throw new ipw80dh((int) 623, S);
    }
  }
  /// <summary>
  /// Sets the credentials without the bound check in i and j. If already bound, t() does nothing
  /// and the new values are not sent.
  /// </summary>
  public void a(String newUserId, String newPassword) {
    userId = newUserId;
    password = newPassword;
    t();
  }
  /// <summary>
  /// Under the base.t lock, calls db(), then b(ac(), ad()), then dd() until cu() turns true, and
  /// only then base.f(true).
  /// </summary>
  public new void ap() {
    lock(base.t) {
      base.db();
      b(ac(), ad());

      while (!cu()) {
        base.dd();
      }

      base.f((bool) true);
    }
  }

  /// <summary>
  /// Binds once per session: it does nothing while bound, and calls ap() first when cu() is false.
  /// </summary>
  public void t() {
    lock(base.t) {
      if (!bound) {
        if (!cu()) ap();

        pdu = new ipw80a8();

        pdu.a(userId);
        pdu.a(password);
        pdu.a(systemType);
        ((ipw80c1)pdu).a(interfaceVersions[u()]);

        pdu.c(sourceTon);
        pdu.c(sourceNpi);
        // Last byte of the bind body, written as zero.
        pdu.c((int) 0);

        // Command 2 is Bind As Transmitter and 9 is Bind As Transceiver (see GetCommandName); the
        // BindAsTransmitter setting chooses between them.
        if (bindAsTransmitter) a((int) 2, pdu);
        else a((int) 9, pdu);

        // Set before cw, because cw only raises its event while bound.
        bound = (bool) true;

        cw((int) 0, "OK.");
      }
    }
  }

  /// <summary>
  /// Sends Unbind (6) as a header-only frame. The transaction does not throw for this command if
  /// cu() turns false before a reply, so bound is still cleared.
  /// </summary>
  public void f() {
    a((int) 6, (ipw80a8) null);
    bound = (bool) false;
  }
  /// <summary>
  /// Unbinds when bound; the finally block still calls base.d(false) when cu() is true, even if the
  /// unbind threw.
  /// </summary>
  public new void aq() {
    lock(base.t) {

      try {
        if (bound)
          f();
      }
      finally {
        if (cu()) base.d((bool) false);
      }
    }
  }
  /// <summary>
  /// Enquire Link (21), header only.
  /// </summary>
  public void v() {
    lock(base.t) {
      a((int) 21, (ipw80a8) null);
    }
  }


 //DoSMPPTransaction
 public byte[] a(int command, byte[] body) {
    // The body is wrapped with the reading constructor of ipw80a8, and the reply's bytes come back
    // through d().
    return a(command, new ipw80a8(body)).d();
 }

 protected internal new ipw80a8  a(int command, ipw80a8 body) {
    // Set before sending so that a fast reply is matched in cz rather than treated as unsolicited.
    waiting = (bool) true;
    au();
    sequenceNumber = -1;

    a(command, nextSequence, (int) 0, body);

    try {
      lock(base.t) {

        // Each pass calls dd(), checks the sequence number, then calls ipw80b.a(base.t), the same
        // call cz makes when the matching reply arrives. The loop also ends once cu() is false.
        for (; waiting && cu(); ipw80b.a(base.t)) {
          dd();
          waiting = !(sequenceNumber == nextSequence);
        }

        // Losing the link raises 622, except after Unbind (6), whose reply may never come.
        if (!cu() && !(command == (int) 6))
          throw new ipw80dh((int) 622, "Server disconnected before responding.");


      }//lock

      // The reading constructor is used, so reads start after the 16 header bytes.
      return new ipw80a8(packet);

    }
    finally {
      // Runs on success and on failure, so a later request never reuses this sequence number.
      nextSequence++;
    }
 }
 protected internal  void a(int command, int sequence, int status, ipw80a8 body) {
    // A null body gives a 16-byte header-only frame; otherwise the body's reserved header slots
    // are filled in place.
    byte[] data = body != null ? (byte[]) body.d() : new byte[16];
    // Fills the four 4-byte header slots at offsets 0, 4, 8 and 12: total length including the
    // header, command, status and sequence. Example: an Unbind frame is 16 bytes with command 6.
    ipw80fa.a((long) data.Length, (Array)data, (int) 0, (int) 4);

    ipw80fa.a((long) command, (Array)data, (int) 4, (int) 4);
    ipw80fa.a((long) status, (Array)data, (int) 8, (int) 4);
    ipw80fa.a((long) sequence, (Array)data, (int) 12, (int) 4);
    String commandName = GetCommandName(command);
    String statusText = GetStatusText(status);

    // Trace event with direction 0 before sending; cz raises the same event with direction 1 for
    // received frames.
    a((int) 0, data, (int) data.Length, command, commandName, statusText, sequence);

    b(data, (int) 2);
 }
 public String h(String text) {
    return SubmitMessage(ipw80fa.d(text));
 }
 /// <summary>
 /// Submits one message. When not bound it binds first and unbinds in the finally block, so a call
 /// made while unbound runs a full bind, submit and unbind session.
 /// </summary>
 private String SubmitMessage(byte[] message) {
    // Limit on the encoded byte count, because pdu.r writes the length with pdu.c before the
    // bytes.
    if (message.Length > (int) 255) {
      String error = "Message body too long: cannot be longer than " + (int) 255 + ".";
      throw new ipw80dh((int) 625, error);
    }

    bool connectHere = !bound;

    try {
      if (connectHere)
        t();

      pdu = new ipw80a8();

      pdu.a(serviceTypes[serviceType]);
      pdu.c(sourceTon);
      pdu.c(sourceNpi);
      pdu.a(h());

      int command;
      // Submit SM (4) is used only for exactly one recipient of type 0. Any other list, including
      // an empty one, becomes Submit Multi (33). With zero recipients n(0) is never called, so a
      // Submit Multi with no destinations is sent.
      if (!(recipients.af() == (int) 1 && n((int) 0).b() == 0)) {
        command = (int) 33;

        pdu.c(recipients.af());

        for (int index = (int) 0; index < recipients.af(); index++) {
          int destinationFlag;
          destinationFlag = (int) 2;
          // Type 0 recipients are written with flag 1 plus destination TON and NPI; other types
          // get flag 2 and only the address. Example: two type 0 recipients give count 2 and two
          // flag-1 entries.
          if (n(index).b() == 0) {
            destinationFlag = (int) 1;
            pdu.c(destinationFlag);
            pdu.c(destinationTon);
            pdu.c(destinationNpi);
            pdu.a(n(index).a());
          }
          else {
            pdu.c(destinationFlag);
            pdu.a(n(index).a());
          }
        }
      }
      else {
        command = (int) 4;
        pdu.c(destinationTon);
        pdu.c(destinationNpi);
        pdu.a(n((int) 0).a());
      }

      // Remaining fields, in order: ESM class, protocol id, priority, schedule and validity times,
      // the registered-delivery byte, a false flag, data coding, a zero byte, then the
      // length-prefixed message.
      pdu.c(GetEsmClass());
      pdu.c(ag());
      pdu.c(priority);
      pdu.a(scheduleDeliveryTime);
      pdu.a(validityPeriod);
      ((ipw80c1)pdu).a(GetRegisteredDelivery());
      ((ipw80c1)pdu).a((bool) false);
      pdu.c(dataCoding);
      pdu.c((int) 0);
      pdu.r(message);

      ipw80a8 response = a(command, pdu);

      // A reply with nothing after the header is treated like a dropped connection.
      if (response.q() == 0)
        throw new ipw80dh((int) 622, "Server disconnected before responding.");


      messageId = response.a();

      // Each failed destination in a Submit Multi reply raises ck(620) instead of an exception, so
      // the call still returns the message id. The TON and NPI values are read only to step past
      // them.
      if (command == 33) { /*submit multi*/
        int failedCount = response.e();
        for (int index = (int) 0; index < failedCount; index++) {
          int addressTon = response.e();
          int addressNpi = response.e();
          String address = response.a();
          int errorCode = response.b();
          String failure = "Message submission failed for \"" + address + "\": " + GetStatusText(errorCode) + ".";
          ck((int) 620, failure);
        }
      }

      return messageId;
    }
    finally {
      if (connectHere)
        aq();
    }
 }
 /// <summary>
 /// Sends Data SM (259) to the first recipient, with the data carried under tag 1060 instead of a
 /// length-byte field, which is why up to 65535 bytes are allowed. Binding and unbinding follow
 /// SubmitMessage, but here inside the base.t lock.
 /// </summary>
 public String b(byte[] data) {
    if (data.Length > (int) 65535) {
      String error = "Data body too long: cannot be longer than " + (int) 65535 + ".";
      throw new ipw80dh((int) 625, error);
    }

    bool connectHere = (bool) false;

    lock(base.t) {

      try {
        connectHere = !bound;

        if (connectHere)
          t();

        pdu = new ipw80a8();
        pdu.a(serviceTypes[serviceType]);
        pdu.c(sourceTon);
        pdu.c(sourceNpi);
        pdu.a(h());
        pdu.c(destinationTon);
        pdu.c(destinationNpi);
        pdu.a(n((int) 0).a());
        pdu.c(GetEsmClass());
        ((ipw80c1)pdu).a(GetRegisteredDelivery());
        // Fixed data coding of 2; the dataCoding property is not used here.
        pdu.c((int) 2);
        pdu.a(1060, data);

        ipw80a8 response = a((int) 259, pdu);

        messageId = response.a();
        return messageId;
      }
      finally {
        if (connectHere)
          aq();
      }
    }
 }
 /// <summary>
 /// Query SM (3) for a message id; it does not bind on its own. The reply's id, final date, state
 /// and error code are raised through a(String, int, int, String).
 /// </summary>
 public void e(String id) {
    lock(base.t) {
      pdu = new ipw80a8();
      pdu.a(id);
      pdu.c(sourceTon);
      pdu.c(sourceNpi);
      pdu.a(h());

      ipw80a8 response = a((int) 3, pdu);

      id = response.a();
      String finalDate = response.a();
      int state = response.e();
      int error = response.e();

      a(id, state, error, finalDate);
    }
 }

 /// <summary>
 /// Cancel SM (8) for the first recipient, using the current service type and address settings; the
 /// reply body is not read.
 /// </summary>
 public void f(String id) {
    lock(base.t) {
      pdu = new ipw80a8();

      pdu.a(serviceTypes[serviceType]);
      pdu.a(id);
      pdu.c(sourceTon);
      pdu.c(sourceNpi);
      pdu.a(h());
      pdu.c(destinationTon);
      pdu.c(destinationNpi);
      pdu.a(n((int) 0).a());

      a((int) 8, pdu);
    }
 }
 /// <summary>
 /// Replace SM (7) gives an existing message id new text, with empty schedule and validity times.
 /// The 255 limit counts characters, before encoding.
 /// </summary>
 public void b(String id, String text) {
    if (text.Length > (int) 255) {
      String S = "Message body too long: cannot be longer than " + (int) 255 + ".";
      throw new ipw80dh((int) 625, S);
    }

    lock(base.t) {
      pdu = new ipw80a8();

      pdu.a(id);
      pdu.c(sourceTon);
      pdu.c(sourceNpi);
      pdu.a(h());
      pdu.a(ipw80fk.eo);
      pdu.a(ipw80fk.eo);
      ((ipw80c1)pdu).a(GetRegisteredDelivery());
      ((ipw80c1)pdu).a((bool) false);
      pdu.r(ipw80fa.d(text));

      a((int) 7, pdu);
    }
 }


 /// <summary>
 /// Clears the value behind ac() and sets ad() to 2775, the usual SMPP port.
 /// </summary>
 void Initialize() {
    k(ipw80fk.b);
    aq((int) 10);
    d(ipw80fk.eo);
    q((int) 2775);
 }
   /// <summary>
   /// Rebuilds frames from chunks of any size, so one call may finish several frames or only part
   /// of one. Example: a 10-byte chunk leaves state 0 with received 10. A following 30-byte chunk
   /// for a 40-byte frame uses 6 bytes to finish the header and copies 24 more, so received reaches
   /// 40 and the frame is complete.
   /// </summary>
   public override void cz(byte[] data, bool flag) {
      int offset = 0;
      int remaining = data.Length;

      for (; remaining > 0; ) {
         int count = 0;
         if (readState == 0 && remaining > 0) {  /*got length*/
            count = System.Math.Min(header.Length - received, remaining);
            j2cs.ipw80b.a(data, offset, header, received, count);
            received += count;
            offset += count;
            remaining -= count;

            if (received == header.Length) {
               int length = ipw80fa.e(header, (int) 0, (int) 4);
               // A length under 16 cannot hold the header, so the parser resets and the rest of
               // this chunk is dropped.
               if (length < header.Length) {
                  readState = (int) 0;
                  received = (int) 0;
                  ag(new ipw80dh((int) 620, "SMPP protocol error: command length is invalid."));
                  return;
               }
               packet = new byte[length];
               // The header goes to the front, so packet holds the whole frame.
               j2cs.ipw80b.a(header, 0, packet, 0, received);
               readState = (int) 1;
            }
         }//readState == 0

         if (readState == 1 && remaining > 0) {  /*got rest of packet*/
            count = System.Math.Min(packet.Length - received, remaining);
            j2cs.ipw80b.a(data, offset, packet, received, count);
            received += count;
            offset += count;
            remaining -= count;
         }

         // A 16-byte frame, such as a header-only reply, completes here without a body step.
         if (received == packet.Length)
            readState = (int) 2;

         if (readState == 2) {
            /*got it all*/
            int length = ipw80fa.e(packet, (int) 0, (int) 4);
            commandId = ipw80fa.e(packet, (int) 4, (int) 4);
            commandStatus = ipw80fa.e(packet, (int) 8, (int) 4);
            sequenceNumber = ipw80fa.e(packet, (int) 12, (int) 4);
            var commandName = GetCommandName(commandId);
            var statusText = GetStatusText(commandStatus);
            a((int) 1, packet, length, commandId, commandName, statusText, sequenceNumber);

            // A non-zero status is raised through ag as error 620 instead of waking the waiter
            // with ipw80b.a.
            if (commandStatus != 0) {
               var error = "SMPP protocol error: " + GetStatusText(commandStatus) + ".";
               ag(new ipw80dh((int) 620, error));
            }
            else if (waiting && sequenceNumber == nextSequence) {
               ipw80b.a(base.t);
            }
              else {
                  // A Deliver SM that is not a reply. Its fields are read in order, skipping those
                  // not passed on: service type, source TON and NPI, source address, destination
                  // TON, NPI and address, three one-byte fields, schedule and validity times,
                  // registered delivery, three more bytes, then the text.
                  if (commandId == 5) {
                     var source = "";
                     var scheduleTime = "";
                     var validity = "";
                     int registeredDelivery = (int) 0;
                     var text = "";
                     var reader = new ipw80a8(packet);
                     reader.a();
                     reader.a(2);
                     source = reader.a();
                     reader.a(2);
                     reader.a();
                     reader.a(3);
                     scheduleTime = reader.a();
                     validity = reader.a();
                     registeredDelivery = reader.e();
                     reader.a(3);
                     text = reader.c();
                     a(source, scheduleTime, validity, text);

                     try {
                        // A Deliver SM Response (-2147483643 is 0x80000005) goes back with the
                        // same sequence number. Status 254 is sent when ipw80fk.r is set and
                        // registered delivery is not 3; status 0 when it is null and registered
                        // delivery is not 2. Registered delivery 0 gets no response.
                        if (registeredDelivery > 0) {
                           if (registeredDelivery != 3 && ((ipw80fk)this).r != null) {
                              a(-2147483643, sequenceNumber, 254, (ipw80a8)null);
                           }
                           if (registeredDelivery != 2 && ((ipw80fk)this).r == null) {
                              a(-2147483643, sequenceNumber, 0, (ipw80a8)null);
                           }
                        }
                     }
                     catch (ipw80dh replyError) {
                        // Send errors go through ag rather than leaving the receive path.
                        ag(replyError);
                     }
                  }
              }

            // Reset for the next frame; the loop goes on if this chunk holds more bytes.
            readState = (int) 0;
            received = (int) 0;
         }//readState==2
      }
    }

 public override void cx(String name, int code, String description, String detail) {
    if (component != null)
      component.a(name, code, description);
 }
 /// <summary>
 /// Suppressed while not bound, which is why t() sets bound before calling it.
 /// </summary>
 public override void cw(int code, String description) {
    if (component != null && bound)
      component.a(code, description);
 }
 /// <summary>
 /// Also clears bound, so the next request binds again.
 /// </summary>
 public override void cy(int code, String description) {
    if (component != null)
      component.b(code, description);

    bound = (bool) false;
 }
 public override void ck(int code, String description) {
    if (component != null)
      component.c(code, description);
 }
 public virtual void a(int direction, byte[] data, int length, int command, String commandName, String statusText, int sequence) {
    if (component != null)
      component.a(direction, data, length, command, commandName, statusText, sequence);
 }
 public virtual void a(String source, String scheduleTime, String validity, String text) {
    if (component != null)
      component.a(source, scheduleTime, validity, text);
 }
 public virtual void a(String id, int state, int error, String finalDate) {
    if (component != null)
      component.a(id, state, error, finalDate);
 }


 private int GetEsmClass() {
    return esmMode & esmFeatures[esmFeatureIndex] & esmType << 4 & esmGsmFeatures << 6;
 }
 /// <summary>
 /// Packs the bits: MC receipt in bits 0–1, SME acknowledgement in bits 2–3, intermediate
 /// notification in bit 4. Example: 1, 2 and true give 1 + 8 + 16 = 25.
 /// </summary>
 private byte GetRegisteredDelivery() {
    byte value = (byte)((mcReceipt & 3) + ((smeAcknowledgement & 3)<<2) + ((intermediateNotification ? 1 : 0) << 4));
    return value;
 }
 /// <summary>
 /// Codes without a case, such as 9, get the generic text.
 /// </summary>
 private String GetStatusText(int status) {
    switch (status) {
        case 0: return "no error";
        case 1: return "message length is invalid";
        case 2: return "command length is invalid";
        case 3: return "command id is invalid";
        case 4: return "invalid bind status";
        case 5: return "already bound";
        case 6: return "invalid priority value";
        case 7: return "invalid registered delivery value";
        case 8: return "MC error (system unavailable)";
        case 10: return "invalid source address";
        case 11: return "invalid destination address";
        case 12: return "invalid message id";
        case 13: return "bind operation failed";
        case 14: return "invalid password";
        case 15: return "invalid user id";
        case 17: return "cancel operation failed";
        case 18: return "replace operation failed";
        case 19: return "message queue full";
        case 21: return "invalid service type";
        case 51: return "invalid number of recipients";
        case 52: return "invalid distribution list name";
        case 64: return "invalid recipient type";
        case 66: return "submit with replace option invalid";
        case 67: return "invalid esm class";
        case 68: return "cannot submit to distribution list";
        case 69: return "submit operation failed";
        case 72: return "invalid source TON (Type Of Number)";
        case 73: return "invalid source NPI (Numbering Plan Indicator)";
        case 80: return "invalid destination TON (Type Of Number)";
        case 81: return "invalid destination NPI (Numbering Plan Indicator)";
        case 83: return "invalid system type";
        case 84: return "invalid replace if present value";
        case 85: return "invalid number of messages";
        case 88: return "message throttled (exceeded message limit)";
        case 97: return "invalid scheduled delivery value";
        case 98: return "invalid expiration date";
        case 99: return "invalid message id";
        case 100: return "receiver temporary application error (retry message)";
        case 101: return "receiver permanent application error (do not retry message)";
        case 102: return "receiver reject errpr (message rejected)";
        case 103: return "query operation failed";
        case 192: return "error in TLV options";
        case 193: return "TLV not allowed for this PDU";
        case 194: return "invalid TLV length";
        case 195: return "missing an expected TLV";
        case 196: return "invalid TLV value";
        case 254: return "delivery failure";
        case 255: return "unknown error";
        case 256: return "unauthorized use of service type";
        case 257: return "operation prohibited due to use";
        case 258: return "service type unavailable";
        case 259: return "service type denied due to use";
        case 260: return "invalid data coding scheme";
        case 261: return "invalid source address sub unit";
        case 262: return "invalid destination address sub unit";
        case 263: return "invalid broadcast frequency interval";
        case 264: return "invalid broadcast alias name";
        case 265: return "invalid broadcast area format";
        case 266: return "invalid number of broadcast areas";
        case 267: return "invalid broadcast content type";
        case 268: return "invalid broadcast message class";
        case 269: return "broadcast operation failed";
        case 270: return "query broadcast operation failed";
        case 271: return "cancel broadcast operation failed";
        default: return "no error description available";
    }
 }
 private String GetCommandName(int command) {
    String name = "";
    // The int is widened to long with sign extension, so any negative id has bit 31 set here.
    bool isResponse = (command & 2147483648L/*SMPP_COMMAND_RESPONSE*/) == 2147483648L/*SMPP_COMMAND_RESPONSE*/;
    // Clearing the response bit lets requests and replies share the switch. Example: 0x80000004
    // becomes 4, and the name comes out as "Submit SM Response".
    if (isResponse) command = command ^ unchecked((int)0x80000000)/*SMPP_COMMAND_RESPONSE*/;
    switch (command) {
        case 0: name = commandNoOperation; break;
        case 2: name = commandBindTransmitter; break;
        case 3: name = commandQuerySm; break;
        case 4: name = commandSubmitSm; break;
        case 5: name = commandDeliverSm; break;
        case 6: name = commandUnbind; break;
        case 7: name = commandReplaceSm; break;
        case 8: name = commandCancelSm; break;
        case 9: name = commandBindTransceiver; break;
        case 21: name = commandEnquireLink; break;
        case 33: /*SMPP_SUBMIT_MULTI*/ name = commandSubmitMulti; break;
        case 259: /*SMPP_DATA_SM*/ name = commandDataSm; break;
        case unchecked((int) 0x80000005) /*SMPP_COMMAND_RESPONSE | SMPP_DELIVER_SM*/: name = commandDeliverSmResponse; break;
        default: name = "Unrecognized command"; break;
    }
    if (isResponse) name += " Response";
    return name;
 }
};//class
}//namespace
