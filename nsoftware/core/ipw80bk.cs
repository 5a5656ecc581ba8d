/*
 * Runs a TCP listener for subclasses. b(true) picks the local address, then creates and binds the
 * socket, stepping through an optional port range when a bind fails. It then starts AcceptLoop on
 * its own thread and waits until that thread sets rn. Each accepted socket goes to a new ipw80cq
 * with this object and the lock t. e() clears rn, closes the socket and waits until AcceptLoop has
 * released it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

#pragma warning disable 0168

namespace nsoftware.core{
internal abstract class ipw80bk: ipw80cr
{
  public abstract bool ah(Socket socket);

  public Thread rj = null;
  private Socket listenSocket = null;
  /// <summary>
  /// True asks for ExclusiveAddressUse when the socket is made, false for ReuseAddress; set through
  /// BindExclusively.
  /// </summary>
  protected internal bool rl = true;
  protected internal int rm = 0;
  /// <summary>
  /// True while AcceptLoop runs; b() and e() poll it, and y() and z() use it to choose the live
  /// socket over configured values.
  /// </summary>
  protected internal bool rn = false;
  protected internal bool ro = false;
  private string portRange = ipw80fk.eo;
  /// <summary>
  /// -1 means no port from portRange has been chosen yet; otherwise it holds the port last tried or
  /// bound, so a later b(true) starts there.
  /// </summary>
  private int currentPort = -1;

  internal ipw80bk(object owner):base(null, owner)
  {
    return;
  }

  /// <summary>
  /// For each of the four names, a true setting.a() returns the current value and otherwise the
  /// value carried by setting is applied; other names go to the base class.
  /// </summary>
  protected internal override string cf(ipw80an setting)
  {
    if(setting.a("InBufferSize"))
    {
      if (setting.a())
        return ipw80fk.eo + cp();
      g(setting.b());
    }
    else if(setting.a("OutBufferSize"))
    {
      if (setting.a())
        return ipw80fk.eo + c1();
      h(setting.b());
    }
    else if(setting.a("BindExclusively"))
    {
      if (setting.a())
        return ipw80fk.eo + f();
      c(setting.d());
    }
    else if(setting.a("UseIPv6"))
    {
      if (setting.a())
        return ipw80fk.eo + d();
      a(setting.d());
    }
    else
    {
      return base.cf(setting);
    }
    return ipw80fk.eo;
  }

  public override int y()
  {
    lock(t){
      return rn ? ipw80b.d(listenSocket) : base.y();
    }
  }

  public override string z()
  {
    lock(t){
      if (rn)
      {
        return ipw80b.c(listenSocket);
      }
      if (base.z() != null && base.z().Length > 0)
      {
        return base.z();
      }
      return c();
    }
  }

  protected internal virtual string c()
  {
    return ipw80b.a();
  }

  public void c(bool exclusive)
  {
    rl = exclusive;
  }

  public bool f()
  {
    return rl;
  }

  public void a(bool useIPv6)
  {
    ro = useIPv6;
  }

  public bool d()
  {
    return ro;
  }

  /// <summary>Gets the local port range.</summary>
  public string b()
  {
    return portRange;
  }
  
  /// <summary>Sets the local port range.</summary>
  public void a(string range)
  {
    // Resetting makes the next b(true) start again from the first entry of the range.
    currentPort = -1;
    portRange = range == null ? ipw80fk.eo : range;
  }

  public virtual void b(bool listen)
  {
    if (listen)
    {
      if (rn)
      {
        e();
      }
      IPAddress address = null;
      string host = z();
      int port = y();
      try
      {
        address = ro ? IPAddress.IPv6Any : IPAddress.Any;
        if (host.Length > 0)
        {
          if (string.Compare(host, "localhost", true) != 0)
          {
            IPHostEntry entry = Dns.GetHostByName(host);
            if (entry.AddressList.Length > 0)
            {
              // Stops at the first address of the wanted family; if none matches, the last address
              // in the list is used.
              for (int i = 0; i < entry.AddressList.Length; i++)
              {
                address = entry.AddressList[i];
                if (entry.AddressList[i].AddressFamily == (ro ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork))
                  break;
              }
            }
          }
        }
        listenSocket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        if (rl)
        {
          listenSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ExclusiveAddressUse, 1);
        }
        else
        {
          listenSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
        }
      }
      catch(Exception ex)
      {
        listenSocket = null;
        string message = "Could not create server socket: " + ipw80dh.a(ex);
        throw new ipw80dh(0, message);
      }
      if (portRange != null && portRange.Length > 0)
      {
        // The first listen with a range starts at NextPort(range, -1), the lower bound of the
        // first valid entry.
        if (currentPort == -1)
        {
          currentPort = NextPort(portRange, currentPort);
        }
        port = currentPort;
      }
      while (true)
      {
        try
        {
          listenSocket.Bind(new IPEndPoint(address, port));
          listenSocket.Listen(rm == 0 ? 50 : rm);
          currentPort = port;
          break;
        }
        catch(Exception ex)
        {
          string message = "Could not bind server socket: " + ipw80dh.a(ex);
          // With no range, or once NextPort returns -1, the failure ends with code 700; otherwise
          // ck reports it and the loop retries on the next port.
          if (portRange == null || portRange.Length == 0 || ((currentPort = NextPort(portRange, currentPort)) == -1))
          {
            listenSocket = null;
            throw new ipw80dh(700, message);
          }
          port = currentPort;
          ck(0, message);
        }
      }
      rj = new Thread(new ThreadStart(this.AcceptLoop));
      rj.Start();
      // Spins until AcceptLoop sets rn, so b(true) returns only once accepting has begun.
      while (!rn)
      {
        dd();
      }
      return;
    }
    if (rn)
    {
      e();
    }
  }

  /// <summary>
  /// Entries are taken at commas and their bounds at hyphens, and entries that fail to parse are
  /// skipped. An entry whose low bound exceeds current yields that bound; otherwise it yields
  /// current + 1 while current is below its high bound. With 5000-5002,6000: -1 gives 5000, 5000
  /// gives 5001, 5002 gives 6000, and 6000 gives -1.
  /// </summary>
  private static int NextPort(string range, int current)
  {
    string[] parts = ipw80fa.a(range, ",", true);
    for (int i = 0; i < parts.Length; i++)
    {
      string[] bounds;
      int low, high;
      if (parts[i].Length == 0)
      {
        continue;
      }
      bounds = ipw80fa.a(parts[i], "-", true);
      low = 0;
      high = 0;
      try
      {
        if (bounds.Length > 0)
        {
          low = int.Parse(bounds[0]);
          if (low > current)
          {
            return low;
          }
        }
        if (bounds.Length > 1)
        {
          high = int.Parse(bounds[1]);
          if (current < high)
          {
            return current + 1;
          }
        }
      }
      catch(Exception)
      {
      }
    }
    return -1;
  }

  protected internal void e()
  {
    rn = false;
    if (listenSocket != null)
    {
      try
      {
        // Closing the socket makes the blocked Accept throw, after which AcceptLoop sees rn false
        // and leaves.
        listenSocket.Shutdown(SocketShutdown.Receive);
      }
      catch(SocketException){}
      try
      {
        listenSocket.Close();
      }
      catch(IOException){}
      // Waits until AcceptLoop has cleared listenSocket, so a following b(true) does not overlap
      // the old thread.
      while (listenSocket != null)
      {
        dd();
      }
    }
  }

  private void AcceptLoop()
  {
    rn = true;
    while (rn)
    {
      try
      {
        Socket client = listenSocket.Accept();
        new ipw80cq(client, this, t);
      }
      catch(Exception){}
    }
    lock(t){
      listenSocket = null;
      ipw80b.a(t);
    }
    rj = null;
  }
}}
