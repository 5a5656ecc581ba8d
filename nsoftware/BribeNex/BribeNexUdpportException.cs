/*
 * Exception type for the Udpport component, derived from BribeNexException. Every constructor
 * forwards its arguments to the base class and adds no state of its own.
 */
namespace nsoftware.BribeNex {
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using nsoftware.core;

  [Serializable]
  public class BribeNexUdpportException : BribeNexException {
    public BribeNexUdpportException() {  }
    public BribeNexUdpportException(String msg) : base(msg) { }
    public BribeNexUdpportException(String msg, Exception e) : base(msg, e) {  }
    /// <summary>
    /// This constructor and GetObjectData both defer to the base, so serialization round-trips only
    /// what BribeNexException stores.
    /// </summary>
    protected BribeNexUdpportException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
        base.GetObjectData(info, context);
    }

    /// <summary>
    /// Only code inside this assembly can build one from an ipw80dh value, which goes straight to
    /// the base constructor.
    /// </summary>
    internal BribeNexUdpportException(nsoftware.core.ipw80dh e) : base(e) { }
  }

}//end of namespace
