/*
 * Serves one data connection for an owner ipw80r. The mode set by a(int) decides whether cw
 * streams a local source out, opens a destination for incoming data, or lets received bytes or
 * text go to the owner. ah takes the first accepted socket and stops listening. cz routes each
 * received block by mode, and cy closes only owned streams, notifies the owner and resets the mode
 * to 0.
 */
using System;
using System.IO;
using System.Net.Sockets;

#pragma warning disable 0168

namespace nsoftware.core{
internal class ipw80bo: ipw80bk
{
  private ipw80r server = null;
  private long transferred = 0L;
  private int mode = 0;
  private nsoftware.core.j2cs.ipw80w inputStream = null;
  private nsoftware.core.j2cs.ipw80w outputStream = null;
  /// <summary>
  /// Whether cy may close the stream; taken from server.cr() when the owner supplied the stream.
  /// </summary>
  private bool ownsStream = true;
  private byte[] buffer = null;

  public ipw80bo(ipw80r owner, object parent):base(parent)
  {
    this.server = owner;
    ap(z());
    h(true);
  }

  public override void ag(Exception error)
  {
    server.ag(error);
  }

  public void a(int transferMode)
  {
    this.mode = transferMode;
    switch(transferMode)
    {
      case 1:
      case 2:
      case 3:
        h(false);
        k(ipw80fk.b);
        break;
      case 4:
      case 5:
        k(ipw80fk.l);
        h(true);
        break;
    }
  }

  public override bool ah(Socket socket)
  {
    a0(ipw80b.b(socket));
    v(ipw80b.a(socket));
    w(socket);
    
    // Stops the listener after the first accepted socket, so no further connection is taken.
    base.e();
    
    a(true, false);

    return true;
  }

  /// <summary>
  /// The first name gets .DATA plus the incremented counter aud before its last dot, or at its end
  /// if it has none, and the rest follow after ';'. With report.txt;b.txt and aud 2 the result is
  /// report.DATA3.txt;b.txt.
  /// </summary>
  internal void a()
  {
    if (this.server.p.vc == null)
    {
      return;
    }
    System.Text.StringBuilder names = new System.Text.StringBuilder();
    string[] files = this.server.p.vc.g;
    string first = files[0];
    int index = ++this.server.p.vc.aud;
    int dot = first.LastIndexOf('.');
    names.Append(first.Insert(dot < 0 ? first.Length : dot, ".DATA" + index));
    for (int i = 1; i < files.Length; i++)
    {
      names.Append(";").Append(files[i]);
    }
    this.p.e(names.ToString());
  }

  public override void cw(int code, string description)
  {
    if (this.server != null)
    {
      try
      {
        string startByte = this.server.t();
        // An empty start value means offset 0; otherwise it is parsed, and a FormatException
        // becomes error 202.
        long offset = (startByte != null && startByte.Length == 0) ? 0 : long.Parse(startByte);
        this.transferred = offset;
        switch(this.mode)
        {
          case 1:
            this.server.ch(1);
            break;
          case 3:
            this.outputStream = this.server.cf();
            if (this.outputStream == null)
            {
              // Without a stream from the owner a local one is opened from server.bv(), with the
              // second argument true when resuming at a non-zero offset.
              this.outputStream = new nsoftware.core.j2cs.ipw80p(server.bv(), offset > 0);
              this.ownsStream = true;
            }
            else
            {
              this.ownsStream = server.cr();
            }
            server.ch(1);
            break;
          case 2:
            this.inputStream = server.cj();
            if (this.inputStream == null)
            {
              this.inputStream = new nsoftware.core.j2cs.ipw80o(server.bv());
              this.ownsStream = true;
            }
            else
            {
              this.ownsStream = server.cr();
            }
            // Moves to the start offset before sending, and transferred already starts there.
            this.inputStream.u(offset);
            this.buffer = new byte [c1()];
            server.ch(0);
            // Sends blocks of up to c1() bytes until a read returns 0 or less, reporting the
            // running total to the owner after each.
            for (int count = this.inputStream.bl(buffer, 0, buffer.Length);
                count > 0;
                count = this.inputStream.bl(buffer, 0, buffer.Length))
            {
              c(buffer, 0, count);
              ((ipw80cn)this.server).w(count);
              this.transferred += count;
              this.server.ci(0, this.transferred, ipw80fk.b);
            }
            break;
        }
      }
      catch(FormatException ex)
      {
        string message = "Invalid StartByte: " + ipw80dh.a(ex);
        this.server.ag(new ipw80dh(202, message));
      }
      catch(IOException ex)
      {
        string message = "Could not open LocalFile: " + ipw80dh.a(ex);
        this.server.ag(new ipw80dh(303, message));
      }
      finally
      {
        // Mode 2 finishes with a(false, false) here, even after an error.
        if (this.mode == 2)
        {
          a(false, false);
        }
      }
    }
  }

  public override void cy(int code, string description)
  {
    switch(this.mode)
    {
    case 1:
      server.cj(1);
      break;
    case 3:
      try
      {
        // Only owned streams are closed; failures while closing are ignored so the owner is still
        // notified.
        if (this.outputStream != null && ownsStream)
        {
          this.outputStream.b6();
        }
        this.outputStream = null;
      }
      catch(Exception ex)
      {
      }
      server.cj(1);
      break;
    case 2:
      try
      {
        if (this.inputStream != null && ownsStream)
        {
          this.inputStream.b6();
        }
        this.inputStream = null;
      }
      catch(Exception ex)
      {
      }
      server.cj(0);
      break;
    }
    this.mode = 0;
  }

  public override void cz(byte[] data, bool isEol)
  {
    if (server != null)
    {
      ((ipw80cn)server).w(data.Length);
    }
    // Counts every block, whatever the mode, so progress stays a running total from the start
    // offset.
    transferred += data.Length;
    switch(mode)
    {
    case 3:
      try
      {
        this.outputStream.bc(data, 0, data.Length);
        this.server.ci(1, this.transferred, ipw80fk.b);
      }
      catch(IOException ex)
      {
        string message = "Can't write to LocalFile: " + ipw80dh.a(ex);
        throw new ipw80dh(304, message);
      }
      break;
    case 1:
      this.server.ci(1, this.transferred, data);
      break;
    case 4:
      this.server.a(ipw80fa.c(data), false);
      break;
    case 5:
      this.server.a(ipw80fa.c(data), true);
      break;
    }
  }

  public override void ck(int code, string description)
  {
    this.server.ck(code, description);
  }
}}
