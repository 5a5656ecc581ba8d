// Stand-in for the library's missing internals.
#pragma warning disable
namespace nsoftware.core {
internal partial class Adler32 {
  public void update(byte[] p0, int p1, int p2) { }
  public byte[] getBytes() { return default; }
}
internal partial class Proxy {
  public Proxy(global::nsoftware.core.ipw80de p0) { }
  public object Unwrap() { return default; }
  public Proxy(global::nsoftware.Sys.Internal.Private.ProxyData p0) { }
}
internal partial class RSSChannel {
  public RSSChannel(global::nsoftware.core.RSSChannelData p0) { }
  public object Unwrap() { return default; }
}
internal partial class CoreCrypto {
  public static byte[] Decrypt(string p0) { return default; }
}
internal partial class CoreUtilsWeb {
  public static string ProcessStateData(int p0, global::System.Type p1, ref int p2) { return default; }
  public static void ProcessStateData(int p0, global::System.Type p1, string p2) { }
}
internal partial class Inflater {
}
internal partial class SyncRootHolder {
}
internal partial class ArrayUtil {
  public static byte[] StringToBytes(string p0) { return default; }
  public static byte[] Slice(byte[] p0, int p1, int p2) { return default; }
}
internal partial class CoreFirewall {
}
internal partial class CoreComponent {
}
internal partial class FirewallCore {
}
internal partial class ProxyCore {
}
internal partial class StructBase {
}
internal partial class TextUtils {
  public static byte[] ByteArraySlice(byte[] p0, int p1, int p2) { return default; }
  public static byte[] ToBytes(string p0) { return default; }
}
internal partial class Utils {
  public static byte[] Hexkey(string p0) { return default; }
  public static byte[] cpByte(byte[] p0, int p1, int p2) { return default; }
}
internal partial class FirewallBase {
}
internal partial class ByteUtil {
  public static byte[] Slice(byte[] p0, int p1, int p2) { return default; }
}
internal partial class RSSChannelData {
}
internal partial class TextEncoding {
  public static string getString(object p0) { return default; }
}
}
namespace nsoftware.Sys.Internal.Private {
internal partial class CNTLMAuthManager {
  public CNTLMAuthManager(bool p0) { }
  public byte[] GetAuthenticationToken(string p0, string p1, string p2, string p3, string p4, byte[] p5) { return default; }
}
}
namespace nsoftware.BribeNex {
public partial class SMPPRecipient {
  internal SMPPRecipient(string p0, int p1) { }
}
public partial class ChecksumException : System.Exception {
}
}
