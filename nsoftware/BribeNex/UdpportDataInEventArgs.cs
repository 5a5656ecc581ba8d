/*
 * Event data for a received datagram: the payload bytes plus the sender's address and port. Code
 * inside this assembly fills these through the internal fields.
 */
namespace nsoftware.BribeNex {
using System;

  public class UdpportDataInEventArgs : EventArgs {

    internal Byte[] _DatagramB = null;
    public Byte[] DatagramB { get { return _DatagramB; } }
    /// <summary>
    /// Converted from DatagramB through ipw80f.a on every read.
    /// </summary>
    public String Datagram { get { return nsoftware.core.j2cs.ipw80f.a(DatagramB); } }

    internal String _SourceAddress = null;
    public String SourceAddress { get {return _SourceAddress;} }

    internal int _SourcePort = 0;
    public int SourcePort { get {return _SourcePort;} }

  } // UdpportDataInEventArgs
}
