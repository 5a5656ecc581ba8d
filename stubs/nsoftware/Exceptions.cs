// Stand-in for the library's missing internals: the public exception base and the other
// names under which the present code refers to the internal error class ipw80dh.
using System;
using System.Runtime.Serialization;
using nsoftware.core;

namespace nsoftware.BribeNex {
    /// <summary>Base of every component exception; wraps the internal error ipw80dh.</summary>
    [Serializable]
    public class BribeNexException : Exception {
        public BribeNexException() { }
        public BribeNexException(string message) : base(message) { }
        public BribeNexException(string message, Exception inner) : base(message, inner) { }
        protected BribeNexException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        internal BribeNexException(ipw80dh e) : base(e.Message, e) { }
    }
}

namespace nsoftware.core {
    // Other names of the internal error class ipw80dh. In the vendor code they are one class;
    // here they form one chain below ipw80dh, so that every conversion the components make
    // between them is legal and an error raised by these stand-ins (Missing.Code, the
    // most derived class) is caught by every catch clause the components use.
    internal class ComponentException : ipw80dh {
        public ComponentException(int code, string description) : base(code, description) { }
        public ComponentException(Exception inner, int code, string description) : base(inner, code, description) { }
    }
    internal class BribeNexCoreException : ComponentException {
        public BribeNexCoreException(int code, string description) : base(code, description) { }
        public BribeNexCoreException(Exception inner, int code, string description) : base(inner, code, description) { }
    }
    internal class CoreException : BribeNexCoreException {
        public CoreException(int code, string description) : base(code, description) { }
        public CoreException(Exception inner, int code, string description) : base(inner, code, description) { }
    }
    internal class BribeNexW80Exception : CoreException {
        public BribeNexW80Exception(int code, string description) : base(code, description) { }
        public BribeNexW80Exception(Exception inner, int code, string description) : base(inner, code, description) { }
    }
    internal class BribeNexAsyncException : BribeNexW80Exception {
        public BribeNexAsyncException(int code, string description) : base(code, description) { }
        public BribeNexAsyncException(Exception inner, int code, string description) : base(inner, code, description) { }
    }
}

namespace nsoftware.mibeno {
    internal class MibeNoException : nsoftware.core.BribeNexAsyncException {
        public MibeNoException(int code, string description) : base(code, description) { }
        public MibeNoException(Exception inner, int code, string description) : base(inner, code, description) { }
    }
}

namespace nsoftware.Sys.Internal.Private {
    internal class CSystemException : nsoftware.mibeno.MibeNoException {
        public CSystemException(int code, string description) : base(code, description) { }
    }
}

namespace nsoftware.core {
    /// <summary>The error the stand-ins raise: the most derived of the names above.</summary>
    internal class LibraryError : nsoftware.Sys.Internal.Private.CSystemException {
        public LibraryError(int code, string description) : base(code, description) { }
    }
}

namespace nsoftware.BribeNex {
    // Component exceptions that the present code throws but does not declare.
    [Serializable] public class BribeNexAtomException : BribeNexException { internal BribeNexAtomException(ipw80dh e) : base(e) { } }
    [Serializable] public class BribeNexFtpException : BribeNexException { internal BribeNexFtpException(ipw80dh e) : base(e) { } }
    [Serializable] public class BribeNexHtmlmailerException : BribeNexException { internal BribeNexHtmlmailerException(ipw80dh e) : base(e) { } }
    [Serializable] public class BribeNexHttpException : BribeNexException { internal BribeNexHttpException(ipw80dh e) : base(e) { } }
    [Serializable] public class BribeNexLdapException : BribeNexException { internal BribeNexLdapException(ipw80dh e) : base(e) { } }
    [Serializable] public class BribeNexRexecException : BribeNexException { internal BribeNexRexecException(ipw80dh e) : base(e) { } }
    [Serializable] public class BribeNexRssException : BribeNexException { internal BribeNexRssException(ipw80dh e) : base(e) { } }
    [Serializable] public class BribeNexSmppException : BribeNexException { internal BribeNexSmppException(ipw80dh e) : base(e) { } }
    [Serializable] public class BribeNexTelnetException : BribeNexException { internal BribeNexTelnetException(ipw80dh e) : base(e) { } }
    [Serializable] public class BribeNexXmlpException : BribeNexException { internal BribeNexXmlpException(ipw80dh e) : base(e) { } }
    [Serializable] public class BribeNexXmppException : BribeNexException { internal BribeNexXmppException(ipw80dh e) : base(e) { } }
    [Serializable] public class MibeNoformException : BribeNexException { internal MibeNoformException(ipw80dh e) : base(e) { } }
    [Serializable] public class MibeNouploadException : BribeNexException { internal MibeNouploadException(ipw80dh e) : base(e) { } }
}
