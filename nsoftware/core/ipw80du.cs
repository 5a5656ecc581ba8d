/*
 * Reads from another ipw80w stream through its own buffer and doubles each '.' (byte 46) that
 * starts a line, where a line starts at the beginning of the stream or after a LF (byte 10).
 */
namespace nsoftware.core
{
	internal class ipw80du : j2cs.ipw80w
	{
		private byte[] buffer = new byte[0];

		private int position = 0;

		private int available = 0;

		private bool atLineStart = true;

		internal j2cs.ipw80w source;

		internal ipw80du(j2cs.ipw80w inner)
		{
			source = inner;
		}

		public override int bm()
		{
			byte[] single = new byte[1];
			return (bl(single, 0, 1) != -1) ? (single[0] & 0xFF) : (-1);
		}

		public override int bl(byte[] target, int offset, int count)
		{
			// When more is asked for than is buffered, the leftover bytes move to the front of a
			// new array sized to the request and the rest is read from source; -1 is returned only
			// when source ends with nothing left.
			if (count > available)
			{
				byte[] previous = buffer;
				buffer = new byte[count];
				j2cs.ipw80b.a(previous, position, buffer, 0, available);
				int read = source.bl(buffer, available, count - available);
				if (read == -1)
				{
					if (available == 0)
					{
						return -1;
					}
				}
				else
				{
					available += read;
				}
				position = 0;
			}
			int written = 0;
			int end = position + available;
			while (written < count && position < end)
			{
				// A leading '.' is written once without advancing position, so the next pass
				// copies it again: "\n.x" reads as "\n..x".
				if (buffer[position] == 46 && atLineStart)
				{
					target[offset + written++] = 46;
					atLineStart = false;
				}
				else
				{
					atLineStart = (buffer[position] == 10);
					target[offset + written++] = buffer[position++];
				}
			}
			available = end - position;
			return written;
		}

		public override void b6()
		{
			source.b6();
		}
	}
}
