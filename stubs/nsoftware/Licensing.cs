// Stand-in for the library's missing internals: the licence layer the components call.
// No key is valid in this build: no runtime key can be derived and every runtime key check
// refuses with the library's licence error, so no component method ever runs its engine.
// Nothing here makes, reads or accepts a key.
using System;
using System.ComponentModel;
using nsoftware.BribeNex;

namespace nsoftware.core {
    /// <summary>The runtime key check behind every component method (ipw80d9.a(id, type, key)).</summary>
    internal static class ipw80d9 {
        // No development licence is installed, so no runtime key can be derived.
        internal static string a(int product, Type type, ref int level) { return null; }
        // Refuses: no runtime key is valid here.
        internal static int a(int product, Type type, string runtimeKey) {
            throw new BribeNexException("No valid runtime license for " + (type == null ? "this component" : type.Name) + ".");
        }
    }
    // Other names the components use for the same two calls.
    internal static class LicenseKeyHelper {
        internal static string GetRuntimeKey(int p, Type t, ref int l) { return ipw80d9.a(p, t, ref l); }
        internal static void VerifyRuntimeKey(int p, Type t, string k) { ipw80d9.a(p, t, k); }
    }
    internal static class Licensing {
        internal static string lf(int p, Type t, ref int l) { return ipw80d9.a(p, t, ref l); }
        internal static void lf(int p, Type t, string k) { ipw80d9.a(p, t, k); }
    }
    internal static class LicenseHelper {
        internal static string LicenseInfo(int p, Type t, ref int l) { return ipw80d9.a(p, t, ref l); }
        internal static void LicenseInfo(int p, Type t, string k) { ipw80d9.a(p, t, k); }
        internal static string GetRuntimeKey(int p, Type t, ref int l) { return ipw80d9.a(p, t, ref l); }
        internal static void CheckRuntimeKey(int p, Type t, string k) { ipw80d9.a(p, t, k); }
    }
    internal static class LicenseKeys {
        internal static string GetKey(int p, Type t, ref int l) { return ipw80d9.a(p, t, ref l); }
        internal static string getRTKey(int p, Type t, ref int l) { return ipw80d9.a(p, t, ref l); }
        internal static string GetModuleRuntimeKey(int p, Type t, ref int l) { return ipw80d9.a(p, t, ref l); }
        internal static void GetModuleRuntimeKey(int p, Type t, string k) { ipw80d9.a(p, t, k); }
        internal static void CheckKey(int p, Type t, string k) { ipw80d9.a(p, t, k); }
        internal static void checkRTKey(int p, Type t, string k) { ipw80d9.a(p, t, k); }
    }
    internal static class RuntimeLicenser {
        internal static string Generate(int p, Type t, ref int l) { return ipw80d9.a(p, t, ref l); }
        internal static void Check(int p, Type t, string k) { ipw80d9.a(p, t, k); }
    }
    internal static class RuntimeKeyProvider {
        internal static string GetRuntimeKey(int p, Type t, ref int l) { return ipw80d9.a(p, t, ref l); }
        internal static void GetRuntimeKey(int p, Type t, string k) { ipw80d9.a(p, t, k); }
    }

    // Other names of the licence object (nsoftware.BribeNex.ipw80c).
    internal class ComponentLicense : ipw80c { public ComponentLicense(byte[] key) : base(key) { } }
    internal class CoreLicense : ipw80c { public CoreLicense(byte[] key) : base(key) { } }
    internal class MimeLicense : ipw80c { public MimeLicense(byte[] key) : base(key) { } }

    /// <summary>The licence context the components install while validating: a plain runtime context.</summary>
    internal class ipw80av : LicenseContext { }
    internal class RuntimeLicenseContext : ipw80av { }
    internal class WebLicenseContext : ipw80av { }
    internal class UnlicensedLicenseContext : ipw80av { }
    internal class MimeLicenseContext : ipw80av { }
}

namespace nsoftware.BribeNex {
    /// <summary>The licence object the providers return: it only carries the key bytes it was given.</summary>
    internal class ipw80c : System.ComponentModel.License {
        internal readonly byte[] Key;
        public ipw80c(byte[] key) { Key = key; }
        public override string LicenseKey { get { return null; } }
        public override void Dispose() { }
    }
}

namespace nsoftware.mibeno {
    internal static class drm {
        internal static string MibeNokey(int p, Type t, ref int l) { return nsoftware.core.ipw80d9.a(p, t, ref l); }
        internal static void MibeNokey(int p, Type t, string k) { nsoftware.core.ipw80d9.a(p, t, k); }
    }
    internal class WebLicenseContext : nsoftware.core.ipw80av { }
}
