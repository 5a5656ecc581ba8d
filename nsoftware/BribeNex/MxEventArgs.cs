/*
 * Declares the exception type and the event-argument types for `Mx` events. Each argument class
 * exposes read-only properties over internal fields that code in the same assembly fills before
 * raising an event.
 */
using System;
using System.ComponentModel;

namespace nsoftware.BribeNex {
  /// <summary>
  /// The exception that is thrown when an error occurs in Mx.
  /// </summary>
  [Serializable]
  public class BribeNexMxException : BribeNexException{
    public BribeNexMxException() : base() { }
    public BribeNexMxException(string msg) : base(msg) { }
    public BribeNexMxException(string msg, Exception e) : base(msg, e) { }
    protected BribeNexMxException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    /// <summary>
    /// Only forwards to the base class; no fields of its own are serialized.
    /// </summary>
    [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { base.GetObjectData(info, context); }
    #region Internal
     /// <summary>
     /// Wraps a core exception so internal failures surface under this public type.
     /// </summary>
     internal BribeNexMxException(nsoftware.core.BribeNexCoreException e) : base (e) { }
    #endregion
  }

  /// <summary>
  /// Until filled, `ErrorCode` reads 0 and `Description` reads null.
  /// </summary>
  public class MxErrorEventArgs : System.EventArgs {
    #region Properties
    public int ErrorCode{get{return _ErrorCode;}}
    internal int _ErrorCode = 0;

    public string Description{get{return _Description;}}
    internal string _Description = null;
    #endregion
  }

  /// <summary>
  /// Fields left unset read as 0, null or false through their properties.
  /// </summary>
  public class MxResponseEventArgs : System.EventArgs {
    #region Properties
    public int RequestId{get{return _RequestId;}}
    internal int _RequestId = 0;

    public string Domain{get{return _Domain;}}
    internal string _Domain = null;

    public string MailServer{get{return _MailServer;}}
    internal string _MailServer = null;

    public int Precedence{get{return _Precedence;}}
    internal int _Precedence = 0;

    public int TimeToLive{get{return _TimeToLive;}}
    internal int _TimeToLive = 0;

    public int StatusCode{get{return _StatusCode;}}
    internal int _StatusCode = 0;

    public string Description{get{return _Description;}}
    internal string _Description = null;

    public bool Authoritative{get{return _Authoritative;}}
    internal bool _Authoritative = false;
    #endregion

  }
}
