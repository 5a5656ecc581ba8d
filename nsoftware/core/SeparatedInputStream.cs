/*
 * Splits a base stream into parts at each occurrence of a separator byte sequence, reading through
 * a buffer that starts at 20000 bytes. Reads return data up to the next separator, then return -2
 * once while skipping the separator bytes, then continue. separatorIndex holds the next match in
 * the buffer. refillLimit marks where a separator could cross the buffer end, and the buffer is
 * refilled there before scanning further. Once the base stream reports -1, the remaining buffered
 * bytes are returned without any separator checks.
 */
namespace nsoftware.core {
using System.IO;
using nsoftware.core.j2cs;

internal class SeparatedInputStream : ipw80w {
  private ipw80w baseStream;  //base input stream

  private byte[] separator;
  private bool sourceOpen = true;

  private int bufferSize = 20000;
  private int totalRead = 0;
  private int position = 0;
  /// <summary>
  /// Lies beyond any index of the empty buffer, so no boundary is reported before the first search.
  /// </summary>
  private int separatorIndex = 20001;
  private int refillLimit = 0;
  private int dataLength = 0;
  private byte[] buffer = new byte[20000];
  internal IOException pendingError = null;

  internal SeparatedInputStream(ipw80w source, byte[] partSeparator) {
    baseStream = source;
    separator = partSeparator;
  }

  private void FindSeparator() {
    // For example, dataLength 100 and a 4-byte separator give 97; a match starting there would
    // need bytes that are not read yet.
    refillLimit = dataLength - separator.Length + 1;
    int l = ipw80a6.b(buffer, separator, position, dataLength);
    // With no match, the index is set past the data so position never equals it.
    separatorIndex = l != -1 ? l : dataLength + 1;
  }

  internal void SetSeparator(byte[] newSeparator) {
    separator = newSeparator;
    // Refills first when the new separator would not fit in the unread bytes.
    if (position + newSeparator.Length > dataLength)
      Refill();
    FindSeparator();
  }

  private void Refill() {
    // Moves the unread tail to the front, then fills the rest of the buffer from the base stream.
    int l = dataLength - position;
    nsoftware.core.j2cs.ipw80b.a(buffer, position, buffer, 0, l);
    refillLimit -= position;
    position = 0;
    try {
      int m = baseStream.bl(buffer, l, bufferSize - l);
      // A -1 from the base stream ends separator scanning and adds no bytes.
      if (!(sourceOpen = m != -1))
        m = 0;
      dataLength = l + m;
      totalRead += m;
    }
    catch (IOException n) {
      // The error is thrown by the next bm or bl call, not here.
      pendingError = n;
    }
  }

  private void Grow(int size) {
    int l = dataLength - position;
    byte[] m = buffer;
    // bufferSize also changes, so later refills use the new size.
    buffer = new byte[bufferSize = size];
    nsoftware.core.j2cs.ipw80b.a(m, position, buffer, 0, l);
    position = 0;
    try {
      int n = baseStream.bl(buffer, l, size - l);
      if (!(sourceOpen = n != -1))
        n = 0;
      dataLength = l + n;
      totalRead += n;
    }
    catch (IOException o) {
      pendingError = o;
    }
  }

  public override int bm() {
    if (pendingError != null)
      throw pendingError;
    if (!sourceOpen)
      return position < dataLength ? buffer[position++] : -1;
    if (position == separatorIndex) {
      position += separator.Length;
      FindSeparator();
      return -2;
    }
    if (position == refillLimit) {
      Refill();
      FindSeparator();
      // Retries after a refill, since the separator or data position may have changed.
      return bm();
    }
    return buffer[position++];
  }

  public override int bl(byte[] destination, int offset, int count) {
    if (pendingError != null)
      throw pendingError;
    if (!sourceOpen) {
      int l = count >= dataLength - position ? dataLength - position : count;
      if (l == 0)
        return -1;
      nsoftware.core.j2cs.ipw80b.a(buffer, position, destination, offset, l);
      position += l;
      return l;
    }
    if (position == separatorIndex) {
      position += separator.Length;
      FindSeparator();
      return -2;
    }
    // Stops short at the separator, e.g. position 10, separatorIndex 15 and count 100 return 5
    // bytes; the next call returns -2.
    if (position + count >= separatorIndex && separatorIndex < dataLength) {
      int m = separatorIndex - position;
      nsoftware.core.j2cs.ipw80b.a(buffer, position, destination, offset, m);
      position = separatorIndex;
      return m;
    }
    // Makes room for count bytes plus a full separator so a match cannot be split, then retries.
    if (position + count + separator.Length > dataLength) {
      Grow(count + separator.Length);
      FindSeparator();
      return bl(destination, offset, count);
    }
    if (position + count > refillLimit) {
      Refill();
      FindSeparator();
      return bl(destination, offset, count);
    }
    nsoftware.core.j2cs.ipw80b.a(buffer, position, destination, offset, count);
    position += count;
    return count;
  }

  internal string ReadAllAsString(ipw80dj decoder) {
    byte[] byte0 = new byte[20000];
    ipw80a6 bytearraystream = new ipw80a6();
    try {
      // Stops at the first negative result, which is either a separator or the end.
      for (int i = t(byte0); i >= 0; i = t(byte0))
        bytearraystream.c(byte0, 0, i);
      return decoder.a(bytearraystream.f());
    }
    catch (IOException ioexception) {
      throw new ipw80dh(ioexception);
    }
  }

  internal byte[] ReadAll() {
    byte[] byte0 = new byte[20000];
    ipw80a6 bytearraystream = new ipw80a6();
    try {
      for (int i = t(byte0); i >= 0; i = t(byte0))
        bytearraystream.c(byte0, 0, i);
      return bytearraystream.f();
    }
    catch (IOException ioexception) {
      throw new ipw80dh(ioexception);
    }
  }

  internal long BytesConsumed() {
    // For example, 20000 bytes taken from the base stream with 500 still unread gives 19500.
    return totalRead - (dataLength - position);
  }

  internal bool SkipPart() {
    byte[] byte0 = new byte[20000];
    int i;
    try {
      while ((i = t(byte0)) >= 0) ;
    }
    catch (IOException) {
      throw new ipw80dh(305, "Could not read file.");
    }
    // True when the part ended at a separator, and false when the stream ended.
    return i == -2;
  }


    public override void b6() {
        baseStream.b6();
    }
}

}
