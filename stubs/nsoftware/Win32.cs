// Stand-in for the library's missing internals: its Win32 interop layer (RAS dialing,
// IP helper, ICMP, Winsock service lookup, kernel32 memory helpers). Only the members the
// present code calls are declared. The network parameters query is answered from
// System.Net.NetworkInformation; the other Windows calls (the adapter list among them) do not
// exist here, so each one raises the library's system error (CSystemException). Structures
// carry only the fields read.
using System;
using nsoftware.core;

namespace nsoftware.Sys.Internal.Private {
    internal static class Unavailable {
        internal static CSystemException Call(string api) { return new LibraryError(-1, api + " is not available in this build."); }
    }

    // RAS structures: passed to the RAS calls as pointers through StructBase.
    internal class StructBase {
        public int dwSize;
        public IntPtr ptr;
        public static explicit operator IntPtr(StructBase s) { throw Unavailable.Call("Marshal.StructureToPtr"); }
    }
    internal class RASENTRY : StructBase {
        public string szDeviceName, szDeviceType, szLocalPhoneNumber;
        public int ipaddrDns, ipaddr, ipaddrWins, dwfOptions, dwfNetProtocols, dwFramingProtocol;
    }
    internal class RASAUTODIALENTRY : StructBase { public string szEntry; }
    internal class RASCONNSTATUS : StructBase {
        public int dwError; public RASCONNSTATE RasConnState; public string szDeviceName, szDeviceType;
    }
    internal class RASDIALPARAMS : StructBase {
        public string szEntryName, szUserName, szPassword, szDomain, szPhoneNumber, szCallbackNumber;
    }
    internal class RASCREDENTIALS : StructBase { public int dwMask; public string szUserName, szPassword, szDomain; }
    internal class RASDIALEXTENSIONS : StructBase { public int dwfOptions; }
    internal class RASENTRYNAME : StructBase { public string szEntryName; }
    internal class RASCONN : StructBase { public IntPtr hrasConn; public string szEntryName; }
    internal class RASDEVINFO : StructBase { public string szDeviceName, szDeviceType; }
    internal struct MY_RASDIALDLG { public int dwSize, dwError; }
    // Connection states as the RAS API numbers them.
    internal enum RASCONNSTATE {
        RASCS_OpenPort, RASCS_PortOpened, RASCS_ConnectDevice, RASCS_DeviceConnected, RASCS_AllDevicesConnected,
        RASCS_Authenticate, RASCS_AuthNotify, RASCS_AuthRetry, RASCS_AuthCallback, RASCS_AuthChangePassword,
        RASCS_AuthProject, RASCS_AuthLinkSpeed, RASCS_AuthAck, RASCS_ReAuthenticate, RASCS_Authenticated,
        RASCS_PrepareForCallback, RASCS_WaitForModemReset, RASCS_WaitForCallback, RASCS_Projected,
        RASCS_StartAuthentication, RASCS_CallbackComplete, RASCS_LogonNetwork,
        RASCS_Interactive = 0x1000, RASCS_RetryAuthentication, RASCS_CallbackSetByCaller, RASCS_PasswordExpired,
        RASCS_Connected = 0x2000, RASCS_Disconnected
    }
    internal delegate void RasDialFunc(int uMsg, int dwProcess, int hwndProcess);

    internal static class Ras {
        public static int RasGetAutodialAddress(string a, int r, IntPtr e, ref int size, out int count) { throw Unavailable.Call("RasGetAutodialAddress"); }
        public static int RasGetEntryProperties(string book, string entry, IntPtr e, ref int size, int dev, int devSize) { throw Unavailable.Call("RasGetEntryProperties"); }
        public static int RasSetEntryProperties(string book, string entry, IntPtr e, int size, int dev, int devSize) { throw Unavailable.Call("RasSetEntryProperties"); }
        public static int RasHangUp(IntPtr conn) { throw Unavailable.Call("RasHangUp"); }
        public static int RasGetConnectStatus(IntPtr conn, IntPtr status) { throw Unavailable.Call("RasGetConnectStatus"); }
        public static int RasGetCredentials(string book, string entry, IntPtr creds) { throw Unavailable.Call("RasGetCredentials"); }
        public static int RasGetEntryDialParams(string book, IntPtr p, ref bool password) { throw Unavailable.Call("RasGetEntryDialParams"); }
        public static int RasSetEntryDialParams(string book, IntPtr p, bool removePassword) { throw Unavailable.Call("RasSetEntryDialParams"); }
        public static int RasDial(IntPtr ext, string book, IntPtr p, int notifierType, Delegate notifier, ref IntPtr conn) { throw Unavailable.Call("RasDial"); }
        public static int RasDialDlg(string book, string entry, string number, ref MY_RASDIALDLG dlg) { throw Unavailable.Call("RasDialDlg"); }
        public static int RasDeleteEntry(string book, string entry) { throw Unavailable.Call("RasDeleteEntry"); }
        public static int RasEnumEntries(string r, string book, IntPtr buf, ref int size, out int count) { throw Unavailable.Call("RasEnumEntries"); }
        public static int RasEnumConnections(IntPtr buf, ref int size, out int count) { throw Unavailable.Call("RasEnumConnections"); }
        public static int RasEnumDevices(IntPtr buf, ref int size, out int count) { throw Unavailable.Call("RasEnumDevices"); }
    }

    internal static class CSystem {
        public static IntPtr AllocHLocal(int size) { throw Unavailable.Call("LocalAlloc"); }
        public static void FreeHLocal(ref IntPtr p) { throw Unavailable.Call("LocalFree"); }
        public static void ClearLastError() { }
        public static int GetLastError() { return 0; }
        public static string FormatLastError() { return FormatMessage(GetLastError()); }
        public static string FormatMessage(int code) { return "System error " + code + "."; }
        public static byte[] PtrToByteArray(IntPtr p, int size) { throw Unavailable.Call("PtrToByteArray"); }
    }

    internal static class CSystemTime {
        public static void SetSystemTime(DateTime time) { throw Unavailable.Call("SetSystemTime"); }
    }

    // ICMP (icmp.dll).
    internal struct ip_option_information { public byte Ttl, Tos; public int Flags, OptionsSize; public IntPtr OptionsData; }
    internal struct icmp_echo_reply { public uint Address; public int Status, DataSize; public IntPtr Data; }
    internal static class CICMPDLL {
        public static IntPtr IcmpCreateFile() { throw Unavailable.Call("IcmpCreateFile"); }
        public static bool IcmpCloseHandle(IntPtr h) { throw Unavailable.Call("IcmpCloseHandle"); }
        public static int IcmpSendEcho(IntPtr h, int address, byte[] data, short size, ref ip_option_information info, IntPtr reply, int replySize, int timeout) { throw Unavailable.Call("IcmpSendEcho"); }
    }

    // IP helper (iphlpapi.dll).
    internal class NetworkParameters {
        public bool proxyEnabled, routingEnabled, dnsEnabled;
        public string scopeId, domainName, dnsServer, otherDNSServers;
        public int nodeType;
    }
    // Node types and adapter types as the IP helper API numbers them.
    internal enum TNetworkParameterNodeType { Broadcast = 1, POINTTOPOINT = 2, Mixed = 4, Hybrid = 8 }
    internal enum TAdapterInfoType { Other = 1, Ethernet = 6, TokenRing = 9, Fddi = 15, Ppp = 23, Loopback = 24, Slip = 28 }
    internal class AdapterInfo { }
    // The network parameters are answered from System.Net.NetworkInformation, which runs everywhere.
    internal static class CIPHlpAPI {
        public static NetworkParameters GetNetworkParams() {
            var g = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
            var p = new NetworkParameters { domainName = g.DomainName ?? "", scopeId = "", dnsServer = "", otherDNSServers = "" };
            try { p.nodeType = (int)g.NodeType; p.proxyEnabled = g.IsWinsProxy; p.scopeId = g.DhcpScopeName ?? ""; } catch (Exception) { }
            try { p.routingEnabled = g.GetIPv4GlobalStatistics().ForwardingEnabled; } catch (Exception) { }
            var dns = new System.Collections.Generic.List<string>();
            foreach (var ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                try { foreach (var a in ni.GetIPProperties().DnsAddresses) if (!dns.Contains(a.ToString())) dns.Add(a.ToString()); } catch (Exception) { }
            p.dnsEnabled = dns.Count > 0;
            if (dns.Count > 0) { p.dnsServer = dns[0]; p.otherDNSServers = string.Join(" ", dns.GetRange(1, dns.Count - 1).ToArray()); }
            return p;
        }
        public static void GetAdapterInfo(System.Collections.IList list, bool oldApi) { throw Unavailable.Call("GetAdaptersInfo"); }
        public static string GetMacAddress(string address) { throw Unavailable.Call("SendARP"); }
    }

    // Winsock service database (ws2_32.dll).
    internal class servent { public int port; public string name, protocol; }
    internal static class Ws2_32 {
        public static servent GetServiceByName(string name, string protocol) { throw Unavailable.Call("getservbyname"); }
        public static servent GetServiceByPort(int port, string protocol) { throw Unavailable.Call("getservbyport"); }
        public static string GetAliases(servent entry) { throw Unavailable.Call("getservbyname"); }
    }
}
