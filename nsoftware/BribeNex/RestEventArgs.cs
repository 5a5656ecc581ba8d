/*
 * Declares the exception type and the event-argument classes for a REST component in this
 * namespace. Each args class exposes read-only properties over internal fields that the raising
 * code fills before it calls a handler. A few properties are writable so a handler can pass a
 * value back. BribeNexRestException wraps the library's ipw80dh failures the same way
 * BribeNexRcpException does for Rcp.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.IO;

using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.BribeNex;

#pragma warning disable  1591

namespace nsoftware.BribeNex {
    /// <summary>
    /// The internal ipw80dh constructor converts a library failure into this public type. The other
    /// constructors follow the standard exception pattern.
    /// </summary>
    [Serializable]
    public class BribeNexRestException: BribeNexException    {
        public BribeNexRestException() {
        }
        public BribeNexRestException(String msg)
            : base(msg) {
        }
        public BribeNexRestException(String msg, Exception e)
            : base(msg, e) {
        }
        protected BribeNexRestException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
        /// <summary>
        /// Adds no data of its own. It demands serialization-formatter permission and defers to the
        /// base class.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
        }
        internal BribeNexRestException(ipw80dh e) : base(e) { }
    }

    /// <summary>
    /// The raw bytes are kept as delivered in _TextB.
    /// </summary>
    public class RestCharactersEventArgs : System.EventArgs {
        public byte[] TextB { get { return _TextB; } }
        /// <summary>
        /// Text is recomputed from TextB by ipw80f.a on every read, so repeated reads make fresh
        /// strings from the same bytes.
        /// </summary>
        public string Text { get { return ipw80f.a(TextB); } }

        internal byte[] _TextB = null;
    }

    public class RestCommentEventArgs : System.EventArgs {
        public string Text { get { return _Text; } }

        internal string _Text = null;
    }

    /// <summary>
    /// StatusCode and Description carry whatever values the raising code stored; the defaults are 0
    /// and null.
    /// </summary>
    public class RestConnectedEventArgs : System.EventArgs {
        public int StatusCode { get { return _StatusCode; } }
        public string Description { get { return _Description; } }

        internal int _StatusCode = 0;
        internal string _Description = null;
    }

    public class RestConnectionStatusEventArgs : System.EventArgs {
        public string ConnectionEvent { get { return _ConnectionEvent; } }
        public int StatusCode { get { return _StatusCode; } }
        public string Description { get { return _Description; } }

        internal string _ConnectionEvent = null;
        internal int _StatusCode = 0;
        internal string _Description = null;
    }

    public class RestDisconnectedEventArgs : System.EventArgs {
        public int StatusCode { get { return _StatusCode; } }
        public string Description { get { return _Description; } }

        internal int _StatusCode = 0;
        internal string _Description = null;
    }

    /// <summary>
    /// IsEmpty defaults to false, and the other three strings default to null until the raising
    /// code sets them.
    /// </summary>
    public class RestEndElementEventArgs : System.EventArgs {
        public string Namespace { get { return _Namespace; } }
        public string Element { get { return _Element; } }
        public string QName { get { return _QName; } }
        public bool IsEmpty { get { return _IsEmpty; } }

        internal string _Namespace = null;
        internal string _Element = null;
        internal string _QName = null;
        internal bool _IsEmpty = false;
    }

    public class RestEndPrefixMappingEventArgs : System.EventArgs {
        public string Prefix { get { return _Prefix; } }

        internal string _Prefix = null;
    }

    public class RestErrorEventArgs : System.EventArgs {
        public int ErrorCode { get { return _ErrorCode; } }
        public string Description { get { return _Description; } }

        internal int _ErrorCode = 0;
        internal string _Description = null;
    }

    /// <summary>
    /// Value is the one writable member here. A handler can assign it, and the raising code can
    /// then read the new value back from _Value.
    /// </summary>
    public class RestEvalEntityEventArgs : System.EventArgs {
        public string Entity { get { return _Entity; } }
        public string Value { get { return _Value; } set { _Value = value; } }

        internal string _Entity = null;
        internal string _Value = null;
    }

    /// <summary>
    /// Field and Value are exposed exactly as stored, with no trimming or case change.
    /// </summary>
    public class RestHeaderEventArgs : System.EventArgs {
        public string Field { get { return _Field; } }
        public string Value { get { return _Value; } }

        internal string _Field = null;
        internal string _Value = null;
    }

    public class RestIgnorableWhitespaceEventArgs : System.EventArgs {
        public string Text { get { return _Text; } }

        internal string _Text = null;
    }

    public class RestMetaEventArgs : System.EventArgs {
        public string Text { get { return _Text; } }

        internal string _Text = null;
    }

    public class RestPIEventArgs : System.EventArgs {
        public string Text { get { return _Text; } }

        internal string _Text = null;
    }

    /// <summary>
    /// Accept starts as false. A handler sets it to true to signal that the redirect to Location
    /// should be followed.
    /// </summary>
    public class RestRedirectEventArgs : System.EventArgs {
        public string Location { get { return _Location; } }
        public bool Accept { get { return _Accept; } set { _Accept = value; } }

        internal string _Location = null;
        internal bool _Accept = false;
    }

    /// <summary>
    /// Every cookie attribute is a separate read-only property. Secure defaults to false, and the
    /// strings default to null when not set.
    /// </summary>
    public class RestSetCookieEventArgs : System.EventArgs {
        public string Name { get { return _Name; } }
        public string Value { get { return _Value; } }
        public string Expires { get { return _Expires; } }
        public string Domain { get { return _Domain; } }
        public string Path { get { return _Path; } }
        public bool Secure { get { return _Secure; } }

        internal string _Name = null;
        internal string _Value = null;
        internal string _Expires = null;
        internal string _Domain = null;
        internal string _Path = null;
        internal bool _Secure = false;
    }

    /// <summary>
    /// SectionId and Text are both null until the raising code fills them.
    /// </summary>
    public class RestSpecialSectionEventArgs : System.EventArgs {
        public string SectionId { get { return _SectionId; } }
        public string Text { get { return _Text; } }

        internal string _SectionId = null;
        internal string _Text = null;
    }
}
