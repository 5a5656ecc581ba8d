/*
 * Holds the Ipmonitor exception type and the argument classes that its callbacks fill in. Each
 * argument class exposes read-only properties over internal fields, which Ipmonitor assigns before
 * raising the matching event. BribeNexIpmonitorException provides the usual constructor set,
 * including the protected deserialization one, plus an internal constructor that wraps an ipw80dh.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using nsoftware.core;

namespace  nsoftware.BribeNex 
{

  [Serializable()]
  public class BribeNexIpmonitorException : BribeNexException 
  {

    /// <summary>
    /// Constructors for the exception object
    /// </summary>
    public BribeNexIpmonitorException() : base() { }
    public BribeNexIpmonitorException(String msg) : base(msg) { }
    public BribeNexIpmonitorException(String msg, Exception e) : base(msg, e) { }
    /// <summary>
    /// Required so that this Serializable type can be rebuilt during deserialization.
    /// </summary>
    protected BribeNexIpmonitorException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The class adds no fields, so only the base data is written.
      base.GetObjectData(info, context);
    }

    /// <summary>
    /// Ipmonitor uses this wherever an ipw80dh escapes a property setter or method.
    /// </summary>
    internal BribeNexIpmonitorException(ipw80dh e) : base(e) {}
  }

  public class IpmonitorErrorEventArgs : EventArgs
  {
    public int ErrorCode
    {
      get { return _ErrorCode; }
    }

    public string Description
    {
      get {return _Description;}
    }

    //
    // Private Members
    //
    internal int _ErrorCode = 0;
    /// <summary>
    /// Assigned by Ipmonitor before OnError is raised; on the handler-failure path the code is -1
    /// and the description is the wrapped message.
    /// </summary>
    internal string _Description = null;
  }

  public class IpmonitorIPAddressEventArgs : EventArgs
  {
    public string IpAddress
    {
      get { return _IpAddress; }
    }

    //
    // Private Members
    //
    internal string _IpAddress = null;
  }

  /// <summary>
  /// Per-packet data whose integer header fields come through unchanged from the engine callback.
  /// </summary>
  public class IpmonitorIPPacketEventArgs : EventArgs
  {
    public string SourceAddress
    {
      get { return _SourceAddress; }
    }

    public int SourcePort
    {
      get { return _SourcePort; }
    }

    public string DestinationAddress
    {
      get { return _DestinationAddress; }
    }

    public int DestinationPort
    {
      get { return _DestinationPort; }
    }

    public int IPVersion
    {
      get { return _IPVersion; }
    }

    public int TOS
    {
      get { return _TOS; }
    }

    public int Id
    {
      get { return _Id; }
    }

    public int Flags
    {
      get { return _Flags; }
    }

    public int Offset
    {
      get { return _Offset; }
    }

    public int TTL
    {
      get { return _TTL; }
    }

    public int Checksum
    {
      get { return _Checksum; }
    }

    public int IPProtocol
    {
      get { return _IPProtocol; }
    }

    public byte[] PayloadB
    {
      get { return _PayloadB; }
    }

    public string Payload
    {
      // Computed from PayloadB through ipw80f.a on every read; the result is not cached.
      get {return nsoftware.core.j2cs.ipw80f.a(PayloadB);}
    }

    //
    // Private Members
    //
    internal string _SourceAddress = null;
    /// <summary>
    /// Ipmonitor's packet callback assigns all thirteen of these fields before raising OnIPPacket.
    /// </summary>
    internal int _SourcePort = 0;
    internal string _DestinationAddress = null;
    internal int _DestinationPort = 0;
    internal int _IPVersion = 0;
    internal int _TOS = 0;
    internal int _Id = 0;
    internal int _Flags = 0;
    internal int _Offset = 0;
    internal int _TTL = 0;
    internal int _Checksum = 0;
    internal int _IPProtocol = 0;
    internal byte[] _PayloadB = null;
  }
}
