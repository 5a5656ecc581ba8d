/*
 * Holds the Ipport exception type and the argument classes for its connection, data, error and
 * send-readiness events. They follow the Ipmonitor pattern: read-only public properties backed by
 * internal fields that code in this assembly sets before raising an event. The exception wraps an
 * ipw80dh through its internal constructor.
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
  public class BribeNexIpportException : BribeNexException 
  {

    /// <summary>
    /// Constructors for the exception object
    /// </summary>
    public BribeNexIpportException() : base() { }
    public BribeNexIpportException(String msg) : base(msg) { }
    public BribeNexIpportException(String msg, Exception e) : base(msg, e) { }
    /// <summary>
    /// Required so that this Serializable type can be rebuilt during deserialization.
    /// </summary>
    protected BribeNexIpportException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // No extra fields, so only the base data is stored.
      base.GetObjectData(info, context);
    }

    /// <summary>
    /// Internal, so only code in this assembly can wrap an ipw80dh this way.
    /// </summary>
    internal BribeNexIpportException(ipw80dh e) : base(e) {}
  }

  public class IpportConnectedEventArgs : EventArgs
  {
    public int StatusCode
    {
      get { return _StatusCode; }
    }

    public string Description
    {
      get { return _Description; }
    }

    //
    // Private Members
    //
    internal int _StatusCode = 0;
    internal string _Description = null;
  }

  /// <summary>
  /// Adds ConnectionEvent to the status code and description that the connected and disconnected
  /// arguments carry.
  /// </summary>
  public class IpportConnectionStatusEventArgs : EventArgs
  {
    public string ConnectionEvent
    {
      get { return _ConnectionEvent; }
    }

    public int StatusCode
    {
      get { return _StatusCode; }
    }

    public string Description
    {
      get { return _Description; }
    }

    //
    // Private Members
    //
    internal string _ConnectionEvent = null;
    internal int _StatusCode = 0;
    internal string _Description = null;
  }

  public class IpportDataInEventArgs : EventArgs
  {
    public byte[] TextB
    {
      get { return _TextB; }
    }

    public string Text
    {
      // Computed from TextB through ipw80f.a on every read.
      get {return nsoftware.core.j2cs.ipw80f.a(TextB);}
    }

    public bool EOL
    {
      get { return _EOL; }
    }

    //
    // Private Members
    //
    internal byte[] _TextB = null;
    internal bool _EOL = false;
  }

  public class IpportDisconnectedEventArgs : EventArgs
  {
    public int StatusCode
    {
      get { return _StatusCode; }
    }

    public string Description
    {
      get { return _Description; }
    }

    //
    // Private Members
    //
    internal int _StatusCode = 0;
    internal string _Description = null;
  }

  public class IpportErrorEventArgs : EventArgs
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
    internal string _Description = null;
  }

  /// <summary>
  /// Carries no data; the event firing is its whole message.
  /// </summary>
  public class IpportReadyToSendEventArgs : EventArgs
  {
  }
}
