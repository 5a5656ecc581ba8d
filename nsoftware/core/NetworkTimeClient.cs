/*
 * Sends one request to a time server and blocks until the reply handler ca stores the result.
 * Protocol 1 sends a 48-byte packet on port 123, and protocol 0 sends a short text on port 37. ca
 * reads a 32-bit count of seconds from 1900-01-01 and formats it as UTC and local time strings.
 * Action 2 also sets the machine clock. currentAction is shared between the caller and ca and
 * marks a request in progress.
 */
namespace nsoftware.core {
using System;
using System.Globalization;
using nsoftware.core.j2cs;


internal class NetworkTimeClient : ipw80a5
{
  /// <summary>
  /// Only 0 or 1, enforced by b(int), which also resets the port.
  /// </summary>
  protected internal int protocol = 0;
  /// <summary>
  /// 0 when idle; 1 or 2 while a request runs.
  /// </summary>
  private int currentAction = 0;
  private string utcTime = "";
  private string localTime = "";
  private int remotePort = 37;
  private string timeServer = "clock.nist.gov";
  /// <summary>
  /// Errors passed to ck go to this owner, and are dropped when the creator was not an ipw80c0.
  /// </summary>
  private ipw80c0 owner = null;

  public NetworkTimeClient(object obj, object obj1) : base(obj, obj1) {
    if(obj is ipw80c0)
      owner = (ipw80c0)obj;
  }

  public void f()
  {
    c(2);
  }

  public void e()
  {
    c(1);
  }

  internal void au()
  {
    // Clearing the results makes the wait loop in PerformAction wait for a fresh reply instead of
    // returning the previous one.
    utcTime = localTime = "";
    base.au();
  }

  internal override void bu()
  {
    lock(((ipw80fk) (this)).t)
    {
      base.bu();
      utcTime = localTime = "";
      ipw80b.a(((ipw80fk) (this)).t);
    }
  }

  public bool a()
  {
    return currentAction == 0;
  }

  public void c(int action)
  {
    PerformAction(action);
  }

  private void PerformAction(int action)
  {
    // Action 0 goes to bu and does not send a request.
    if(action == 0) {
      bu();
    } else {
      lock(((ipw80fk) (this)).t)
      {
        // The busy check and the claim share one lock, so two callers cannot both start a request.
        if(currentAction != 0) {
          throw new ipw80dh(1000, "Control is busy performing current action.");
        }
        au();
        currentAction = action;
      }
      l(remotePort);
      f(timeServer);
      ipw80a6 bytearraystream = new ipw80a6();
      try {
        if(protocol == 1) {
          bytearraystream.a((byte)27);
          for(int j = 1; j < 48; j++)
            bytearraystream.a((byte)0);

        } else {
          bytearraystream.e(ipw80fa.c("time?"));
        }
        // Reply handling sees currentAction, so it is set before the request is sent.
        e(true);
        a(bytearraystream.f());
        lock(((ipw80fk) (this)).t)
        {
          // Waits in dd() under the lock until ca fills utcTime; a short or absent reply keeps it
          // waiting.
          while(utcTime.Length == 0)
            dd();
        }
      } finally {
        // Runs even if sending or waiting throws, so later calls are not rejected as busy.
        currentAction = 0;
        e(false);
      }
    }
  }

  public string d()
  {
    return localTime;
  }

  public string h()
  {
    return utcTime;
  }

  public int b()
  {
    return remotePort;
  }

  public void d(int port)
  {
    remotePort = port;
  }

  public string c()
  {
    return timeServer;
  }

  public void a(string s)
  {
    timeServer = s;
  }

  public int g()
  {
    return protocol;
  }

  public void b(int value)
  {
    if(value < 0 || value > 1) {
      throw new ipw80dh(202, "Invalid Protocol.");
    }
    protocol = value;
    if(value == 1)
    {
      d(123);
    } else
      d(37);
  }

  public override void ck(int code, string s)
  {
    if(owner != null) {
      owner.a(code, s);
    }
  }

  public override void ca(byte[] abyte0, string s, int port)
  {
    int j = 0;
    if(protocol == 1)
      j = 40;
    // Protocol 1 needs at least 44 bytes, because the seconds field sits at offset 40; protocol 0
    // needs 4.
    if(abyte0 == null || abyte0.Length < j + 4)
      return;
    try
    {
      e(false);
    }
    catch(ipw80dh)
    {
    }
    // The mask keeps the value unsigned, so an int of -1 becomes 4294967295 seconds.
    long l = ipw80fa.f(abyte0, j, 4) & 0xffffffffL;

    CultureInfo culture = new CultureInfo("en-US", false);
    DateTime c2 = new DateTime(1900, 1, 1, 0, 0, 0, 0, culture.Calendar);
    // For example, l = 3600 gives 1900-01-01 01:00:00.
    c2 = c2.AddMilliseconds((double)(l * 1000L));
    DateTime c3 = c2.ToLocalTime();
    try {
      if(currentAction == 2)
      {
        nsoftware.Sys.Internal.Private.CSystemTime.SetSystemTime(c3);
      }
    } catch (Exception ex) {
      string s2 = "Could not set system time: " + ipw80dh.a(ex);
      ag(new ipw80dh(700, s2));
    }
    utcTime = c2.ToString("MM/dd/yyyy HH:mm:ss");
    localTime = c3.ToString("MM/dd/yyyy HH:mm:ss");
  }

}

}
