// Stand-in for the library's missing internals.
#pragma warning disable
namespace nsoftware.Sys.Internal.Private {
internal partial class NetworkParameters {
  public bool proxyEnabled;
  public bool routingEnabled;
  public string scopeId;
  public string domainName;
  public int nodeType;
  public string dnsServer;
  public string otherDNSServers;
  public bool dnsEnabled;
}
internal partial class RasDialFunc {
  public RasDialFunc(object p0) { }
}
internal enum RASCONNSTATE { RASCS_OpenPort, RASCS_PortOpened, RASCS_ConnectDevice, RASCS_DeviceConnected, RASCS_AllDevicesConnected, RASCS_Authenticate, RASCS_AuthNotify, RASCS_AuthRetry, RASCS_AuthCallback, RASCS_AuthChangePassword, RASCS_AuthProject, RASCS_AuthLinkSpeed, RASCS_AuthAck, RASCS_ReAuthenticate, RASCS_Authenticated, RASCS_PrepareForCallback, RASCS_WaitForModemReset, RASCS_WaitForCallback, RASCS_Projected, RASCS_StartAuthentication, RASCS_CallbackComplete, RASCS_LogonNetwork, RASCS_Interactive, RASCS_RetryAuthentication, RASCS_CallbackSetByCaller, RASCS_PasswordExpired, RASCS_Connected, RASCS_Disconnected }
internal partial class RASENTRY {
  public string szDeviceName;
  public string szDeviceType;
  public int ipaddrDns;
  public int ipaddr;
  public string szLocalPhoneNumber;
  public int ipaddrWins;
  public int dwfOptions;
  public int dwfNetProtocols;
  public int dwFramingProtocol;
}
internal partial class CICMPDLL {
  public static System.IntPtr IcmpCreateFile() { return default; }
  public static void IcmpCloseHandle(System.IntPtr p0) { }
  public static int IcmpSendEcho(System.IntPtr p0, int p1, byte[] p2, short p3, ref global::nsoftware.Sys.Internal.Private.ip_option_information p4, System.IntPtr p5, int p6, int p7) { return default; }
}
internal partial class CSystem {
  public static string FormatLastError() { return default; }
  public static System.IntPtr AllocHLocal(int p0) { return default; }
  public static void ClearLastError() { }
  public static int GetLastError() { return default; }
  public static void FreeHLocal(ref System.IntPtr p0) { }
  public static byte[] PtrToByteArray(object p0, int p1) { return default; }
  public static string FormatMessage(int p0) { return default; }
}
internal partial class ip_option_information {
  public byte Ttl;
  public byte Tos;
  public int Flags;
  public int OptionsSize;
  public System.IntPtr OptionsData;
}
internal partial class icmp_echo_reply {
  public int Status;
  public object Data;
  public int DataSize;
  public uint Address;
}
internal partial class RASAUTODIALENTRY {
  public string szEntry;
}
internal partial class Ras {
  public static int RasGetAutodialAddress(object p0, int p1, System.IntPtr p2, ref int p3, out int p4) { p4 = default; return default; }
  public static int RasGetEntryProperties(string p0, string p1, System.IntPtr p2, ref int p3, int p4, int p5) { return default; }
  public static void RasHangUp(System.IntPtr p0) { }
  public static void RasGetConnectStatus(System.IntPtr p0, System.IntPtr p1) { }
  public static int RasGetCredentials(string p0, string p1, System.IntPtr p2) { return default; }
  public static int RasGetEntryDialParams(string p0, System.IntPtr p1, ref bool p2) { return default; }
  public static int RasDial(System.IntPtr p0, string p1, System.IntPtr p2, int p3, System.Delegate p4, ref System.IntPtr p5) { return default; }
  public static int RasDialDlg(string p0, string p1, string p2, ref global::nsoftware.Sys.Internal.Private.MY_RASDIALDLG p3) { return default; }
  public static int RasSetEntryProperties(string p0, string p1, System.IntPtr p2, object p3, int p4, int p5) { return default; }
  public static int RasSetEntryDialParams(string p0, System.IntPtr p1, bool p2) { return default; }
  public static int RasDeleteEntry(string p0, string p1) { return default; }
  public static int RasEnumEntries(object p0, string p1, System.IntPtr p2, ref int p3, out int p4) { p4 = default; return default; }
  public static int RasEnumConnections(System.IntPtr p0, ref int p1, out int p2) { p2 = default; return default; }
  public static int RasEnumDevices(System.IntPtr p0, ref int p1, out int p2) { p2 = default; return default; }
}
internal partial class RASCONNSTATUS {
  public int dwError;
  public global::nsoftware.Sys.Internal.Private.RASCONNSTATE RasConnState;
  public string szDeviceName;
  public string szDeviceType;
}
internal partial class RASDIALPARAMS {
  public string szEntryName;
  public string szUserName;
  public string szPassword;
  public string szDomain;
  public string szPhoneNumber;
  public string szCallbackNumber;
}
internal partial class RASCREDENTIALS {
  public int dwMask;
  public string szUserName;
  public string szPassword;
  public string szDomain;
}
internal partial class RASDIALEXTENSIONS {
  public int dwfOptions;
}
internal partial class MY_RASDIALDLG {
  public int dwSize;
  public int dwError;
}
internal partial class RASENTRYNAME {
  public string szEntryName;
}
internal partial class RASCONN {
  public object hrasConn;
  public string szEntryName;
}
internal partial class RASDEVINFO {
  public string szDeviceName;
  public string szDeviceType;
}
internal partial class CIPHlpAPI {
  public static global::nsoftware.Sys.Internal.Private.NetworkParameters GetNetworkParams() { return default; }
  public static void GetAdapterInfo(global::System.Collections.IList p0, bool p1) { }
  public static string GetMacAddress(string p0) { return default; }
}
internal partial class TNetworkParameterNodeType {
  public static int Broadcast;
  public static int Hybrid;
  public static int Mixed;
  public static int POINTTOPOINT;
}
internal partial class TAdapterInfoType {
  public static int Ethernet;
  public static int Other;
  public static int TokenRing;
  public static int Fddi;
  public static int Ppp;
  public static int Loopback;
  public static int Slip;
}
internal partial class AdapterInfo {
}
internal partial class FirewallData {
}
internal partial class ProxyData {
}
internal partial class servent {
  public int port;
  public object protocol;
  public object name;
}
internal partial class Ws2_32 {
  public static global::nsoftware.Sys.Internal.Private.servent GetServiceByName(string p0, string p1) { return default; }
  public static string GetAliases(global::nsoftware.Sys.Internal.Private.servent p0) { return default; }
  public static global::nsoftware.Sys.Internal.Private.servent GetServiceByPort(int p0, string p1) { return default; }
}
}
