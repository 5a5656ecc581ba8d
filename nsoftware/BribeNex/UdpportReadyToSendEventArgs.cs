/*
 * Signal-only event data: the class declares no members, so handlers receive nothing beyond
 * EventArgs.
 */
namespace nsoftware.BribeNex {
using System;

  public class UdpportReadyToSendEventArgs : EventArgs {
  } // UdpportReadyToSendEventArgs
}
