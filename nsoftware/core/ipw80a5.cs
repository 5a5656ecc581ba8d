/*
 * Relays the base UDP socket's callbacks (received datagrams, errors and send-ready notices) to an
 * ipw80b0 listener, skipping datagrams and ready notices while r is non-null.
 */
using System.Net.Sockets;

namespace nsoftware.core
{
	//See inline comments for implementation notes
	internal class ipw80a5 : ipw80eb
    {
		private ipw80b0 owner;

		internal ipw80a5( object listener, object component ) : base( component )
		{
			// Any other listener type leaves owner null, so every callback does nothing.
			if (listener is ipw80b0) owner = (ipw80b0)listener;
		}

	  public override void ca(byte[] data, string host, int port)
	  {
		if (owner != null && r == null) owner.a(data, host, port);
	  }

	  public override void ck(int code, string description)
	  {
		if(owner != null) owner.a(code, description);
	  }

	  public override void p()
	  {
		if(owner != null && r == null) owner.a();
	  }
	}
}
