/*
 * Sends and receives ICMP messages in one of two modes chosen by m_useIcmpDll. In socket mode, k
 * opens a raw ICMP or ICMPv6 socket depending on mq, and o builds each message from m_type, m_code
 * and a computed checksum before passing it to base.o. Incoming packets arrive in ca, where the
 * checksum is checked and the parts go through bw to m_owner. In handle mode, m opens a native
 * ICMP handle, o routes to SendEcho, which reports each reply through bw, and n closes the handle.
 * j, o and aq lock on the shared t object.
 */
namespace nsoftware.core
{
    using nsoftware.Sys.Internal.Private;
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Text;

    internal class ipw80ai : ipw80eb
    {
        /// <summary>
        /// Selects the native ICMP handle path over the raw socket path; j, m, n and o each branch
        /// on it, so it should not change while the component is active.
        /// </summary>
        protected Boolean m_useIcmpDll = false;
        /// <summary>
        /// Echo timeout that SendEcho multiplies by f before the native call; aq overwrites it with
        /// every timeout it is given.
        /// </summary>
        protected long m_icmpDllTimeout = 60;
        /// <summary>
        /// Stored as a byte, so f keeps only the low 8 bits, e.g. f(300) stores 44; e does the same
        /// for m_code.
        /// </summary>
        private byte m_type = 0;
        private byte m_code = 0;
        /// <summary>
        /// Non-zero only between a successful m and the next n in handle mode; j treats a non-zero
        /// handle as active.
        /// </summary>
        private IntPtr m_IcmpHandle = IntPtr.Zero;
        /// <summary>
        /// Receives packets and errors; it stays null when the parent is not an ipw80eh, and then
        /// bw and ck drop everything.
        /// </summary>
        private ipw80eh m_owner = null;

        public ipw80ai(object p_parent, object p_config) : base(p_config)
        {
            if (p_parent is ipw80eh) m_owner = (ipw80eh)p_parent;
        }

        /// <summary>
        /// When p_config.a() is true, each branch returns the current value appended to ipw80fk.eo;
        /// otherwise it stores the new value. Unmatched names go to base.cf. MaxMessageSize is read
        /// through o() and written through d(), so it excludes the 0x14 bytes those methods add and
        /// remove.
        /// </summary>
        protected internal override string cf(ipw80an p_config)
        {
            if (p_config.a(""))
            {
                if (p_config.a()) return ipw80fk.eo + m_useIcmpDll;
                m_useIcmpDll = p_config.d();
            }
            else if (p_config.a("IcmpDllTimeout"))
            {
                if (p_config.a()) return ipw80fk.eo + m_icmpDllTimeout;
                m_icmpDllTimeout = p_config.b();
            }
            else if (p_config.a("MaxMessageSize"))
            {
                if (p_config.a()) return ipw80fk.eo + o();
                d(p_config.b());
            }
            else
                return base.cf(p_config);

            return ipw80fk.eo;
        }

        protected override String i()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// Computes a one's-complement sum of 16-bit words read with BitConverter in host byte
        /// order, padding an odd final byte with zero. Callers zero the checksum field first so it
        /// is left out of the sum. Example: length 5 gives 3 words, and the third is the last byte
        /// paired with 0.
        /// </summary>
        private ushort CalcChecksum(byte[] data, int offset, int length)
        {
            int words = (length / 2) + (length % 2);
            ushort[] vals = new ushort[words];
            int byteOffset = 0;
            int i;

            for (i = 0; i < length / 2; i++)
            {
                vals[i] = BitConverter.ToUInt16(data, byteOffset + offset);
                byteOffset += 2;
            }

            if (byteOffset < length)
                vals[i] = BitConverter.ToUInt16(new byte[2] { data[byteOffset + offset], 0  }, 0);

            int sum = 0;
            // add everything up
            for (int k = 0; k < vals.Length; k++)
            {
                sum += Convert.ToInt32(vals[k]);
            }

            // Folds the carries back into the low 16 bits twice, e.g. 0x1FFFE becomes 1 + 0xFFFE =
            // 0xFFFF, and the complement is then 0x0000.
            sum = (sum >> 16) + (sum & 0xFFFF);
            sum += (sum >> 16);

            return (ushort)~sum;
        }

        internal void f(int p_type)
        {
            m_type = (byte)p_type;
        }

        internal int q()
        {
            return m_type;
        }

        internal void e(int p_code)
        {
            m_code = (byte)p_code;
        }

        internal int r()
        {
            return m_code;
        }

        /// <summary>
        /// The lock keeps this check from running while m, n or o in another thread changes the
        /// handle or socket state.
        /// </summary>
        internal override Boolean j()
        {
            lock (((ipw80fk)this).t)
            {
                if (m_useIcmpDll)
                    return m_IcmpHandle != IntPtr.Zero;
                else
                    return base.j();
            }
        }

        protected override void k()
        {
            if (mq)
                mx = new Socket(System.Net.Sockets.AddressFamily.InterNetworkV6, System.Net.Sockets.SocketType.Raw, System.Net.Sockets.ProtocolType.IcmpV6);
            else
                mx = new Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Raw, System.Net.Sockets.ProtocolType.Icmp);
        }

        /// <summary>
        /// Builds the endpoint once, from z and the port from v(), and keeps it in my for later
        /// calls.
        /// </summary>
        protected override void l()
        {
            if (my == null)
            {
                if (z == null) throw (new ipw80dh(102, "The RemoteHost address is invalid."));
                my = new IPEndPoint(z, v());
            }
        }

        /// <summary>
        /// Reuses an existing handle and throws with the system error text when the native create
        /// call returns zero.
        /// </summary>
        protected override void m()
        {
            if (m_useIcmpDll)
            {
                if (m_IcmpHandle == IntPtr.Zero)
                {
                    m_IcmpHandle = CICMPDLL.IcmpCreateFile();
                }
                if (m_IcmpHandle == IntPtr.Zero)
                {
                    String s = "Can't create ICMP handle: " + CSystem.FormatLastError();
                    throw (new ipw80dh(0, s));
                }
            }
            else
            {
                base.m();
            }
        }

        /// <summary>
        /// Resets the handle to zero even when it was already zero, so j reports inactive
        /// afterwards.
        /// </summary>
        protected override void n()
        {
            if (m_useIcmpDll)
            {
                if (m_IcmpHandle != IntPtr.Zero)
                {
                    CICMPDLL.IcmpCloseHandle(m_IcmpHandle);
                }
                m_IcmpHandle = IntPtr.Zero;
            }
            else
            {
                base.n();
            }
        }

        /// <summary>
        /// Null or zero-length data returns silently without checking whether the component is
        /// active.
        /// </summary>
        internal override void o(byte[] p_data, int p_offset, int p_dataLng)
        {
            if (p_data == null || p_dataLng == 0) return;

            lock (((ipw80fk)this).t)
            {
                // Handle mode skips the checks below because SendEcho runs its own active and size
                // checks.
                if (m_useIcmpDll)
                {
                    SendEcho(p_data, p_offset, p_dataLng);
                    return;
                }

                if (!j())
                {
                    throw (new ipw80dh(109, "Control must be Active for this operation."));
                }
                if (p_dataLng > ad())
                {
                    throw (new ipw80dh(118, "Message can't be longer than MaxMessageSize."));
                }
                // The first 40 bytes hold the source and destination addresses and fixed fields
                // that enter the checksum but are never sent. Type, code, checksum and payload
                // start at offset 40.
                if (mq)
                {
                    int length = p_dataLng + 44;
                    // The pad keeps the array at whole 16-bit words for CalcChecksum. Example: 5
                    // data bytes give 49, padded to 50.
                    if (length % 2 == 1) length++; //must pad with 1 byte if odd
                    byte[] monoSendData = new byte[length];

                    Byte[] check = null;

                    // The source address is the bound local address when the socket has one,
                    // otherwise the bytes of x.
                    if (mx.LocalEndPoint != null)
                    {
                        IPEndPoint localEP = (IPEndPoint)mx.LocalEndPoint;
                        check = localEP.Address.GetAddressBytes();
                    }
                    else
                    {
                        check = x.GetAddressBytes();
                    }
                    Array.Copy(check, 0, monoSendData, 0, check.Length );
                    check = z.GetAddressBytes();
                    Array.Copy(check, 0, monoSendData, 16, check.Length );

                    monoSendData[32] = (byte)0;  
                    monoSendData[33] = (byte)0;  
                    monoSendData[34] = (byte)0;  
                    monoSendData[35] = (byte)0x44;

                    monoSendData[36] = (byte)0;
                    monoSendData[37] = (byte)0;
                    monoSendData[38] = (byte)0;
                    monoSendData[39] = (byte)0x3A;

                    monoSendData[40] = m_type;
                    monoSendData[41] = m_code;

                    // The checksum field is zeroed before the sum and then overwritten with the
                    // result.
                    Array.Copy(BitConverter.GetBytes((ushort)0), 0, monoSendData, 42, 2);
                    Array.Copy(p_data, p_offset, monoSendData, 44, p_dataLng);
                    ushort crc = CalcChecksum(monoSendData, 0, monoSendData.Length);
                    byte[] crcBytes = BitConverter.GetBytes(crc);

                    Array.Copy(crcBytes, 0, monoSendData, 42, 2);

                    // Only bytes 40 onward are sent, and the length p_dataLng + 4 leaves out the
                    // pad byte, e.g. 9 bytes for a 5-byte payload.
                    base.o(monoSendData, 40, p_dataLng + 4);
                }
                else
                {
                    // Four header bytes (type, code, checksum) precede the data. Example: 3 data
                    // bytes give 7, padded to 8, and all 8 bytes, the pad included, are sent.
                    int length = p_dataLng + 4 ;
                    if (length % 2 == 1) length++; //must pad with 1 byte if odd
                    byte[] monoSendData = new byte[length];

                    monoSendData[0] = m_type;
                    monoSendData[1] = m_code;
                    Array.Copy(BitConverter.GetBytes((ushort)0), 0, monoSendData, 2,2);

                    Array.Copy(p_data, p_offset, monoSendData, 4, p_dataLng);
                    ushort crc = CalcChecksum(monoSendData, 0, monoSendData.Length);
                    byte[] crcBytes = BitConverter.GetBytes(crc);

                    Array.Copy(crcBytes, 0, monoSendData, 2, 2);

                    base.o(monoSendData, 0, monoSendData.Length);
                }
            }
        }

        /// <summary>
        /// Sends one echo through the native handle and raises one packet event per reply, using
        /// the reply status as the type and 0 as the code.
        /// </summary>
        private void SendEcho(byte[] sendData, int offset, int dataLng)
        {
            //Should only have an IP endpoint - no port number
            if (z == null)
            {
                throw new ipw80dh(102, "The RemoteHost address is invalid.");
            }
            if (m_IcmpHandle == IntPtr.Zero)
            {
                throw new ipw80dh(109, "Control must be Active for this operation.");
            }
            if (dataLng > o())
            {
                throw new ipw80dh(118, "Message can't be longer than MaxMessageSize.");
            }

            // The native call takes the whole array with its full length, so data at a non-zero
            // offset is first replaced by the result of ipw80fa.j over that range.
            if (offset > 0)
                sendData = ipw80fa.j(sendData, offset, dataLng);

            nsoftware.Sys.Internal.Private.ip_option_information ipInfo = new nsoftware.Sys.Internal.Private.ip_option_information();
            // Uses the TTL from b8 when it is positive and 255 otherwise.
            ipInfo.Ttl = (byte)(b8() > 0 ? b8() : 255);
            ipInfo.Tos = m_type;
            ipInfo.Flags = 0;
            ipInfo.OptionsSize = 0;
            ipInfo.OptionsData = IntPtr.Zero;

            if (!((ipw80cn)this).e)
            {
                db();
            }

            // The reply buffer is native memory sized to o(); it is freed in the timed-out case
            // and after the reply loop.
            int replyLng = o();
            IntPtr replyBuf = CSystem.AllocHLocal(replyLng);

            CSystem.ClearLastError();

            int result = CICMPDLL.IcmpSendEcho(m_IcmpHandle, (int)z.Address, sendData, (short)sendData.Length, ref ipInfo, replyBuf, replyLng, (int)(m_icmpDllTimeout * ((ipw80cn)this).f));
            // A zero result means the send failed: error 11010 becomes a 201 timeout, and any
            // other error becomes a 700 carrying the system message.
            if (result == 0)
            {
                int err = CSystem.GetLastError();
                if (err == 11010)
                {
                    throw (new ipw80dh(201, "Timeout."));
                }
                throw (new ipw80dh(700, CSystem.FormatLastError()));
            }

            // Replies sit back to back in the buffer, so the loop steps the pointer by the
            // marshalled struct size for each of the result entries.
            int replyStructPtr = replyBuf.ToInt32();
            int replyStructSize = Marshal.SizeOf(typeof(nsoftware.Sys.Internal.Private.icmp_echo_reply));

            for (int i = 0; i < result; i++)
            {
                nsoftware.Sys.Internal.Private.icmp_echo_reply reply = (nsoftware.Sys.Internal.Private.icmp_echo_reply)Marshal.PtrToStructure((IntPtr)replyStructPtr, typeof(nsoftware.Sys.Internal.Private.icmp_echo_reply));
                int rc = 0;
                // Unreachable statuses map to 3 and TTL-expired statuses to 11; any other status
                // leaves rc at 0.
                switch (reply.Status)
                {
                    case 11002:
                        rc = 3;
                        break; //DESTINATION_NET_UNREACHABLE
                    case 11003:
                        rc = 3;
                        break; //DESTINATION_HOST_UNREACHABLE
                    case 11004:
                        rc = 3;
                        break; //DESTINATION_PROTOCOL_UNREACHABLE
                    case 11005:
                        rc = 3;
                        break; //DESTINATION_PORT_UNREACHABLE
                    case 11010:
                        //the error is TIMED_OUT
                        CSystem.FreeHLocal(ref replyBuf);
                        // A timed-out entry ends processing, so replies after it are not reported.
                        return; //Don't bother raising PacketIn, stop here, finish method
                    case 11013:
                        rc = 11;
                        break; //TTL_EXPIRED_TRANSIT
                    case 11014:
                        rc = 11;
                        break; //TTL_EXPIRED_REASSEMBLY
                }

                byte[] bytes = CSystem.PtrToByteArray(reply.Data, (int)reply.DataSize);
                // The checksum flag is always false on this path. The address goes through uint so
                // a high-bit address is not sign-extended into a negative long.
                bw(rc, 0, bytes, false, (new IPAddress((long)(uint)reply.Address)).ToString());

                replyStructPtr += replyStructSize;
            }

            CSystem.FreeHLocal(ref replyBuf);
        }

        /// <summary>
        /// Clamps the value so that adding 0x14 stays at most 65536. Example: 70000 becomes 65516
        /// and j receives 65536, while 100 passes 120 to j.
        /// </summary>
        internal void d(int p_value)
        {
            if (p_value > 65516) p_value = 0xffec;
            j(p_value + 0x14);
        }

        /// <summary>
        /// Reverses d by taking 0x14 off ad().
        /// </summary>
        internal int o()
        {
            return ad() - 0x14;
        }

        //TTL
        internal override int b8()
        {
            if (mx != null)
            {
                try
                {
                    ms = (int)mx.GetSocketOption((mq ? System.Net.Sockets.SocketOptionLevel.IPv6 : System.Net.Sockets.SocketOptionLevel.IP), System.Net.Sockets.SocketOptionName.ReuseAddress);
                }
                catch
                {
                }
            }

            return ms;
        }

        /// <summary>
        /// Caches 255 for a non-positive value. A value of 0 is never applied to the socket, and a
        /// failure to set the option becomes error 700.
        /// </summary>
        internal override void b9(int p_ttl)
        {
            ms = p_ttl > 0 ? p_ttl : 0xff;

            if (mx != null && p_ttl != 0)
            {
                try
                {
                    mx.SetSocketOption(
                        (mq ? System.Net.Sockets.SocketOptionLevel.IPv6 : System.Net.Sockets.SocketOptionLevel.IP),
                        System.Net.Sockets.SocketOptionName.ReuseAddress,
                        p_ttl
                        );
                }
                catch (Exception e)
                {
                    throw (new ipw80dh(700, "Could not set TimeToLive [" + e.ToString() + "]."));
                }
            }
        }

        /// <summary>
        /// Besides the base handling, it records the timeout as m_icmpDllTimeout and passes the
        /// lock object to ipw80b.a while holding it.
        /// </summary>
        public override void aq(int p_timeout)
        {
            base.aq(p_timeout);

            lock (((ipw80fk)this).t)
            {
                m_icmpDllTimeout = p_timeout;
                ipw80b.a(((ipw80fk)this).t);
            }
        }

        public override void ca(byte[] pb, string s, int pi)
        {
            // The IPv6 branch treats pb as starting at the ICMP header. It overwrites the checksum
            // bytes in the caller's array before summing the whole packet.
            if (mq)
            {
                byte mtype = pb[0];
                byte mcode = pb[1];
                int headerOffset = 4;
                byte[] rby = new byte[pb.Length - headerOffset];
                System.Array.Copy(pb, headerOffset, rby, 0, rby.Length);

                ushort providedChecksum = BitConverter.ToUInt16(pb, 2);

                //Calculate checksum
                //clear checksum in ICMP packet
                Array.Copy(BitConverter.GetBytes((ushort)0), 0, pb, 2, 2);
                ushort actualChecksum = CalcChecksum(pb, 0, pb.Length);

                bw(mtype, mcode, rby, providedChecksum == actualChecksum, s);
            }
            else
            {
                // The IPv4 branch skips the first 0x14 bytes. Packets of that size or shorter are
                // dropped silently, and fewer than 8 remaining bytes are reported through ck, e.g.
                // a 26-byte packet leaves 6.
                int dataLng = pb.Length - 0x14;
                if (dataLng <= 0) return;
                if (dataLng < 8)
                {
                    ipw80dh e = new ipw80dh(119, "Message too short.");
                    ck(e.b(), e.a());
                    return;
                }

                // Bytes 22 and 23 are the checksum field at offset 2 of the ICMP header that
                // begins at 0x14.
                ushort providedChecksum = BitConverter.ToUInt16(pb, 22);

                //clear checksum
                Array.Copy(BitConverter.GetBytes((ushort)0), 0, pb, 22, 2);

                ushort actualChecksum = CalcChecksum(pb, 0x14, dataLng);

                byte mtype = pb[0x14];
                byte mcode = pb[0x15];

                // The payload is everything after the 4-byte type, code and checksum header.
                byte[] payload = new byte[dataLng - 4];
                System.Array.Copy(pb, 0x14 + 4, payload, 0, (int)dataLng - 4);

                bw(mtype, mcode, payload, (providedChecksum == actualChecksum), s);
            }
        }

        /// <summary>
        /// Forwards only when an owner exists and base.r is null, converting the checksum result to
        /// 1 or 0.
        /// </summary>
        public virtual void bw(int t, int c, byte[] d, bool v, string sp)
        {
            if (m_owner != null && base.r == null) m_owner.a(t, c, d, v ? 1 : 0, sp);
        }

        public override void ck(int ec, string es)
        {
            if (m_owner != null)
                m_owner.a(ec, es);
        }
    }
}
