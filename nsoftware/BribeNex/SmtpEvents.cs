using System;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {


    ///<summary>The event that reports completion of a transfer between the remote host and the local host.</summary>
    public class SmtpEndTransferEventArgs : System.EventArgs {
        ///<summary>The transfer direction, as relative to the local host.</summary>
        public int Direction { get {return _Direction;} }
        /// <summary>
        /// The property is read-only to handlers, so only code in this assembly can set this field.
        /// Until it is set, Direction reads 0.
        /// </summary>
        internal int _Direction = 0;
        ///<summary>Creates a new instance of SmtpEndTransferEventArgs.</summary>
        public SmtpEndTransferEventArgs() { }
    }
    ///<summary>The event that is fired when exceptions occur during the class's background processing.</summary>
    public class SmtpErrorEventArgs : System.EventArgs {
        ///<summary>A numeric code identifying the error.</summary>
        public int ErrorCode { get {return _ErrorCode;} }
        ///<summary>A description of the error.</summary>
        public string Description { get {return _Description;} }
        internal int    _ErrorCode = 0;
        /// <summary>
        /// Stays null until the sender fills it in, so a handler reading Description should allow
        /// for a null string.
        /// </summary>
        internal string _Description = null;
        ///<summary>Creates a new instance of SmtpErrorEventArgs.</summary>
        public SmtpErrorEventArgs() { }
    }
    ///<summary>The event that is fired when an email address is expanded.</summary>
    public class SmtpExpandEventArgs : System.EventArgs {
        ///<summary>The address expanded by the server.</summary>
        public string Address { get {return _Address;} }
        /// <summary>
        /// Null until assigned. A handler that reads Address before the component sets it gets
        /// null, not an empty string.
        /// </summary>
        internal string _Address = null;
        ///<summary>Creates a new instance of SmtpExpandEventArgs.</summary>
        public SmtpExpandEventArgs() { }
    }
    ///<summary>This event fires when there is communication to or from the server.</summary>
    public class SmtpPITrailEventArgs : System.EventArgs {
        ///<summary>The direction of the message.</summary>
        public int Direction { get {return _Direction;} }
        ///<summary>The contents of a piece of communication between the client and the server.</summary>
        public string Message { get {return _Message;} }
        /// <summary>
        /// Internal so the component can fill both fields after construction while handlers see
        /// only getters.
        /// </summary>
        internal int    _Direction = 0;
        /// <summary>
        /// Defaults to null, so code logging Message should not assume text is present.
        /// </summary>
        internal string _Message = null;
        ///<summary>Creates a new instance of SmtpPITrailEventArgs.</summary>
        public SmtpPITrailEventArgs() { }
    }
    ///<summary>The event that signals the start of a transfer.</summary>
    public class SmtpStartTransferEventArgs : System.EventArgs {
        ///<summary>The transfer direction, as relative to the local host.</summary>
        public int Direction { get {return _Direction;} }
        internal int _Direction = 0;
        ///<summary>Creates a new instance of SmtpStartTransferEventArgs.</summary>
        public SmtpStartTransferEventArgs() { }
    }
    ///<summary>The event that reports progress of a transfer: its direction, the number of bytes transferred so far and the percentage done.</summary>
    public class SmtpTransferEventArgs : System.EventArgs {
        ///<summary>The transfer direction, as it relates to the local host.</summary>
        public int Direction { get {return _Direction;} }
        ///<summary>The number of bytes transferred so far.</summary>
        public long BytesTransferred { get {return _BytesTransferred;} }
        ///<summary>The percent of the transfer that has been completed.</summary>
        public int PercentDone { get {return _PercentDone;} }
        internal int    _Direction = 0;
        /// <summary>
        /// Uses a long rather than an int so byte counts past about 2 GB do not overflow.
        /// </summary>
        internal long    _BytesTransferred = 0;
        /// <summary>
        /// Kept apart from BytesTransferred. It stays 0 unless the component assigns it, even when
        /// bytes have moved.
        /// </summary>
        internal int    _PercentDone = 0;
        ///<summary>Creates a new instance of SmtpTransferEventArgs.</summary>
        public SmtpTransferEventArgs() { }
    }

}
