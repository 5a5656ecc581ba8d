// Stand-in for the library's missing internals: other names under which some components refer
// to the same internal classes (firewall and proxy records, string/byte helpers, stream
// wrappers, sync-root access), and the few small helpers only one file uses.
using System;
using nsoftware.core.j2cs;

namespace nsoftware.core {
    // Other names of the firewall record ipw80ae: each wraps the same record, so a component's
    // Firewall property still edits the engine's own settings.
    internal class CoreFirewall {
        internal readonly ipw80ae Core;
        CoreFirewall(ipw80ae c) { Core = c; }
        public static implicit operator ipw80ae(CoreFirewall f) { return f == null ? null : f.Core; }
        public static implicit operator CoreFirewall(ipw80ae c) { return c == null ? null : new CoreFirewall(c); }
    }
    internal class FirewallCore {
        internal readonly ipw80ae Core;
        FirewallCore(ipw80ae c) { Core = c; }
        public static implicit operator ipw80ae(FirewallCore f) { return f == null ? null : f.Core; }
        public static implicit operator FirewallCore(ipw80ae c) { return c == null ? null : new FirewallCore(c); }
    }
    internal class FirewallBase {
        internal readonly ipw80ae Core;
        FirewallBase(ipw80ae c) { Core = c; }
        public static implicit operator ipw80ae(FirewallBase f) { return f == null ? null : f.Core; }
        public static implicit operator FirewallBase(ipw80ae c) { return c == null ? null : new FirewallBase(c); }
    }
    internal class FirewallData {
        internal readonly ipw80ae Core;
        FirewallData(ipw80ae c) { Core = c; }
        public static implicit operator ipw80ae(FirewallData f) { return f == null ? null : f.Core; }
        public static implicit operator FirewallData(ipw80ae c) { return c == null ? null : new FirewallData(c); }
    }
    // Rss's name for the channel record ipw80dc.
    internal class RSSChannelData {
        internal readonly ipw80dc Core;
        RSSChannelData(ipw80dc c) { Core = c; }
        public static implicit operator ipw80dc(RSSChannelData d) { return d == null ? null : d.Core; }
        public static implicit operator RSSChannelData(ipw80dc c) { return c == null ? null : new RSSChannelData(c); }
    }
    // Other names of the proxy record ipw80de.
    internal class ProxyCore {
        internal readonly ipw80de Core;
        ProxyCore(ipw80de c) { Core = c; }
        public static implicit operator ipw80de(ProxyCore p) { return p == null ? null : p.Core; }
        public static implicit operator ProxyCore(ipw80de c) { return c == null ? null : new ProxyCore(c); }
    }
    internal class ProxyData {
        internal readonly ipw80de Core;
        ProxyData(ipw80de c) { Core = c; }
        public static implicit operator ipw80de(ProxyData p) { return p == null ? null : p.Core; }
        public static implicit operator ProxyData(ipw80de c) { return c == null ? null : new ProxyData(c); }
    }

    // Sync-root access under the names Smtp and Mime use.
    internal interface SyncRootHolder { void SetSyncRoot(object value); }
    internal interface CoreComponent { void SetSyncRoot(object value); }

    // Other names of the string/byte helpers of ipw80fa.
    internal static class Utils {
        public static byte[] Hexkey(string s) { return ipw80fa.d(s); }
        public static byte[] cpByte(byte[] b, int offset, int length) { return ipw80fa.j(b, offset, length); }
    }
    internal static class TextUtils {
        public static byte[] ToBytes(string s) { return ipw80fa.d(s); }
        public static byte[] ByteArraySlice(byte[] b, int offset, int length) { return ipw80fa.j(b, offset, length); }
    }
    internal static class CoreCrypto {
        public static byte[] Decrypt(string s) { return ipw80fa.d(s); }
    }
    internal static class ArrayUtil {
        public static byte[] StringToBytes(string s) { return ipw80fa.d(s); }
        public static byte[] Slice(byte[] b, int offset, int length) { return ipw80fa.j(b, offset, length); }
    }
    internal static class ByteUtil {
        public static byte[] Slice(byte[] b, int offset, int length) { return ipw80fa.j(b, offset, length); }
    }
    internal static class TextEncoding {
        public static string getString(byte[] b) { return ipw80fa.b(b); }
    }
    // Licence key calls under the name Mx and Netclock use (see Licensing.cs).
    internal static class CoreUtilsWeb {
        public static string ProcessStateData(int p, Type t, ref int l) { return ipw80d9.a(p, t, ref l); }
        public static void ProcessStateData(int p, Type t, string k) { ipw80d9.a(p, t, k); }
    }

    // Inflating input stream behind zlibencoding (which no component uses).
    internal class httpencoder {
        protected internal httpencoder_in inStream;
        public httpencoder(Stream underlying, Inflater inflater, int size) { inStream = new httpencoder_in(); }
        public virtual int read(byte[] buf, int off, int len) { throw Missing.Code(); }
        protected internal virtual void readTrailer() { }
        protected internal byte[] readBytes(int count) { throw Missing.Code(); }
    }
    internal class httpencoder_in { public int read() { throw Missing.Code(); } }
    internal class Inflater { }
    internal class ChecksumException : Exception { public ChecksumException(string message) : base(message) { } }
    internal class Adler32 {
        public void update(byte[] buf, int off, int len) { throw Missing.Code(); }
        public byte[] getBytes() { throw Missing.Code(); }
    }
}

namespace nsoftware.mibeno {
    // Xmpp's name for the firewall record.
    internal class Firewall {
        internal readonly nsoftware.core.ipw80ae Core;
        Firewall(nsoftware.core.ipw80ae c) { Core = c; }
        public static implicit operator nsoftware.core.ipw80ae(Firewall f) { return f == null ? null : f.Core; }
        public static implicit operator Firewall(nsoftware.core.ipw80ae c) { return c == null ? null : new Firewall(c); }
    }
}

namespace nsoftware.core.j2cs {
    internal class Stream { }
    // Other names of the j2cs stream wrapper ipw80w.
    internal static class StreamWrapper {
        public static ipw80w FromStream(System.IO.Stream s) { return ipw80w.a(s); }
        public static ipw80w CreateStreams(System.IO.Stream s) { return ipw80w.a(s); }
    }
    internal static class StreamAdapter {
        public static ipw80w Wrap(System.IO.Stream s) { return ipw80w.a(s); }
    }
    // Other names of the string/byte conversion of ipw80f.
    internal static class TextCodec {
        public static string Decode(byte[] b) { return ipw80f.a(b); }
        public static byte[] Encode(string s) { return ipw80fa.d(s); }
    }
    internal static class StringUtil {
        public static string B2S(byte[] b) { return ipw80f.a(b); }
        public static byte[] S2B(string s) { return ipw80fa.d(s); }
    }
    internal static class StringBytes {
        public static string GetString(byte[] b) { return ipw80f.a(b); }
        public static byte[] GetBytes(string s) { return ipw80fa.d(s); }
    }
    internal static class ByteText {
        public static string ToText(byte[] b) { return ipw80f.a(b); }
        public static byte[] ToBytes(string s) { return ipw80fa.d(s); }
    }
    internal static class EncodingConverter {
        public static string BytesToString(byte[] b) { return ipw80f.a(b); }
    }
    internal static class StringUtilities {
        public static string FromByteArray(byte[] b) { return ipw80f.a(b); }
    }
}

namespace nsoftware.Sys.Internal.Private {
    using nsoftware.core;
    // NTLM/Negotiate token builder used by the firewall authentication of ipw80fp.
    internal class CNTLMAuthManager {
        public CNTLMAuthManager(bool unicode) { }
        public byte[] GetAuthenticationToken(string a, string b, string scheme, string method, string digest, byte[] hash) { throw Missing.Code(); }
    }
}

namespace nsoftware.BribeNex {
    /// <summary>Proxy settings of a component: wraps the engine's proxy record.</summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class Proxy {
        private readonly nsoftware.core.ipw80de obj;
        internal Proxy(nsoftware.core.ipw80de obj) { this.obj = obj; }
        internal nsoftware.core.ipw80de Unwrap() { return obj; }
    }
    /// <summary>Channel data of the Rss component.</summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RSSChannel {
        private readonly nsoftware.core.RSSChannelData obj;
        internal RSSChannel(nsoftware.core.RSSChannelData obj) { this.obj = obj; }
        internal nsoftware.core.RSSChannelData Unwrap() { return obj; }
    }
}
