/*
 * Wraps another stream so reads stop after len bytes, or never stop when len is -1. A non-matching
 * result or an IOException from the constructor's u(off) call is kept and thrown on the first byte
 * read.
 */
namespace nsoftware.core {
using System.IO;
using nsoftware.core.j2cs;



internal class BoundedInputStream : ipw80w
{
  private ipw80w source;
  private long remaining;
  private IOException pendingError = null;
  private bool closeSource = true;

  internal BoundedInputStream(ipw80w inp, long off, long len, bool closeInner) {
    source = inp;
    try {
      if(inp.u(off) != off) pendingError = new IOException();
    } catch (IOException e) {
      pendingError = e;
    }
    remaining = len;
    closeSource = closeInner;
  }

  public override int bl(byte[] abyte0, int i, int j) {
    // Clamps j so the loop cannot write past the array, e.g. Length 10, i 8, j 5 gives j 2.
    if(i + j > abyte0.Length) j = abyte0.Length - i;

    int k;
    int l;
    // Returns the count copied, which is 0 rather than -1 once the limit is reached.
    for(k = 0; k < j && (l = bm()) != -1; k++)
      abyte0[i++] = (byte)l;

    return k;
  }

  public override int bm()
  {
    if(pendingError != null) throw pendingError;
    // A length of -1 means no limit.
    if(remaining == -1) return source.bm();
    if(remaining > 0) {
      remaining--;
      return source.bm();
    }
    return -1;
  }

    public override void b6() {
        // b6 reaches the source only when closeInner was true.
        if (closeSource) source.b6();
    }
}

}
