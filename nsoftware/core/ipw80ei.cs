/*
 * Speaks the Telnet protocol over a connection. The send helpers wrap commands as IAC (255)
 * sequences: DO 253, DONT 254, WILL 251, WONT 252, and subnegotiation 250 … 240. cz parses
 * received bytes with a parseState that survives between calls, tracking each data run as
 * chunkStart/chunkLength in input and joining runs in pending when an escaped 255 splits them.
 * Each run is delivered through d before the next command is reported, and every notice goes to
 * the owner only when it is an ipw80cf.
 */
namespace nsoftware.core
{
	internal class ipw80ei : ipw80fp
	{
		public ipw80ei(object owner, object context) : base(owner, context)
		{
			if (owner is ipw80cf) listener = (ipw80cf)(owner);
			try
			{
			// 992 is the telnets port and 23 the Telnet port; an ipw80dh from v is swallowed so
			// construction still completes.
			v(owner is ipw80fe ? 992 : 23);
			}
			catch (ipw80dh)
			{
			}
		}
		public void a(string text)
		{
			a0(text);
			base.d(true);
		}
		public void a(byte[] buffer, int offset, int count)
		{
			c(buffer, offset, count);
		}
		/// <summary>
		/// c, d, f and m use this for DO, DONT, WILL and WONT.
		/// </summary>
		public void a(byte command, byte option)
		{
			byte[] packet;
			packet = new byte[]{255, command, option};h(packet);
		}
		public void a(bool value)
		{
			passThrough = value;
		}
		public bool b()
		{
			return passThrough;
		}
		public void e(byte[] buffer)
		{
			a(buffer, 0, buffer.Length);
		}
		public void j(int command)
		{
			byte[] packet;
			packet = new byte[]{255, (byte)(command)};h(packet);
		}
		public void c(int option)
		{
			a((byte)(253), (byte)(option));
		}
		public void d(int option)
		{
			a((byte)(254), (byte)(option));
		}
		public void f(int option)
		{
			a((byte)(251), (byte)(option));
		}
		public void m(int option)
		{
			a((byte)(252), (byte)(option));
		}
		public void b(byte[] buffer)
		{
			b(buffer, 0, buffer.Length);
		}
		/// <summary>
		/// The payload goes between IAC SB and IAC SE through c, with no doubling of 255 bytes.
		/// </summary>
		public void b(byte[] buffer, int offset, int count)
		{
			byte[] header, trailer;
			header = new byte[]{255, 250};h(header);
			c(buffer, offset, count);
			trailer = new byte[]{255, 240};h(trailer);
		}
		/// <summary>
		/// Appends the current run to pending and leaves extra free bytes at the end for the caller
		/// to fill; with no pending and nothing to add, pending stays null, so FlushPending sends
		/// nothing.
		/// </summary>
		private void GrowPending(int extra)
		{
			byte[] grown = null;
			if (pending != null)
			{
				grown = new byte[pending.Length + chunkLength + extra];
				j2cs.ipw80b.a(pending, 0, grown, 0, pending.Length);
				j2cs.ipw80b.a(input, chunkStart, grown, pending.Length, chunkLength);
			}
			else
			 if (chunkLength + extra > 0)
			{
				grown = new byte[chunkLength + extra];
				j2cs.ipw80b.a(input, chunkStart, grown, 0, chunkLength);
			}
			pending = grown;
		}
		private void FlushPending()
		{
			GrowPending(0);
			if (pending != null)
			{
				d(pending);
				pending = null;
			}
		}
		/// <summary>
		/// chunkStart restarts at 0 on each call while parseState carries over, so a command split
		/// across calls resumes. Trace for [65,255,255,66] in state 1: 65 grows the run, 255 moves
		/// to state 2, the second 255 copies the run plus one 255 into pending and restarts at 66,
		/// and the final FlushPending delivers [65,255,66] once.
		/// </summary>
		public override void cz(byte[] data, bool flag)
		{
			chunkStart = chunkLength = 0;
			pending = null;
			input = data;
			int index = 0;
			while (index < data.Length)
			{
				if (passThrough)
				{
					// passThrough is checked on every byte, so once it is set the bytes from
					// chunkStart on are delivered unparsed.
					byte[] rest = new byte[data.Length - chunkStart];
					j2cs.ipw80b.a(data, chunkStart, rest, 0, rest.Length);
					d(rest);
					return;
				}
				byte current = data[index];
				switch (parseState)
				{
					case 1:
					if (current == 255)
					{
						// Leaves the run as it is; the next state saves it before moving
						// chunkStart past the IAC sequence.
						parseState = 2;
					}
					else
					{
						chunkLength++;
					}
					break;
					case 2:
					if (current == 255)
					{
						GrowPending(1);
						pending[pending.Length - 1] = 255;
						chunkStart = index + 1;
						chunkLength = 0;
						parseState = 1;
					}
					else
					{
						// Data before the command is delivered first, so the listener sees data
						// and commands in arrival order.
						FlushPending();
						chunkStart = index + 1;
						chunkLength = 0;
						if (current == 253)
						{
							parseState = 5;
						}
						else
						 if (current == 254)
						{
							parseState = 6;
						}
						else
						 if (current == 251)
						{
							parseState = 7;
						}
						else
						 if (current == 252)
						{
							parseState = 8;
						}
						else
						 if (current == 250)
						{
							parseState = 3;
						}
						else
						{
							// Any other command byte after IAC is reported on its own through b.
							b((int)current);
							chunkStart = index + 1;
							chunkLength = 0;
							parseState = 1;
						}
					}
					break;
					// States 5 to 8 take the option byte that follows DO, DONT, WILL or WONT.
					case 5:
					e((int)current);
					chunkStart = index + 1;
					chunkLength = 0;
					parseState = 1;
					break;
					case 6:
					k((int)current);
					chunkStart = index + 1;
					chunkLength = 0;
					parseState = 1;
					break;
					case 7:
					i((int)current);
					chunkStart = index + 1;
					chunkLength = 0;
					parseState = 1;
					break;
					case 8:
					l((int)current);
					chunkStart = index + 1;
					chunkLength = 0;
					parseState = 1;
					break;
					// Inside a subnegotiation, bytes gather in the same run and pending buffers,
					// and IAC IAC adds a single 255.
					case 3:
					if (current == 255)
					 parseState = 4; else chunkLength++;
					break;
					case 4:
					if (current == 255)
					{
						GrowPending(1);
						pending[pending.Length - 1] = 255;
						chunkStart = index + 1;
						chunkLength = 0;
						parseState = 3;
					}
					else
					 if (current == 240)
					{
						// IAC SE delivers the gathered bytes through a(byte[]) rather than d; any
						// other byte after IAC is reported as error 4001 through f, and the rest
						// of the input is dropped.
						GrowPending(0);
						if (pending != null)
						{
							a(pending);
							pending = null;
						}
						chunkStart = index + 1;
						chunkLength = 0;
						parseState = 1;
					}
					else
					{
						((ipw80fk)this).f(new ipw80dh(4001, "Invalid server response."));
						return;
					}
					break;
				}
				index++;
			}
			FlushPending();
		}
		public virtual void b(int command)
		{
			if (listener != null) listener.a(command);
		}
		public override void cw(int code, string description)
		{
			if (listener != null)
			{
				listener.a(code, description);
			}
		}
		public override void cx(string host, int port, string address, string extra)
		{
			if (listener != null)
			{
				listener.a(host, port, address);
			}
		}
		public override void cy(int code, string description)
		{
			if (listener != null)
			{
				listener.b(code, description);
			}
		}
		public virtual void d(byte[] data)
		{
			if (listener != null) listener.a(data);
		}
		public virtual void e(int option)
		{
			if (listener != null) listener.b(option);
		}
		public virtual void k(int option)
		{
			if (listener != null) listener.c(option);
		}
		public override void ck(int code, string description)
		{
			if (listener != null) listener.c(code, description);
		}
		public override void bx()
		{
			base.bx();
			if (listener != null) listener.a();
		}
		public virtual void a(byte[] data)
		{
			if (listener != null) listener.b(data);
		}
		public virtual void i(int option)
		{
			if (listener != null) listener.d(option);
		}
		public virtual void l(int option)
		{
			if (listener != null) listener.e(option);
		}
		private int chunkStart;
		private int chunkLength;
		private byte[] pending;
		private byte[] input;
		private int parseState = 1;
		private bool passThrough = false;
		private ipw80cf listener = null;
	}
}
