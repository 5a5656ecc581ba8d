// Stand-in for the library's missing internals: the missing classes of its j2cs runtime (the
// small Java-style library the engines are written against). Only the members the present code
// calls. The vector joins the present ListBase, which holds the same logic under plain names.
using System;
using System.IO;

namespace nsoftware.core.j2cs {
    /// <summary>Vector (ListBase under its obfuscated member names).</summary>
    internal class ipw80c : ListBase {
        public int af() { return Size(); }
        public bool ae() { return IsEmpty(); }
        public object ad() { return Peek(); }
        public object c(int i) { return ElementAt(i); }
        public object e(int i) { return ElementAt(i); }
        public void b(object o) { Append(o); }
        public void a(object o, int i) { SetAt(o, i); }
        public void bq(object o, int i) { InsertAt(o, i); }
        public void bp(int i) { RemoveItemAt(i); }
        public void d(int size) { SetSize(size); }
    }

    /// <summary>String buffer.</summary>
    internal class ipw80a {
        readonly System.Text.StringBuilder sb;
        public ipw80a() { sb = new System.Text.StringBuilder(); }
        public ipw80a(string s) { sb = new System.Text.StringBuilder(s); }
        public int a() { return sb.Length; }
        public ipw80a a(string s) { sb.Append(s); return this; }
        public ipw80a a(char c) { sb.Append(c); return this; }
        public ipw80a a(char[] c, int offset, int count) { sb.Append(c, offset, count); return this; }
        public ipw80a a(int v) { sb.Append(v); return this; }
        public ipw80a a(object o) { sb.Append(o); return this; }
        public ipw80a a(ipw80a other) { sb.Append(other.sb); return this; }
        internal char CharAt(int index) { return sb[index]; }
        public void b(int length) { sb.Length = length; }
        public string b() { return sb.ToString(); }
        public override string ToString() { return sb.ToString(); }
    }

    /// <summary>Text/bytes conversion, one byte per character.</summary>
    internal static class ipw80f {
        public static string a(byte[] b) { return b == null ? null : ipw80fa.b(b); }
        public static byte[] a(string s) { return ipw80fa.d(s); }
    }

    /// <summary>System helpers: the clock in milliseconds and array copy.</summary>
    internal static class ipw80b {
        public static long a() { return DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond; }
        public static void a(Array src, int srcIndex, Array dst, int dstIndex, int length) { Array.Copy(src, srcIndex, dst, dstIndex, length); }
    }

    /// <summary>File name.</summary>
    internal class ipw80t {
        readonly string path;
        public ipw80t(string path) { this.path = path; }
        public ipw80t(string dir, string name) { path = Path.Combine(dir, name); }
        public static ipw80t a(string path) { return new ipw80t(path); }
        public static ipw80t a(string prefix, string suffix) { return new ipw80t(Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N") + "." + suffix)); }
        public static string a() { return Path.DirectorySeparatorChar.ToString(); }
        public string e() { return path; }
        public string c() { return Path.GetFileName(path); }
        public bool f() { return File.Exists(path) || Directory.Exists(path); }
        public long i() { return File.Exists(path) ? new FileInfo(path).Length : 0; }
        public bool d() { if (!File.Exists(path)) return false; File.Delete(path); return true; }
        public bool a(ipw80t to) { try { File.Move(path, to.path); return true; } catch (IOException) { return false; } }
        public string[] a(ipw80k filter) {
            if (!Directory.Exists(path)) return new string[0];
            System.Collections.ArrayList names = new System.Collections.ArrayList();
            foreach (string f in Directory.GetFiles(path)) if (filter == null || filter.a7(this, Path.GetFileName(f))) names.Add(Path.GetFileName(f));
            return (string[])names.ToArray(typeof(string));
        }
    }
    /// <summary>File name filter.</summary>
    internal class ipw80k { public bool a7(ipw80t dir, string name) { return true; } }

    /// <summary>File input stream.</summary>
    internal class ipw80o : ipw80w {
        public ipw80o(string file) : base(File.OpenRead(file)) { }
        public ipw80o(byte[] data) : base(new MemoryStream(data)) { }
    }
    /// <summary>File output stream.</summary>
    internal class ipw80p : ipw80w {
        public ipw80p(string file) : this(file, false) { }
        public ipw80p(string file, bool append) : base(new FileStream(file, append ? FileMode.Append : FileMode.Create)) { }
        public ipw80p(ipw80t file) : this(file.e(), false) { }
    }
    /// <summary>Byte array input stream.</summary>
    internal class ipw80e : ipw80w { public ipw80e(byte[] data) : base(new MemoryStream(data ?? new byte[0])) { } }
    /// <summary>Byte array output stream.</summary>
    internal class ipw80l : ipw80w {
        public ipw80l() : base(new MemoryStream()) { }
        public byte[] a() { return ((MemoryStream)ipw80w.a(this)).ToArray(); }
    }
    /// <summary>Random access file ("r" or "w").</summary>
    internal class ipw80j {
        readonly FileStream fs;
        public ipw80j(string file, string mode) { fs = mode == "r" ? File.OpenRead(file) : new FileStream(file, FileMode.OpenOrCreate); }
        public string b() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int c;
            while ((c = fs.ReadByte()) != -1 && c != '\n') if (c != '\r') sb.Append((char)c);
            return sb.ToString();
        }
        public int b(byte[] buf, int offset, int count) { return fs.Read(buf, offset, count); }
        public void a() { fs.Close(); }
        public void b(long length) { fs.SetLength(length); }
        public void a(long position) { fs.Seek(position, SeekOrigin.Begin); }
        public void a(byte[] buf, int offset, int count) { fs.Write(buf, offset, count); }
        public void a(byte[] buf) { fs.Write(buf, 0, buf.Length); }
    }

    /// <summary>String tokenizer.</summary>
    internal class ipw80g {
        readonly string s; string delims; int pos;
        public ipw80g(string s) : this(s, " \t\n\r\f") { }
        public ipw80g(string s, string delims) { this.s = s ?? ""; this.delims = delims; }
        void Skip() { while (pos < s.Length && delims.IndexOf(s[pos]) >= 0) pos++; }
        public bool c() { Skip(); return pos < s.Length; }
        public string b() {
            Skip();
            if (pos >= s.Length) throw new ipw80i();
            int start = pos;
            while (pos < s.Length && delims.IndexOf(s[pos]) < 0) pos++;
            return s.Substring(start, pos - start);
        }
        public string a(string newDelims) { delims = newDelims; return b(); }
    }

    /// <summary>Host name lookup.</summary>
    internal static class ipw80q {
        public static System.Net.IPAddress a(string host) {
            try { return System.Net.Dns.GetHostAddresses(host)[0]; }
            catch (Exception e) { throw new ipw80d(e.Message); }
        }
    }
    /// <summary>Unknown host / input-output error.</summary>
    internal class ipw80d : Exception { public ipw80d(string message) : base(message) { } }
    /// <summary>No more elements.</summary>
    internal class ipw80i : Exception { }

    /// <summary>Listening and accepting sockets of the daemon engines (not in this build).</summary>
    internal class ipw80n {
        public ipw80n(int port) { throw Missing.Code(); }
        public ipw80n(int port, int backlog, string host) { throw Missing.Code(); }
        public void a() { }
        public void a(int timeout) { }
        public void a(AsyncCallback callback, ipw80n state) { }
        public System.Net.Sockets.Socket a(IAsyncResult result) { throw Missing.Code(); }
    }
}
