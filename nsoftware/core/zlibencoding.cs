/*
 * Decompresses a zlib-wrapped deflate stream. The header is checked either in the constructor or
 * on the first read, and each decompressed chunk feeds a running Adler-32. readTrailer then
 * compares the stream's four trailing bytes against that checksum.
 */
using nsoftware.core;
using nsoftware.core.j2cs;
using System.IO;

namespace nsoftware.core {
internal class zlibencoding : httpencoder {

  private Adler32 checksumCalculator;

  public zlibencoding(j2cs.Stream underlying) : this(underlying, true) {}

  private bool zlibHeaderRead = false;

  /// <summary>
  /// Passing false defers header parsing until the first read call.
  /// </summary>
  public zlibencoding(j2cs.Stream underlying, bool readHeader) : base(underlying, new Inflater(), 4096) {
	checksumCalculator = new Adler32();
    if (readHeader) this.readHeader();
  }

  private void readHeader() {
	int cmf = inStream.read();
	int flg;
	bool ok = !(cmf == -1);
	if (!ok) throw new IOException("The ZLIB header is invalid.");

	flg = inStream.read();
	ok = !(flg == -1);
	if (!ok) throw new IOException("The ZLIB header is invalid.");

	// The low nibble of CMF is the compression method, and 8 means deflate.
	ok = (cmf & 15) == 8;
	if (!ok) throw new IOException("Unsupported compression algorithm, or stream is not in zlib format.");

	// A CMF of at most 127 keeps the window-size nibble at 7 or below, which allows at most a 32
	// KB window.
	ok = cmf <= 127;
	if (!ok) throw new IOException("Unsupported LZ77 window size.");

	ok = !((flg & 32) == 32);
	if (!ok) throw new IOException("Dictionaries are not supported.");

	// Example: CMF 0x78 and FLG 0x9C give 30720 + 156 = 30876, which is 31 × 996, so the check
	// passes.
	ok = ((cmf << 8) + flg) % 31 == 0;
	if (!ok) throw new IOException("FCHECK value is incorrect.");

	zlibHeaderRead = true;
  }

  public override int read(byte[] buf, int off, int len) {
	if (!zlibHeaderRead) readHeader();
	int numRead = base.read(buf, off, len);
    // Add the bytes read to the checksum.
    checksumCalculator.update(buf, off, numRead);

	return numRead;
  }

  protected internal override void readTrailer() {
    byte[] checksum = readBytes(TRAILERSIZE);
	byte[] b = checksum;
    byte[] expected = checksumCalculator.getBytes();
    int i = 0;
    // A mismatch at any byte position rejects the stream.
    while (i < b.Length) {
      bool ok = b[i] == expected[i];
      if (!ok) throw new ChecksumException("The Adler-32 checksum is incorrect.");
      i++;
    }
  }

  private static int TRAILERSIZE = 4;
}
}
