// Stand-in for the library's missing internals: the bases of the engine classes.
//   ipw80fk - root: the shared constants, the lock object (t), the stored error (r), the
//             connection's text codec (q) and the two transfer progress counters (n);
//   ipw80cn - a component engine without a connection: settings (Config), timeout, events;
//   ipw80cr - a TCP client connection: remote/local host and port, firewall, EOL, state.
// The settings the present code reads and writes keep their values here. The socket layer
// itself (connecting, sending, receiving, waiting for events) is the vendor's code and is not
// part of this build: those members raise Missing.Code(). The components reach them only
// after their licence check, which never passes here.
using System;
using System.Net.Sockets;
using nsoftware.core.j2cs;

namespace nsoftware.core {
    internal static class Missing {
        internal static LibraryError Code() { return new LibraryError(-1, "This part of the library is not included in this build."); }
    }

    internal class ipw80fk {
        internal static readonly string eo = "";
        internal static readonly string g = "\r\n";
        internal static readonly string h = ":";
        internal static readonly string ep = "\n";
        internal static readonly byte[] b = new byte[0];
        internal static readonly byte[] l = { 13, 10 };
        internal static readonly byte[] k = { 10 };
        internal static readonly byte[] m = { 10 };

        internal object t = new object();
        internal ipw80dh r;
        internal CharsetCodec q = new CharsetCodec();
        internal TransferProgress[] n = { new TransferProgress(), new TransferProgress() };

        public object dj() { return t; }
        public void d(object syncRoot) { t = syncRoot ?? new object(); }
        // Records an error for the operation in progress.
        public void f(ipw80dh e) { r = e; }
    }

    /// <summary>Progress of one transfer direction (joins ProgressTracker).</summary>
    internal class TransferProgress : ProgressTracker {
        internal long vb { get { return TotalSize; } set { TotalSize = value; } }
        internal int a(long position) { return Update(position); }
    }

    internal class ipw80cn : ipw80fk {
        internal object Owner;
        internal int timeout;
        internal bool e;   // set while the engine runs without events
        internal long f = 1000;
        internal long d;   // nesting depth of the current operation
        internal object g; // the thread the events are delivered on

        public ipw80cn(object owner) { Owner = owner; }

        public int da() { return timeout; }
        public virtual void aq(int value) { timeout = value; }
        // Config: "name" reads a setting, "name=value" writes it.
        public string a2(string setting) { return cf(new ipw80an(setting)); }
        protected internal virtual string cf(ipw80an setting) {
            throw new LibraryError(201, "Unknown configuration setting: '" + setting.Name + "'.");
        }
        public virtual void ck(int code, string description) { }
        internal virtual void bu() { }
        // An exception raised by an event handler of the component.
        public void ag(ipw80dh e) { r = e; }
        public void Dispose() { }
        public void c9() { throw Missing.Code(); }
        public void a0() { bu(); }
        public void au() { r = null; }
        public void dl() { if (r != null) { ipw80dh e = r; r = null; throw e; } }
        public void dd() { throw Missing.Code(); }
        public void db() { throw Missing.Code(); }
        // Waits up to ms milliseconds for an event (the caller holds the lock t), then raises the
        // error an event recorded, if any.
        public void ap(int ms) {
            if (r == null) System.Threading.Monitor.Wait(t, ms);
            dl();
        }
        public int de() { return 0; }
        public void bh(object syncRoot) { d(syncRoot); }
        public void m(bool value) { throw Missing.Code(); }
        public void w(int value) { throw Missing.Code(); }
    }

    internal class ipw80cr : ipw80cn {
        internal string fr, ft = "", fu = "";
        internal object fs;
        internal object i_;   // named i in the vendor code, which also has the method i (see ipw80r)
        internal ipw80ae ff = new ipw80ae();
        internal bool ac;
        internal int l, m;
        internal ReadState p = new ReadState();
        internal Socket Socket;
        string remoteHost = "", localHost = "";
        int remotePort, localPort;
        byte[] eol = ipw80fk.l;
        bool blocking = true, keepAlive, linger = true, inline, acceptData = true;

        public ipw80cr(object owner, object events) : this(owner, null, events) { }
        public ipw80cr(object owner, Socket socket, object events) : base(owner) { Socket = socket; }

        // Settings.
        public string cy() { return remoteHost; }
        public void a0(string host) { remoteHost = host ?? ""; }
        public int c2() { return remotePort; }
        public void v(int port) {
            if (port < 0 || port > 65535) throw new LibraryError(201, "Port out of range.");
            remotePort = port;
        }
        public virtual string z() { return localHost; }
        public void ap(string host) { localHost = host ?? ""; }
        public virtual int y() { return localPort; }
        public void s(int port) { localPort = port; }
        public ipw80ae cz() { return ff; }
        public void a(ipw80ae firewall) { ff = firewall ?? new ipw80ae(); }
        public byte[] ct() { return eol; }
        public void k(byte[] value) { eol = value ?? ipw80fk.b; }
        public void k(string value) { k(ipw80fa.d(value)); }
        public bool cn() { return acceptData; }         // AcceptData
        public void f(bool value) { acceptData = value; }
        public bool bw() { return keepAlive; }          // KeepAlive
        public void e(bool value) { keepAlive = value; }
        public bool cx() { return linger; }             // Linger
        public void j(bool value) { linger = value; }
        public bool cv() { return inline; }
        public void h(bool value) { inline = value; }
        public bool cl() { return blocking; }
        // Named n in the vendor code, which also has the field n (see ipw80fp's constructor).
        public void n_(bool value) { blocking = value; }
        public bool cu() { return Socket != null && Socket.Connected; }
        // Setting Connected: false closes the connection, true opens one (not in this build).
        public void d(bool connect) { if (connect) throw Missing.Code(); cm(); }
        public int c1() { return 4096; }
        public int c3() { return 4096; }
        public string cp() { return ""; }
        public string dk() { return q.e(); }
        public object di() { return t; }
        public bool cr() { return true; }

        // Hooks the engines override.
        public virtual void cw(int code, string description) { }
        public virtual void cx(string text, int code, string description, string extra) { }
        public virtual void cy(int code, string description) { }
        public virtual void bh(int mode) { }
        protected internal virtual string bi(byte[] buffer, int offset, int length) { return ipw80fa.c(buffer, offset, length); }
        protected internal virtual int bj() { return 0; }
        internal virtual void bk() { }
        public virtual void bx() { }
        public virtual void cz(byte[] data, bool line) { }
        public virtual void cc(int count, byte[] data) { }
        public virtual void ag(Exception e) { }
        public virtual void h(int value) { }
        public virtual void g(int value) { }
        internal virtual void ap(int value) { }

        // The socket layer (not in this build).
        public void cm() { if (Socket != null) { try { Socket.Close(); } catch (Exception) { } Socket = null; } }
        public void a(bool sendQuit, bool wait) { cm(); }
        public void a(byte[] data, int offset, int length, int target) { throw Missing.Code(); }
        public void h(byte[] data) { throw Missing.Code(); }
        public void g(string line) { throw Missing.Code(); }
        public void g(bool urgent) { throw Missing.Code(); }
        public void i(byte[] data) { throw Missing.Code(); }
        public void e(string command, string arguments, string eol) { throw Missing.Code(); }
        public void g(string line, object destination) { throw Missing.Code(); }
        public void a(string text, ipw80w destination) { ((ipw80fp)this).Response(text, destination); }
        public void b(string file, int target, int type, bool crlf, ipw80w destination) { ((ipw80fp)this).SendfileMethodname(file, target, type, crlf, destination); }
        public byte[] a(byte[] challenge, string user, string password) { return ((ipw80fp)this).Digest(challenge, user, password); }
        public void c(byte[] data, int offset, int length) { throw Missing.Code(); }
        public void c(byte[] data) { throw Missing.Code(); }
        public void a(byte[] data, int target, ipw80w destination) { ((ipw80fp)this).PreEncodedResponse(data, target, destination); }
        public void aw(string line) { throw Missing.Code(); }
        public void b(string host, int port) { throw Missing.Code(); }
        public void f(byte[] data) { throw Missing.Code(); }
        public void g(byte[] data) { throw Missing.Code(); }
        public long cg() { throw Missing.Code(); }
        public void ck() { throw Missing.Code(); }
        // Bytes of the last send (Rexec's BytesSent).
        internal int bytesSent;
        public int cw() { return bytesSent; }
        // The same operations of ipw80fp under the names other engines call them by.
        public void b(string file, int target, int type, bool crlf) { ((ipw80fp)this).SendfileMethodname(file, target, type, crlf); }
        public void a(byte[] data, byte[] extra) { ((ipw80fp)this).WriteData(data, extra); }
        public void cc() { ((ipw80fp)this).closeOutputFile(); }
        public byte[] a(string challenge, string user, string password) { return ((ipw80fp)this).Digest(ipw80fa.d(challenge), user, password); }
        public string a(string scheme, string user, string password, string host, string challenge) { return ((ipw80fp)this).fwBase64Md5WithRealm(scheme, user, password, host, challenge); }
        public void b(byte[] data, int target) { throw Missing.Code(); }
        public void b(long count) { throw Missing.Code(); }
        public void w(Socket socket) { Socket = socket; }
        public void aq() { throw Missing.Code(); }
        public void c8() { throw Missing.Code(); }
        public void cs() { throw Missing.Code(); }
        public void by() { }
        public void db() { throw Missing.Code(); }
        public static string a(string host) { return host; }
        // The value of header name in a block of "Name: value" lines (continuation lines joined).
        public static string a(string headers, string name) {
            string[] lines = (headers ?? "").Replace("\r\n", "\n").Split('\n');
            for (int k = 0; k < lines.Length; k++) {
                int c = lines[k].IndexOf(':');
                if (c <= 0 || !string.Equals(lines[k].Substring(0, c).Trim(), name, StringComparison.OrdinalIgnoreCase)) continue;
                string v = lines[k].Substring(c + 1).Trim();
                while (k + 1 < lines.Length && lines[k + 1].Length > 0 && (lines[k + 1][0] == ' ' || lines[k + 1][0] == '\t')) v += " " + lines[++k].Trim();
                return v;
            }
            return "";
        }
    }

    /// <summary>Read state of a connection: where received data goes and how it is split.</summary>
    internal class ReadState {
        internal FileSet vc;
        public void a(bool enabled) { }
        public void d(byte[] buffer) { }
        public void e(int mode) { }
        public void e(string mode) { }
    }

    /// <summary>Files of a transfer and the counter used to name their parts.</summary>
    internal class FileSet { internal string[] g; internal int aud; }

    /// <summary>Character set used to turn the connection's text into bytes and back.</summary>
    internal class CharsetCodec {
        System.Text.Encoding enc = System.Text.Encoding.GetEncoding(28591);
        string name = "";
        public string e() { return name; }
        public void e(string charset) { c(charset); }
        public void c(string charset) {
            name = charset ?? "";
            enc = name.Length == 0 ? System.Text.Encoding.GetEncoding(28591) : System.Text.Encoding.GetEncoding(name);
        }
        public void f(string charset) { c(charset); }
        public byte[] b(string s) { return enc.GetBytes(s ?? ""); }
        public string a(byte[] b) { return b == null ? "" : enc.GetString(b); }
        public string a(byte[] b, int offset, int length) { return enc.GetString(b, offset, length); }
        public void a() { c(""); }
        public string d() { return name; }
        public string d(string s) { return s; }
        // A header line "name value" folded at the given width.
        public string a(string name, string value, int width) { return name + value; }
        public string a(string header, int width) { return header; }
        public string b() { return name; }
        // Takes the charset from a Content-Type value.
        public void a(string contentType) { throw Missing.Code(); }
    }

    /// <summary>Builds and reads the binary packets (PDUs) of the SMPP engine.</summary>
    internal class ipw80c1 {
        internal int ll, lm;   // length, read position
        public ipw80c1() { }
        public ipw80c1(byte[] data) { throw Missing.Code(); }
        public virtual int q() { return ll; }
        public virtual void r(byte[] data) { throw Missing.Code(); }
        public virtual byte[] s() { throw Missing.Code(); }
        // writing
        public void a(byte v) { throw Missing.Code(); }
        public void a(bool v) { throw Missing.Code(); }
        public void a(string v) { throw Missing.Code(); }
        public void a(byte[] data, int offset, int length) { throw Missing.Code(); }
        public void b(int v) { throw Missing.Code(); }
        public void c(int v) { throw Missing.Code(); }
        public void e(int v) { throw Missing.Code(); }
        // reading
        public string a() { throw Missing.Code(); }
        public int b() { throw Missing.Code(); }
        public string c() { throw Missing.Code(); }
        public byte[] d() { throw Missing.Code(); }
        public int e() { throw Missing.Code(); }
        public byte[] g(int count) { throw Missing.Code(); }
        public void h(int count) { throw Missing.Code(); }
    }
}
