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
    // Other names of ipw80dh (code, description, inner exception) used by some components.
    internal class CoreException : ipw80dh {
        public CoreException(int code, string description) : base(code, description) { }
        public CoreException(Exception inner, int code, string description) : base(inner, code, description) { }
    }
    internal class ComponentException : CoreException {
        public ComponentException(int code, string description) : base(code, description) { }
        public ComponentException(Exception inner, int code, string description) : base(inner, code, description) { }
    }
    internal class BribeNexCoreException : CoreException {
        public BribeNexCoreException(int code, string description) : base(code, description) { }
        public BribeNexCoreException(Exception inner, int code, string description) : base(inner, code, description) { }
    }
    internal class BribeNexW80Exception : CoreException {
        public BribeNexW80Exception(int code, string description) : base(code, description) { }
        public BribeNexW80Exception(Exception inner, int code, string description) : base(inner, code, description) { }
    }
    internal class BribeNexAsyncException : CoreException {
        public BribeNexAsyncException(int code, string description) : base(code, description) { }
        public BribeNexAsyncException(Exception inner, int code, string description) : base(inner, code, description) { }
    }
}

namespace nsoftware.mibeno {
    internal class MibeNoException : nsoftware.core.CoreException {
        public MibeNoException(int code, string description) : base(code, description) { }
        public MibeNoException(Exception inner, int code, string description) : base(inner, code, description) { }
    }
}

namespace nsoftware.Sys.Internal.Private {
    internal class CSystemException : nsoftware.core.CoreException {
        public CSystemException(int code, string description) : base(code, description) { }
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
