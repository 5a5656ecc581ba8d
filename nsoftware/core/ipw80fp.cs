/*
 * Sends text or byte responses over a connection built on ipw80cr, and collects incoming bytes
 * until a complete reply can be decoded into iResponse. Every outgoing path ends in
 * doEncodedResponse, which writes either to a given destination stream or through base.a. Uploads
 * come from TransferredDataLocalStream or TransferredDataLocalFile and are copied in chunks by
 * CopyDataMethodname. Received packets enter through cz, where CheckResponse cuts replies from
 * iResponseBuffer; resetLastMessages blocks on dd() until iResponse is set. Downloaded data goes
 * through WriteData to arLocalStream, or else to the file opened by OpenOutputFile.
 */
using System;

using nsoftware.core;
using System.IO;

using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;




namespace nsoftware.core
{
internal class ipw80fp : ipw80cr
{
	internal ipw80fp(Object A_0, System.Net.Sockets.Socket A_1, Object A_2) : base(A_0, A_1, A_2)
	{
        aq(60);
        n_(true);
	}

    /// <summary>
    /// Passes a null socket to the main constructor, so both constructors run the same setup.
    /// </summary>
    internal ipw80fp(Object A_0, Object A_1) : this(A_0, null, A_1)
	{	
	}

	#region Private members and methods
	/// <summary>
	/// Holds received bytes that have not yet formed a reply; CheckResponse removes each extracted
	/// reply, plus its trailing data, from the front.
	/// </summary>
	private ipw80a6 iResponseBuffer = new ipw80a6();
	/// <summary>
	/// Null means no reply has been extracted since the last reset; resetLastMessages loops on
	/// this, while ch returns "" in its place.
	/// </summary>
	protected internal String iResponse = null;

	/// <summary>
	/// Upload source: a stream or a file path. A non-empty path set through ax clears the stream,
	/// and SendfileMethodname and LoadFileToSend use the stream whenever it is set.
	/// </summary>
	protected internal ipw80w TransferredDataLocalStream = null;
	protected internal String TransferredDataLocalFile = "";
	protected internal String LocalFile = "";
	/// <summary>
	/// Chooses how OpenOutputFile reacts to an open failure: 0 throws, 1 hands the error to base.f,
	/// and any other value drops it.
	/// </summary>
	protected internal int iFileAppend = 0;
	protected internal ipw80w arLocalStream = null;

	private ipw80j arLocalFile = null;
    protected internal String AuthScheme = ipw80fk.eo;
	#endregion

	protected internal ipw80fm[] arLastMessages = new ipw80fm[]{new ipw80fm(),new ipw80fm()};

    #region Configuration Settings
    /// <summary>
    /// For the "Domain" setting, the current AuthScheme is returned when Arg.a() is true; otherwise
    /// Arg.f() replaces AuthScheme and ipw80fk.eo is returned. Every other setting falls through to
    /// the base class.
    /// </summary>
    protected internal override string cf(ipw80an Arg)
    {
        if (Arg.a("Domain"))
        {
            if (Arg.a())
                return AuthScheme;
            else
            {
                AuthScheme = Arg.f();
                return ipw80fk.eo;
            }
        }

        return base.cf(Arg);
    }
    #endregion Configuration Settings

    #region Part of the external API specific to this module
    internal static String Sys_EscapePercent(String s, String aS)
    {
        return ipw80fa.d(s, aS);
    }

    /// <summary>
    /// The auth manager is created on the first call and reused afterwards. ifNoResponse is
    /// converted and passed through ipw80fa.f before it becomes the last token argument, and every
    /// ipw80fk.g in the encoded token is replaced by ipw80fk.eo.
    /// </summary>
    internal String fwBase64Md5WithRealm(String tc, String data, String methodName, String digest, String ifNoResponse)
    {
        if (mNTLM == null)
            mNTLM = new CNTLMAuthManager(false);

        byte[] md5Hash = ipw80fa.f(ipw80fa.c(ifNoResponse));
        byte[] md5Response = mNTLM.GetAuthenticationToken(tc, data, AuthScheme, methodName, digest, md5Hash);

        return ipw80fa.b(ipw80fa.e(md5Response)).Replace(ipw80fk.g, ipw80fk.eo);
    }

    public int cb()
    {
        return iMessageSends;
    }

    public void t(int value)
    {
        iMessageSends = value;
    }

    public String ch()
    {
        return (iResponse != null) ? iResponse : "";
    }

    public String bv()
    {
        return LocalFile;
    }

    /// <summary>
    /// The path is passed through ipw80fa.h first. A non-empty result clears arLocalStream; an
    /// empty one leaves any stream in place. Setting a stream through c does not clear LocalFile,
    /// so both can be set, and WriteData then uses the stream.
    /// </summary>
    public void ai(String value)
    {
        LocalFile = ipw80fa.h(value);
        if (LocalFile.Length != 0)
            arLocalStream = null;
    }

    public ipw80w cf()
    {
        return arLocalStream;
    }

    public void c(ipw80w value)
    {
        arLocalStream = value;
    }

    public String ci()
    {
        return TransferredDataLocalFile;
    }

    public void ax(String value)
    {
        TransferredDataLocalFile = ipw80fa.h(value);
        if (TransferredDataLocalFile.Length != 0)
            TransferredDataLocalStream = null;
    }

    public ipw80w cj()
    {
        return TransferredDataLocalStream;
    }

    public void d(ipw80w value)
    {
        TransferredDataLocalStream = value;
    }
    #endregion

    internal void au()
    {
        base.au();
    }

    #region Base64 and Response generation
    /// <summary>
    /// Sends with target type 1 and then blocks in resetLastMessages for the reply, unlike
    /// RawResponse, which returns right after sending.
    /// </summary>
    internal void PreEncodedResponse(byte[] buffer)
    {
        PreEncodedResponse(buffer, 1);
        resetLastMessages();
    }
    internal void TextResponse(String method, String extText)
    {
        NSResponse(method, null, extText);
    }
    /// <summary>
    /// When Method is null nothing is sent, but the call still waits for a reply. BaseResponse is
    /// appended with no separator: ("AUTH", "PLAIN", "=") sends "AUTH PLAIN=".
    /// </summary>
    internal void NSResponse(String Method, String Extension, String BaseResponse)
    {
        if (Method != null)
        {
            if (((Extension != null) && (Extension.Length > 0)))
            {
                Method = Method + " " + Extension;
            }
            SimpleResponse(Method + BaseResponse);
        }
        resetLastMessages();
    }
    internal void SimpleResponse(String txt)
    {
        Response(txt, null); // No destination.
    }
    internal void Response(String txt, nsoftware.core.j2cs.ipw80w destination)
    {
        // The cast assumes the runtime object is an ipw80fk; its q member turns the text into
        // bytes.
        PreEncodedResponse(((ipw80fk)this).q.b(txt), 1, destination);
    }

    internal void RawResponse(byte[] buffer)
    {
        PreEncodedResponse(buffer, 1);
    }
    private void PreEncodedResponse(byte[] buffer, int targetType)
    {
        doEncodedResponse(buffer, 0, buffer.Length, targetType, null);
    }
    internal void PreEncodedResponse(byte[] buffer, int targetType, nsoftware.core.j2cs.ipw80w destination)
    {
        doEncodedResponse(buffer, 0, buffer.Length, targetType, destination);
    }
    /// <summary>
    /// With a destination, the bytes go only to that stream, and progress is reported through cc
    /// unless targetType is 1. An IOException becomes ipw80dh 304. Without a destination, base.a
    /// receives the same slice.
    /// </summary>
    internal void doEncodedResponse(byte[] buffer, int offset, int size, int targetType, nsoftware.core.j2cs.ipw80w destination)
    {
        if (destination != null)
        {
            {
                try
                {
                    destination.bc(buffer, offset, size);
                    if (targetType != 0x01)
                        cc(size, buffer);
                }
                catch (System.IO.IOException ex)
                {
                    throw new ipw80dh(304, ex.Message);
                }
            }
        }
        else
            base.a(buffer, offset, size, targetType);
    }
    #endregion Base64 and Response generation



    #region Stream Stuff
    /// <summary>
    /// StartWrite and HandleIO both lock base.t, so their bodies never overlap on one instance.
    /// StartWrite does nothing while cu() is true.
    /// </summary>
    internal void StartWrite()
    {
        lock (base.t)
        {
            if (cu())
                return;

            base.f(false);
            iResponseBuffer.c();
            base.a(true, true);
        }
    }

    internal void HandleIO()
    {
        lock (base.t)
        {
            base.f(true);
            // dd() runs at least once, then again for as long as cu() stays true.
            do
            {
                dd();
            } while (cu());
        }
    }

    /// <summary>
    /// Appends a terminator and keeps text up to and including the first line end. "250 OK" becomes
    /// "250 OK\r\n\r\n", mark is 6, and the first 8 characters, "250 OK\r\n", are returned. An
    /// earlier blank line inside the response cuts it there. Null or empty input returns
    /// ipw80fk.eo.
    /// </summary>
    protected internal static String NSFilter(String response)
    {
        if ((response == null) || response.Length == 0)
            return ipw80fk.eo;

        string temp = response.EndsWith("\r") ? response + '\n' + "\r\n" : response + "\r\n" + "\r\n";
        int mark = temp.IndexOf("\r\n\r\n");

        return ipw80fa.a(temp, 0, mark + 2);
    }

    /// <summary>
    /// The challenge is loaded into a buffer, and ipw80bh, built from the password bytes, is
    /// applied to the buffer contents. Each resulting byte is formatted through ipw80fa.a,
    /// lowercased and left-padded to two characters, so "a" becomes "0a". The buffer then receives
    /// "user digest" and is returned through q().
    /// </summary>
    internal byte[] Digest(byte[] challenge, String user, String password)
    {
        ipw80by buffer = new ipw80by(null, base.t);

        buffer.l = 1;
        buffer.b(challenge);
        buffer.u();

        byte[] temp = new ipw80bh(ipw80fa.d(password)).a(buffer.aw());

        String result = ipw80fk.eo;
        for (int i = 0; i < temp.Length; i++)
        {
            String hexNumber = ipw80fa.a(temp[i] & 0xFF).ToLower();
            result += hexNumber.Length == 1 ? "0" + hexNumber : hexNumber;
        }

        buffer.a(ipw80fa.d(user + " " + result));
        buffer.ad();
        return buffer.q();
    }

    /// <summary>
    /// True when either download target, a stream or a file path, is set.
    /// </summary>
    protected internal bool SocketRoomToTransfer()
    {
        return ((arLocalStream != null) || (LocalFile.Length != 0));
    }
    // this returns the size of the file to send
    protected internal long LoadFileToSend()
    {
        // The upload stream takes priority, and any exception from its bg() yields 0. With no
        // stream, an empty path yields 0, and a missing file throws ipw80dh 303.
        try
        {
            if (TransferredDataLocalStream != null)
                return TransferredDataLocalStream.bg();
        }
        catch (System.Exception)
        {
            return 0;
        }

        if (TransferredDataLocalFile.Length == 0)
            return 0;

        if (TransferredDataLocalFile.Length > 0 && !(new nsoftware.core.j2cs.ipw80t(TransferredDataLocalFile).f()))
        {
            throw new ipw80dh(303, "Specified file does not exist.");
        }

        return new nsoftware.core.j2cs.ipw80t(TransferredDataLocalFile).i();
    }

    /// <summary>
    /// A size of 0 deletes any existing file before it is reopened in "w" mode; a positive size is
    /// also passed to arLocalFile.a.
    /// </summary>
    protected internal virtual void OpenOutputFile(long size)
    {
        ipw80dh ex;

        try
        {
            if (size == 0)
            {
                if (System.IO.File.Exists(LocalFile))
                    System.IO.File.Delete(LocalFile);
            }

            arLocalFile = new nsoftware.core.j2cs.ipw80j(LocalFile, "w");
            arLocalFile.b(size);
            if (size > 0)
                arLocalFile.a(size);
        }
        catch (System.IO.IOException)
        {
            ex = new ipw80dh(304, "Cannot open/write file \"" + LocalFile + "\".");

            switch (iFileAppend)
            {
                case 0:
                    throw ex;
                case 1:
                    base.f(ex);
                    break;
            }
        }
    }

    protected internal void WriteData(byte[] destbuf, byte[] tosend)
    {
        WriteData(destbuf, 0, destbuf.Length, tosend);
    }
    /// <summary>
    /// Writes the destbuf slice and then tosend if it is non-empty. The stream wins over the file;
    /// with neither set, the data is written nowhere. On an IOException the output is closed before
    /// ipw80dh 304 is thrown.
    /// </summary>
    protected internal void WriteData(byte[] destbuf, int offset, int size, byte[] tosend)
    {
        if (arLocalStream != null)
        {
            {
                try
                {
                    arLocalStream.bc(destbuf, offset, size);
                    if (tosend.Length > 0)
                        arLocalStream.bb(tosend);
                }
                catch (System.IO.IOException)
                {
                    closeOutputFile();
                    throw new ipw80dh(304, "Cannot write to local stream.");
                }
            }
        }
        else if (arLocalFile != null)
        {
            {
                try
                {
                    arLocalFile.a(destbuf, offset, size);
                    if (tosend.Length > 0)
                        arLocalFile.a(tosend);
                }
                catch (System.IO.IOException)
                {
                    closeOutputFile();
                    throw new ipw80dh(304, "Cannot write file \"" + LocalFile + "\".");
                }
            }
        }
    }

    /// <summary>
    /// The stream is closed only when cr() is true. The file is closed, and its field is always
    /// cleared in finally so that a later OpenOutputFile starts fresh. IOExceptions from either
    /// close are caught, and the method returns normally.
    /// </summary>
    protected internal void closeOutputFile()
    {
        System.IO.IOException ex;

        if (arLocalStream != null && cr())
        {
            try
            {
                arLocalStream.b6();
            }
            catch (System.IO.IOException e)
            {
                ex = e;
            }
        }

        if (arLocalFile != null)
        {
            try
            {
                arLocalFile.a();
            }
            catch (System.IO.IOException e)
            {
                ex = e;
            }
            finally
            {
                arLocalFile = null;
            }
        }
    }

    protected internal void SendfileMethodname(String fn, int targetType, int type, bool appendCrlf)
    {
        SendfileMethodname(fn, targetType, type, appendCrlf, null);
    }
    protected internal void SendfileMethodname(String fn, int targetType, int type, bool appendCrlf, nsoftware.core.j2cs.ipw80w destination)
    {
        if (TransferredDataLocalStream == null)
        {
            this.SendLocalFileMethodname(fn, targetType, type, appendCrlf, destination);
        }
        else
        {
            this.SendStreamMethodname(TransferredDataLocalStream, targetType, type, appendCrlf, destination);
        }
    }
    #endregion Stream Stuff

    #region Streaming (for sending)
    /// <summary>
    /// For type 1 the file stream is wrapped in ipw80du before copying. The finally block catches
    /// every exception from b6(), including the one raised when opening failed and source is still
    /// null, so no exception comes from the close itself.
    /// </summary>
    protected internal void SendLocalFileMethodname(String fn, int targetType, int type, bool appendCrlf, nsoftware.core.j2cs.ipw80w destination)
    {
        nsoftware.core.j2cs.ipw80w source = null;
        try
        {
            source = new j2cs.ipw80o(fn);
            if (type == 0x01)
            {
                source = new ipw80du(source);
            }
            SendStreamMethodname(source, targetType, type, appendCrlf, destination);
        }
        catch (System.IO.IOException)
        {
            throw new ipw80dh(303, "Cannot open file \"" + LocalFile + "\".");
        }
        finally
        {
            try
            {
                source.b6();
            }
            catch (System.Exception)
            { }
        }
    }

    /// <summary>
    /// The source is closed when it is not the caller's TransferredDataLocalStream, or when cr() is
    /// true; otherwise the caller's stream is left open after copying.
    /// </summary>
    protected internal void SendStreamMethodname(nsoftware.core.j2cs.ipw80w source, int targetType, int type, bool appendCrlf, nsoftware.core.j2cs.ipw80w destination)
    {
        try
        {
            CopyDataMethodname(source, targetType, destination);
        }
        finally
        {
            if (TransferredDataLocalStream == null || cr())
            {
                try
                {
                    source.b6();
                }
                catch (System.Exception)
                { }
            }
        }
    }

    /// <summary>
    /// Each chunk, at most c1() bytes, goes through doEncodedResponse with the same targetType and
    /// destination until bl returns -1. A read failure becomes ipw80dh 305.
    /// </summary>
    private void CopyDataMethodname(nsoftware.core.j2cs.ipw80w source, int targetType, nsoftware.core.j2cs.ipw80w destination)
    {
        byte[] sendbuf = new byte[c1()];
        while (true)
        {
            int size;
            try
            {
                size = source.bl(sendbuf, 0, sendbuf.Length);
            }
            catch (System.IO.IOException e)
            {
                throw new ipw80dh(305, e.Message); // read in file
            }
            if (size == -1)
                break;  // done
            this.doEncodedResponse(sendbuf, 0, size, targetType, destination);
        }
    }
    #endregion Streaming (for sending)

    /// <summary>
    /// With pending data from ct(), index comes from iResponseBuffer.d, and the reply plus
    /// data.Length more bytes are removed: if d returns 2 for 2 bytes of data, bytes 0–1 become
    /// iResponse and 4 bytes are removed. With no data, c3() acts as a fixed reply length once the
    /// buffer holds that many bytes.
    /// </summary>
    internal bool CheckResponse()
    {
        int index = -1;

        int buflen = 0;
        byte[] b;
        byte[] data = ct();

        if (data.Length > 0)
        {
            // Got stuff to add
            index = iResponseBuffer.d(data);
            buflen = data.Length;
        } else if (c3() <= iResponseBuffer.b())
        {
            index = c3();
        }
        
        if (index != -1)
        {
            // Extract response
            b = iResponseBuffer.e();
            iResponse = decodeString(b, 0, index);
            iResponseBuffer.a(0, index + buflen);
            return true;
        }
        return false;
    }

    // Loops until a response is returned or an error occurs.
    internal virtual void resetLastMessages()
    {
        // Clears iResponse and first tries to extract a reply from bytes already buffered. Only if
        // that fails does it read with dd() until cz sets iResponse. If cu() turns false first, it
        // throws the stored r, or ipw80dh 32000 when r is null.
        dl();
        iResponse = null;
        if (iResponseBuffer.b() <= 0 || !CheckResponse())
        {
            base.f(true);
            ap(0);
            while (iResponse == null)
            {
                if (!cu())
                {
                    throw (((ipw80fk)this).r == null) ? new ipw80dh(32000, "Connection closed.") : ((ipw80fk)this).r;
                }
                dd(); // Blocking read.
            }
        }
    }

    /// <summary>
    /// Subclasses can override this to change how reply bytes become text, for both cz and
    /// CheckResponse.
    /// </summary>
    protected internal virtual String decodeString(byte[] buf, int offset, int len)
    {
        return ipw80fa.c(buf, offset, len);
    }

    /// <summary>
    /// With an empty buffer and precRecv true, the whole packet becomes the reply without
    /// buffering. Otherwise it is appended, followed by ipw80fk.l when precRecv is true.
    /// base.f(false) is reached only once a reply exists.
    /// </summary>
    public override void cz(byte[] recvPacket, bool precRecv)
    {
        if (iResponseBuffer.b() == 0 && precRecv)
            iResponse = decodeString(recvPacket, 0, recvPacket.Length);
        else
        {
            iResponseBuffer.c(recvPacket);
            if (precRecv)
                iResponseBuffer.e(nsoftware.core.ipw80fk.l);
            if (!CheckResponse())
                return;
        }
        base.f(false);
    }
    /// <summary>
    /// Progress counts only while r is null. iBytesTransferred is cumulative, and nothing here
    /// resets it.
    /// </summary>
    public override void cc(int numbytes, byte[] buffer)
    {
        if (((ipw80fk)this).r == null)
        {
            iBytesTransferred += numbytes;
            ci(0, iBytesTransferred, buffer);
        }
    }
    public override void ck(int numbytes, String destinationinfo)
    {
    }

    // Subclass events.
    public virtual void cg(int Direction, String datapath)
    {
    }

    /// <summary>
    /// Progress hook called from cc with direction 0 and the running total; the default does
    /// nothing.
    /// </summary>
    public virtual void ci(int Direction, long datasize, byte[] PartOfTransfer)
    {
    }

    public virtual void ch(int Direction)
    {
    }

    public virtual void cj(int TokenException)
    {
    }
        
    /// <summary>
    /// Shared static arrays; changing their contents affects every instance.
    /// </summary>
    protected internal static byte[] arSpace = ipw80fa.c(" ");
    protected internal static byte[] arHyphen = ipw80fa.c("-");
    private nsoftware.Sys.Internal.Private.CNTLMAuthManager mNTLM = null;
	/// <summary>
	/// Read and written only through cb and t here.
	/// </summary>
	protected internal int iMessageSends;
	internal long iBytesTransferred;
}

}
