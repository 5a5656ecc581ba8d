/*
 * Runs TFTP transfers over UDP. A download sends a read request (opcode 1), then writes each DATA
 * block (opcode 3) to a local file or caller stream and acknowledges it. An upload sends a write
 * request (opcode 2), then DATA blocks, waiting for each ACK (opcode 4). PerformAction drives both
 * paths: a(byte), b(bool) and a(bool) build and send packets from the shared sendBuffer, while ca
 * takes each received packet and fills receiveBuffer, opcode and gotResponse for a(bool) to wait
 * on. Only one action runs at a time, guarded by currentAction under the lock on t.
 */
namespace nsoftware.core
{
	internal class ipw80a2 : ipw80a5
	{
		public ipw80a2(object owner, object context) : base(owner, context)
		{
			if (owner is ipw80fg)
			{
				listener = (ipw80fg)(owner);
			}
			aq(60);
		}
		/// <summary>
		/// e() runs a download (action 1) and o() an upload (action 2); both return only when
		/// PerformAction has finished.
		/// </summary>
		public void e()
		{
			i(1);
		}
		public void o()
		{
			i(2);
		}
		/// <summary>
		/// Setting a caller stream clears localFile to ipw80fk.eo, and e(string) with a non-empty
		/// name clears both streams, so a file name and a stream do not stay set together.
		/// </summary>
		public void b(j2cs.ipw80w stream)
		{
			downloadStream = stream;
			if (stream != null) localFile = ipw80fk.eo;
		}
		public void a(j2cs.ipw80w stream)
		{
			uploadStream = stream;
			if (stream != null) localFile = ipw80fk.eo;
		}
		/// <summary>
		/// Only CloseStreamAfterTransfer is handled here: when setting.a() is false the value from
		/// setting.d() is stored and ipw80fk.eo returned, otherwise the current flag is returned
		/// appended to ipw80fk.eo; every other setting goes to base.cf.
		/// </summary>
		protected internal override string cf(ipw80an setting)
		{
			if (setting.a("CloseStreamAfterTransfer"))
			{
				if (!setting.a())
				{
					closeStreamAfterTransfer = setting.d();
					return ipw80fk.eo;
				}
				else
				 return ipw80fk.eo + closeStreamAfterTransfer;
			}
			else
			 return base.cf(setting);
		}
		public string d()
		{
			return localFile;
		}
		public void e(string value)
		{
			localFile = ipw80fa.h(value);
			if (localFile.Length != 0)
			{
				downloadStream = null;
				uploadStream = null;
			}
		}
		public void d(string value)
		{
			remoteFile = (value != null) ? value : ipw80fk.eo;
		}
		public string b()
		{
			return remoteFile;
		}
		/// <summary>
		/// The resolved address is kept because ca drops any packet whose sender string differs
		/// from remoteAddress; a j2cs.ipw80d from resolving becomes error 102.
		/// </summary>
		public void a(string host)
		{
			f(host);
			try
			{
				remoteAddress = j2cs.ipw80q.a(host).ToString();
			}
			catch (j2cs.ipw80d)
			{
				throw new ipw80dh(102, "The RemoteHost address is invalid.");
			}
		}
		public string h()
		{
			return u();
		}
		public void d(int value)
		{
			// Negative counts are stored as 0, so a packet is sent once and never resent.
			maxRetransmits = value > 0 ? value : 0;
		}
		public int f()
		{
			return maxRetransmits;
		}
		public void b(int value)
		{
			timeoutSeconds = value;
		}
		public int g()
		{
			return timeoutSeconds;
		}
		public void e(int value)
		{
			serverPort = value;
		}
		public int c()
		{
			return serverPort;
		}
		public bool a()
		{
			return currentAction == 0;
		}
		public void i(int action)
		{
			PerformAction(action);
		}
		/// <summary>
		/// Action 0 calls bu() and returns without touching transfer state. The busy check and the
		/// write to currentAction share one lock, so two callers cannot both start; the second gets
		/// error 130. The finally block resets currentAction so a failed transfer does not leave
		/// the object busy.
		/// </summary>
		private void PerformAction(int action)
		{
			if (action == 0)
			{
				bu();
				return;
			}
			lock (((ipw80fk)this).t)
			{
				if (currentAction != 0)
				{
					throw new ipw80dh(130, "Busy performing current action.");
				}
				au();
				currentAction = action;
			}
			if (action != 0)
			{
				o(0);
				l(serverPort);
				base.e(true);
			}
			j2cs.ipw80w target = null, source = null;
			ipw80dh closeError = null;
			try
			{
			switch (action)
			{
				case 1:
				if (downloadStream == null)
				{
					if (localFile.Length == 0)
					throw new ipw80dh(126, "A valid local file must be provided for put operations.");
					try
					{
						target = new j2cs.ipw80p(localFile);
					}
					catch (System.IO.IOException ex)
					{
						string message = "Cannot open local file: " + ipw80dh.a(ex);
						throw new ipw80dh(127, message);
					}
				}
				else
				{
					target = downloadStream;
				}
				// Zero means no transfer port yet, so ca adopts the port of the first reply;
				// blockNumber 1 is the DATA block the read request must bring back, since ca only
				// accepts a reply whose block equals blockNumber.
				remoteTransferPort = 0;
				blockNumber = 1;
				a((byte)(1));
				if (opcode != 3) throw new ipw80dh(123, "Wrong response from server.");
				lock (((ipw80fk)this).t)
				{
					f(1);
				}
				while (true)
				{
					// Each DATA packet carries a 4-byte header (opcode, block), so the payload is
					// receiveLength - 4, from 0 to 512 bytes.
					int received = receiveLength - 4;
					byte[] chunk;
					if (target != null)
					{
						try
						{
							target.bc(receiveBuffer, 4, received);
							chunk = ipw80fk.b;
						}
						catch (System.IO.IOException ex)
						{
							string message = "Cannot write to local file: " + ipw80dh.a(ex);
							throw new ipw80dh(128, message);
						}
					}
					else
					{
						chunk = new byte[received];
						j2cs.ipw80b.a(receiveBuffer, 4, chunk, 0, chunk.Length);
					}
					lock (((ipw80fk)this).t)
					{
						// blockNumber still equals the block just received here, so the count is a
						// running total: block 3 with 100 bytes reports (3-1)*512+100 = 1124.
						a(1, (blockNumber - 1) * 512 + received, chunk);
					}
					// Under TFTP a payload shorter than 512 bytes is the last block, so it is
					// acknowledged without waiting; otherwise the ACK waits for the next DATA
					// block, whose number b has just advanced blockNumber to.
					if (received < 512)
					{
						b(!WaitForReply);
						break;
					}
					else
					{
						b(WaitForReply);
						if (opcode != 3)
						{
							throw new ipw80dh(123, "Wrong response from server.");
						}
					}
				}
				lock (((ipw80fk)this).t)
				{
					c(1);
				}
				break;
				case 2:
				if (uploadStream == null)
				{
					if (localFile.Length == 0)
					{
						throw new ipw80dh(126, "A valid local file must be provided for put operations.");
					}
					try
					{
						source = new j2cs.ipw80o(localFile);
					}
					catch (System.IO.IOException ex)
					{
						string message = "Cannot open local file: " + ipw80dh.a(ex);
						throw new ipw80dh(127, message);
					}
				}
				else
				{
					source = uploadStream;
				}
				remoteTransferPort = 0;
				// The write request is answered by ACK block 0, so blockNumber starts at 0 for ca
				// to match, and an ACK with any other block number is rejected below.
				blockNumber = 0;
				a((byte)(2));
				if (opcode != 4 || receiveBuffer[2] * 256 + receiveBuffer[3] != 0)
				{
					throw new ipw80dh(125, "Invalid server response.");
				}
				lock (((ipw80fk)this).t)
				{
					f(0);
				}
				sendBuffer[0] = 0;
				sendBuffer[1] = 3;
				// sent starts at 512 only to enter the loop, which ends after the first block
				// shorter than 512. A 1000-byte source sends blocks 1 (512) and 2 (488); a
				// 1024-byte source sends two full blocks and an empty block 3 to mark the end.
				int sent = 512;
				blockNumber = 1;
				while (sent == 512)
				{
					sendBuffer[2] = (byte)(blockNumber / 256);sendBuffer[3] = (byte)(blockNumber % 256);
					try
					{
						sent = 0;
						// The inner loop keeps calling source.bl until the block holds 512 bytes
						// or -1 comes back, so short reads still fill whole blocks.
						while (sent != 512)
						{
							int read = source.bl(sendBuffer, 4 + sent, 512 - sent);
							if (read == -1)
							{
								break;
							}
							sent += read;
						}
					}
					catch (System.IO.IOException ex)
					{
						string message = "Cannot read from local file: " + ipw80dh.a(ex);
						throw new ipw80dh(129, message);
					}
					sendLength = 4 + sent;
					a(WaitForReply);
					if (opcode != 4)
					{
						throw new ipw80dh(125, "Invalid server response.");
					}
					byte[] chunk = new byte[sent];
					j2cs.ipw80b.a(sendBuffer, 4, chunk, 0, chunk.Length);
					lock (((ipw80fk)this).t)
					{
						// The running total is reported only after the ACK for this block has come
						// back.
						a(0, (blockNumber - 1) * 512 + sent, chunk);ap(1);
					}
					blockNumber++;
				}
				lock (((ipw80fk)this).t)
				{
					c(0);
				}
				break;
			}
			}
			finally
			{
				// Streams from the caller stay open unless closeStreamAfterTransfer is set, while
				// files opened here are closed. A failure closing the download target is thrown
				// after cleanup as error 128, replacing any exception already leaving the try
				// block; failures closing the upload source are ignored.
				if (downloadStream == null || closeStreamAfterTransfer) if (target != null)
				{
					try
					{
						target.b6();
					}
					catch (System.IO.IOException ex)
					{
						string message = "Cannot write to local file: " + ipw80dh.a(ex);
						closeError = new ipw80dh(128, message);
					}
				}
				if (uploadStream == null || closeStreamAfterTransfer) if (source != null)
				{
					try
					{
						source.b6();
					}
					catch (System.IO.IOException)
					{
					}
				}
				base.e(false);
				lock (((ipw80fk)this).t)
				{
					currentAction = 0;
					dl();
				}
				if (closeError != null) throw closeError;
			}
		}
		/// <summary>
		/// Builds a TFTP request: a two-byte opcode, the remote file name, a zero byte, the mode
		/// "octet" and a zero byte, then sends it and waits. An ERROR reply (opcode 5) becomes
		/// error 124, with the server code from bytes 2-3 and the text from byte 4 without its
		/// final zero.
		/// </summary>
		internal void a(byte requestOpcode)
		{
			sendLength = 0;
			byte[] buffer = sendBuffer;
			byte[] fileName, mode;
			buffer[sendLength++] = 0;buffer[sendLength++] = requestOpcode;
			fileName = ipw80fa.d(remoteFile);
			j2cs.ipw80b.a(fileName, 0, sendBuffer, sendLength, fileName.Length);
			sendLength += fileName.Length;
			sendBuffer[sendLength++] = 0;
			mode = ipw80fa.d("octet");
			j2cs.ipw80b.a(mode, 0, sendBuffer, sendLength, mode.Length);
			sendLength += mode.Length;
			sendBuffer[sendLength++] = 0;
			a(WaitForReply);
			if (opcode == 5)
			{
				int errorCode = ipw80fa.g(receiveBuffer, 2, 2);
				string message = "Server error. [" + errorCode + "] ";
				message = message + ipw80fa.c(receiveBuffer, 4, receiveLength - 4 - 1) + ".";
				throw new ipw80dh(124, message);
			}
		}
		/// <summary>
		/// Sends an ACK for blockNumber, then increments it so a waiting call matches the next DATA
		/// block; with wait false it returns right after sending.
		/// </summary>
		internal void b(bool wait)
		{
			sendLength = 0;
			byte[] buffer = sendBuffer;
			int errorCode;
			string message;
			buffer[sendLength++] = 0;buffer[sendLength++] = 4;buffer[sendLength++] = (byte)(blockNumber / 256);buffer[sendLength++] = (byte)(blockNumber % 256);
			blockNumber++;
			a(wait);
			if (!wait) return;
			if (opcode == 5)
			{
				errorCode = ipw80fa.g(receiveBuffer, 2, 2);
				message = "Server error. [" + errorCode + "] ";
				message = message + ipw80fa.c(receiveBuffer, 4, receiveLength - 4) + ".";
				throw new ipw80dh(124, message);
			}
		}
		/// <summary>
		/// When wait is set, this loops until ca sets gotResponse, with a deadline of
		/// timeoutSeconds*1000 past the clock read; each expired deadline resends while retries
		/// remain. With the defaults (3, 5) the packet goes out up to four times before error 201
		/// is thrown.
		/// </summary>
		internal void a(bool wait)
		{
			try
			{
				int retriesLeft = maxRetransmits;
				gotResponse = false;
				o(sendBuffer, 0, sendLength);
				g(true);
				long deadline;
				// ca may already have set gotResponse while the packet was being sent, in which
				// case the wait loop is skipped.
				if (gotResponse) ap(1);
				if (!wait) return;
				deadline = j2cs.ipw80b.a() + timeoutSeconds * 1000;
				while (!gotResponse)
				{
					dl();
					lock (((ipw80fk)this).t)
					{
						ap(timeoutSeconds * 1000 + 1);
					}
					if (j2cs.ipw80b.a() >= deadline)
					{
						if (retriesLeft <= 0) break;
						o(sendBuffer, 0, sendLength);
						deadline = j2cs.ipw80b.a() + timeoutSeconds * 1000;
						retriesLeft--;
					}
				}
				if (!gotResponse)
				 throw new ipw80dh(201, "Timeout.");
			}
			finally
			{
				g(false);
			}
		}
		/// <summary>
		/// A packet is the awaited reply only if it is an ERROR or its block number equals
		/// blockNumber; an older duplicate still overwrites receiveBuffer and opcode but leaves
		/// gotResponse false. Packets over 516 bytes are reported through ck as error 122 and not
		/// stored.
		/// </summary>
		public override void ca(byte[] packet, string host, int port)
		{
			if (!host.Equals(remoteAddress))
			 return;
			if (packet.Length > 516)
			{
				ck(122, "Packet too large.");
			}
			else
			{
				if (remoteTransferPort != port)
				{
					// Once the first reply has fixed the transfer port, packets from any other
					// port are dropped; an ipw80dh from l is swallowed so this packet is still
					// processed.
					if (remoteTransferPort != 0) return;
					remoteTransferPort = port;
					try
					{
						l(remoteTransferPort);
					}
					catch (ipw80dh)
					{
					}
				}
				receiveLength = packet.Length;
				j2cs.ipw80b.a(packet, 0, receiveBuffer, 0, receiveLength);
				opcode = ipw80fa.g(receiveBuffer, 0, 2);
				gotResponse = opcode == 5 || blockNumber == ipw80fa.g(receiveBuffer, 2, 2);
				if (gotResponse)
				{
					g(false);
					ipw80b.a(((ipw80fk)this).t);
				}
			}
		}
		/// <summary>
		/// Direction 1 is a download and 0 an upload, as PerformAction passes them; these notices
		/// do nothing when the owner is not an ipw80fg.
		/// </summary>
		public virtual void f(int direction)
		{
			if (listener != null) listener.a(direction);
		}
		public virtual void a(int direction, int bytesTransferred, byte[] data)
		{
			if (listener != null) listener.a(direction, (long)bytesTransferred, 100, data);
		}
		public virtual void c(int direction)
		{
			if (listener != null) listener.b(direction);
		}
		public override void ck(int code, string description)
		{
			if (listener != null) listener.a(code, description);
		}
		private int currentAction = 0;
		private j2cs.ipw80w uploadStream = null;
		private j2cs.ipw80w downloadStream = null;
		private bool closeStreamAfterTransfer = true;
		/// <summary>
		/// 516 bytes fit the 4-byte TFTP header plus one full 512-byte block.
		/// </summary>
		private byte[] receiveBuffer = new byte[516];
		private byte[] sendBuffer = new byte[516];
		private int sendLength = 0;
		private int receiveLength = 0;
		private int remoteTransferPort = 0;
		private ipw80fg listener = null;
		private string localFile = "";
		private string remoteFile = "";
		private string remoteAddress = "";
		private int maxRetransmits = 3;
		/// <summary>
		/// 69 is the standard TFTP server port.
		/// </summary>
		private int serverPort = 69;
		private int timeoutSeconds = 5;
		private bool gotResponse = false;
		private int opcode = 0;
		private int blockNumber = 0;
		/// <summary>
		/// Only ever read, so b(!WaitForReply) sends an ACK without waiting.
		/// </summary>
		private static bool WaitForReply = true;
	}
}
