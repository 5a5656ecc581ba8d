// Stand-in for the library's missing internals: some wrappers and engines call present record
// classes by obfuscated member names while those classes carry descriptive ones. These
// extension methods join the two; they add no logic.
namespace nsoftware.core {
    internal static class RecordNames {
        // ipw80aw, a directory entry (see ipw80r: entry, file name, is-directory, size, time).
        public static string c(this ipw80aw e) { return e.key(); }
        public static string a(this ipw80aw e) { return e.param(); }
        public static bool d(this ipw80aw e) { return e.usedefault(); }
        public static long e(this ipw80aw e) { return e.size(); }
        public static string b(this ipw80aw e) { return e.extra(); }
        // ipw80ct, a WebDAV resource; its six strings are matched in declaration order.
        public static string a(this ipw80ct r) { return r.value(); }
        public static string b(this ipw80ct r) { return r.host(); }
        public static string c(this ipw80ct r) { return r.version(); }
        public static string d(this ipw80ct r) { return r.blocklisturl(); }
        public static string e(this ipw80ct r) { return r.description(); }
        public static string f(this ipw80ct r) { return r.name(); }
    }
}
