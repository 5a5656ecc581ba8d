/*
 * Event data for an error: a numeric code and a description, which stay 0 and null unless set
 * internally.
 */
namespace nsoftware.BribeNex {
using nsoftware.core;
using System;

  public class UdpportErrorEventArgs : EventArgs {

    internal int _ErrorCode = 0;
    public int ErrorCode { get {return _ErrorCode;} }

    internal String _Description = null;
    public String Description { get {return _Description;} }

  } // UdpportErrorEventArgs
}
