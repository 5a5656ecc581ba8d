// Stand-in for the library's missing internals: the event-sink interfaces through which the
// engines raise the components' events (each component implements its own).
namespace nsoftware.core {
internal interface IRshellEvents {
  void RshellConnected(int p0, string p1);
  void RshellConnectionStatus(string p0, int p1, string p2);
  void RshellDisconnected(int p0, string p1);
  void RshellError(int p0, string p1);
  void RshellStderr(byte[] p0, bool p1);
  void RshellStdout(byte[] p0, bool p1);
}
internal interface IWebdavEvents {
  void DoOnConnected(int p0, string p1);
  void DoOnConnectionStatus(string p0, int p1, string p2);
  void DoOnDirList(string p0, string p1, string p2, string p3, string p4, string p5);
  void DoOnDisconnected(int p0, string p1);
  void DoOnEndTransfer(int p0);
  void DoOnError(int p0, string p1);
  void DoOnHeader(string p0, string p1);
  void DoOnRedirect(string p0, bool[] p1);
  void DoOnResourceProperties(string p0, string p1);
  void DoOnSetCookie(string p0, string p1, string p2, string p3, string p4, bool p5);
  void DoOnStartTransfer(int p0);
  void DoOnStatus(string p0, int p1, string p2);
  void DoOnTransfer(int p0, long p1, int p2, byte[] p3);
}
internal interface IImapEventSink {
  void FireConnectionStatus(string p0, int p1, string p2);
  void FireEndTransfer(int p0);
  void FireHeader(string p0, string p1);
  void FireMailboxACL(string p0, string p1, string p2);
  void FireMailboxList(string p0, string p1, string p2);
  void FireMessageInfo(string p0, string p1, string p2, string p3, string p4, int p5);
  void FireMessagePart(string p0, int p1, string p2, string p3, string p4, string p5, string p6);
  void FirePITrail(int p0, string p1);
  void FireStartTransfer(int p0);
  void FireTransfer(int p0, long p1, int p2, string p3);
}
internal interface IAsyncSupport {
  void BaseOnConnected(string p0, int p1, string p2);
  void BaseOnConnectionRequest(string p0, int p1, bool[] p2);
  void BaseOnDataIn(string p0, byte[] p1, bool p2);
  void BaseOnDisconnected(string p0, int p1, string p2);
  void BaseOnError(int p0, string p1);
  void BaseOnReadyToSend(string p0);
}
internal interface IRssEventSink {
  void fireConnected(int p0, string p1);
  void fireConnectionStatus(string p0, int p1, string p2);
  void fireDisconnected(int p0, string p1);
  void fireEndTransfer(int p0);
  void fireError(int p0, string p1);
  void fireHeader(string p0, string p1);
  void fireOPMLHeader(string p0, string p1);
  void fireOPMLOutline(int p0, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9);
  void fireRedirect(string p0, bool[] p1);
  void fireSetCookie(string p0, string p1, string p2, string p3, string p4, bool p5);
  void fireStartTransfer(int p0);
  void fireStatus(string p0, int p1, string p2);
  void fireTransfer(int p0, long p1, int p2, byte[] p3);
}
internal interface IFtpEvents {
  void a(string p0, int p1, string p2);
  void a(string p0, string p1, bool p2, long p3, string p4);
  void a(int p0, string p1);
  void a(int p0);
  void a(int p0, long p1, int p2, byte[] p3);
  void b(int p0);
  void b(int p0, string p1);
}
internal interface ISoapEvents {
  void FireConnected(int p0, string p1);
  void FireConnectionStatus(string p0, int p1, string p2);
  void FireDisconnected(int p0, string p1);
  void FireEndTransfer(int p0);
  void FireError(int p0, string p1);
  void FireHeader(string p0, string p1);
  void FireRedirect(string p0, bool[] p1);
  void FireSetCookie(string p0, string p1, string p2, string p3, string p4, bool p5);
  void FireStartTransfer(int p0);
  void FireStatus(string p0, int p1, string p2);
  void FireTransfer(int p0, long p1, int p2);
}
internal interface IMxEvents {
  void FireOnError(int p0, string p1);
  void FireOnResponse(int p0, string p1, string p2, int p3, int p4, int p5, string p6, bool p7);
}
internal interface McastEventListener {
  void FireDataIn(byte[] p0, string p1, int p2);
  void FireError(int p0, string p1);
  void FireReadyToSend();
}
internal interface IMimeEvents {
  void FireHeader(int p0, string p1, byte[] p2);
  void FireProgress(int p0);
}
internal interface INetclockEvents {
  void FireOnError(int p0, string p1);
}
internal interface ISmtpEventSink {
  void FireConnectionStatus(string p0, int p1, string p2);
  void FireEndTransfer(int p0);
  void FireError(int p0, string p1);
  void FireExpand(string p0);
  void FirePITrail(int p0, string p1);
  void FireStartTransfer(int p0);
  void FireTransfer(int p0, long p1, int p2);
}
}
namespace nsoftware.mibeno {
internal interface MibeNoControl {
  void cf_OnBuddyUpdate(int p0);
  void cf_OnConnected(int p0, string p1);
  void cf_OnConnectionStatus(string p0, int p1, string p2);
  void cf_OnDisconnected(int p0, string p1);
  void cf_OnError(int p0, string p1);
  void cf_OnIQ(string p0, string p1, string p2);
  void cf_OnMessageIn(string p0, string p1, string p2, string p3, int p4, string p5, string p6, string p7, string p8, string p9);
  void cf_OnPITrail(int p0, string p1);
  void cf_OnPresence(string p0, string p1, string p2, int p3, string p4);
  void cf_OnSubscriptionRequest(string p0, string p1, bool[] p2);
  void cf_OnSync();
}
}
