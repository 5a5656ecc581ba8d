using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace nsoftware.core
{
    //See inline comments for implementation notes
    internal class ipw80eb : ipw80cn
    {

        // General
        private int maxPacketSize = 4096; //MaxPacketSize
		/// <summary>
		/// Sized by MaxPacketSize when the socket is opened; a received datagram longer than this
		/// is not delivered whole.
		/// </summary>
		private byte[] receiveBuffer = new byte[4096]; //Buffer

		private string remoteHost = ""; //RemoteHost
		private int remotePort = 0; //RemotePort
        private string localHost = ""; //LocalHost
		private int localPort = 0; //LocalPort

        private bool active = false; //Active
        private int inBufferSize = 2048; //InBufferSize
		private int outBufferSize = 2048; //OutBufferSize
		private bool autoReceive = true; //AutoReceive
		private bool useConnection = false; //UseConnection
        private bool dontRoute = false; //DontRoute
		protected bool mq = false; // UseIPv6
		private bool readyToSend = false; //Ready to send
		protected int ms = 0; //TimeToLive
		private int qosFlags = 0; //QOSFlags

		private bool shareLocalPort = false; //ShareLocalPort

		private AsyncCallback localResolveCallback = null; //DNS Delegate
		private AsyncCallback remoteResolveCallback = null; //DNS Delegate

		//UDP
		private AsyncCallback receiveCallback = null; //Receive Delegate
        private WaitCallback sendReadyCallback = null; //Send Delegate

		/// <summary>
		/// Bumped by each LocalHost or RemoteHost change so that a DNS callback from an earlier
		/// lookup, whose AsyncState no longer matches, is ignored.
		/// </summary>
		private int resolveId = 0; // int identification number of current asynchronous getHostByName operation
			
		//Socket specific variables

		protected Socket mx = null; // Underlying sockets object.
		protected IPAddress x = null; //Local IP
		protected EndPoint y = null; //Local IP:Port Endpoint
		protected IPAddress z = null; //Remote IP
		protected EndPoint my = null; //Remote IP:Port Endpoint
		/// <summary>
		/// Filled by EndReceiveFrom with the sender of the last datagram; reset to the Any address
		/// before each receive.
		/// </summary>
		protected EndPoint mz = null; //Local address. We don't bind to IPAddress.Any.

		internal ipw80eb( object owner ) : base( owner )
		{
			localResolveCallback = new AsyncCallback(b);
			remoteResolveCallback = new AsyncCallback(c); 
			receiveCallback = new AsyncCallback(OnReceive); 
		    sendReadyCallback = new WaitCallback(OnSendReady);   
		}

		/// <summary>
		/// Each named setting is either read (returned as text appended to ipw80fk.eo) or written
		/// from the setting's value; unknown names go to the base class.
		/// </summary>
		protected internal override string cf( ipw80an setting )
		{
			// Every subclass of the Open class will need to override and implement the setProp method.
			// these are the properties for the Udp class.

			if ( !setting.a("QOSFlags") ) 
			{
				if ( !setting.a() )
				{
					n( setting.b() );
				} 
				else 
				{
					return ipw80fk.eo + ah();
				}
			}
			else if ( !setting.a("ShareLocalPort") ) 
			{
				if ( !setting.a() )
				{
					c( setting.d() );
				} 
				else 
				{
					return ipw80fk.eo + aj();
				}				
			}
			else if ( !setting.a("UseConnection") ) 
			{
				if ( !setting.a() )
				{
					f( setting.d() );
				} 
				else
				{
					return ipw80fk.eo + ag();
				}
			}
			else if ( !setting.a("MaxPacketSize") ) 
			{
				if ( !setting.a() )
				{
					j( setting.b() );
				} 
				else 
				{
					return ipw80fk.eo + ad();
				}
			}
			else if ( !setting.a("InBufferSize") ) 
			{
				if ( !setting.a() )
				{
					k( setting.b() );
				} 
				else 
				{
					return ipw80fk.eo + an();
				}
			}
			else if ( !setting.a("OutBufferSize") ) 
			{
				if ( !setting.a() )
				{
					m( setting.b() );
				} 
				else 
				{
					return ipw80fk.eo + af();
				}
			}
  			else if ( !setting.a("AbsoluteTimeout") )
			{
				if ( !setting.a() )
				{
         			// AbsoluteTimeout is read as a bool and routed to the m overload taking that
         			// type, not to the OutBufferSize setter.
         			m( setting.d() );
				} 
				else 
				{
					return ipw80fk.eo + de();
				}
			}
			else if ( !setting.a("SocketHandle") )
			{
				if ( !setting.a() )
				{
         			b( (object)setting.c() );
				} 
				else 
				{
					return ipw80fk.eo + w();
				}
			}
			else if ( !setting.a("TimeToLive") ) 
			{
				if ( !setting.a() )
				{
					b9( setting.b() );
				} 
				else 
				{
					return ipw80fk.eo + b8();
				}
			}
			else if ( !setting.a("UseIPv6") )
			{
				if ( !setting.a() )
				{
					// Only the field changes here; the address family of an open socket is fixed,
					// so the new value applies to the next socket created.
					mq = setting.d();  
				} 
				else 
				{
					return ipw80fk.eo + mq;
				} 
			}
			else 
			{
				return base.cf( setting );
			}
			return ipw80fk.eo;
		}
		
		/// <summary>
		/// An active socket is closed before being replaced, so the old handle's receive callback
		/// sees a different mx and stops.
		/// </summary>
		internal void b( Object socket )
		{
			lock(base.t) {
				if( active ) { n(); }
				mx=(Socket)socket; 
			}
		}
		
		internal Object w()
		{
			return mx;
		}

		internal void b( byte[] data )
		{
			a(data);
		}

		internal virtual int b8()
		{
			if( active ) {
				try {
					// Reading from the live socket keeps the cached value current; a failure
					// leaves the cached value.
					ms = (int)mx.GetSocketOption( mq ? SocketOptionLevel.IPv6 : SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive);
				} catch {}
			}

			return ms; 
		}

		internal virtual void b9( int nTimeToLive )
		{
			// Out-of-range values are stored as 255, e.g. 300 or -1 become 255, but the socket
			// call uses the raw argument.
			ms = ( ( ( nTimeToLive >= 0 ) && ( nTimeToLive <= 255 ) ) ? nTimeToLive : 255 );
			
			// Zero is cached but never pushed to the socket, so the system default stays in
			// effect.
			if ( active && nTimeToLive != 0 ) {
				try { 
					mx.SetSocketOption( mq ? SocketOptionLevel.IPv6 : SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, nTimeToLive );
				} catch ( Exception e ) {
					string msg = "Cold not set TimetoLive: " + ipw80dh.a(e);
					throw new ipw80dh( 700, msg );
				}
			}
		}

		internal int ah()
		{
			if( active ) {
				// TypeOfService is IPv6 & IPv4 Compatible
				try {
					qosFlags = (int)mx.GetSocketOption( mq ? SocketOptionLevel.IPv6 : SocketOptionLevel.IP, SocketOptionName.TypeOfService );
				} catch {}
			}	
			return qosFlags;
		}

		internal void n( int flags )
		{
			qosFlags = flags;
			
			if( active ) {
				// TypeOfService is IPv6 & IPv4 Compatible
				try {
					mx.SetSocketOption( mq ? SocketOptionLevel.IPv6 : SocketOptionLevel.IP, SocketOptionName.TypeOfService, flags );
				}catch( Exception e ) {
					string msg = "Could not set QOSFlags: " + ipw80dh.a(e);
                    throw new ipw80dh( 700, msg );
				}
			}
		}

		/// <summary>
		/// Holding the lock over the base call and the close keeps a receive or send callback from
		/// seeing a half-torn-down socket.
		/// </summary>
		internal override void bu()
		{
			lock(base.t) {
				base.bu();
				n();
			}
		}

		// Changes listening mode in a thread-safe manner. This can be used to implement changes to the
		// Active properties of a class.
		internal void e( bool activate )
		{
			lock(base.t) {
				if( activate ) {
					// Opening twice is rejected rather than leaking the first socket.
					if( j() ) {
						throw new ipw80dh (104, "Control is already Active.");
					}
					m();
					active = true;
				}
				else {
					if( j() ) {
						n();
					}
				}
			}
		}

		// Internally indicates whether we're in listening mode.
		internal virtual bool j()
		{
			lock(base.t) {
				return active;
			}
		}

		// Creates a blank, unbound socket using the settings specified.
		protected virtual void k()
		{
			mx = new Socket( mq ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
		}

		//Sets options on the server socket using the cached properties
		protected virtual void b7( )
		{
			try
			{
				k( inBufferSize ); //set Receive buffer
			}
			catch
			{
				// Possible to receive a SocketException here.
				// We don't want to prevent the stack from
				// setting, just the control from getting it.
			}

			try
			{
				m( outBufferSize );//set Send buffer
			}
			catch
			{
				// Possible to receive a SocketException here.
				// We don't want to prevent the stack from
				// setting: just the control from getting it.
			}

			try {
				if(dontRoute) d( dontRoute );
			} catch {}

			try { n( qosFlags ); } catch { }

			try { b9( ms ); } catch { }

			// Broadcast is always enabled, so sends to a broadcast address work without a separate
			// setting.
			mx.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
		}

		//Perform additional setup steps after the local host has been resolved
		protected virtual void bv()
		{
			//nop
		}

		protected void al( )
		{
			if(x == null) {		
				// Resolves the configured LocalHost, or the subclass default from i(), before the
				// endpoint is built.
				h(t());
				bv();
			}

			if(y == null) {
				// With no local address the socket binds to Any for the chosen family; port 0 lets
				// the system pick one.
				y = new IPEndPoint( x == null ? (mq ? IPAddress.IPv6Any : IPAddress.Any) : x, localPort );
			}
		}

		protected virtual void l()
		{
			if(my == null) {
				if(z == null) throw new ipw80dh( 102, "The RemoteHost address is invalid.");
				// Port 0 is treated as an unset remote, since a datagram cannot be sent to it.
				if(remotePort == 0) throw new ipw80dh( 102, "The RemoteHost address is invalid.");
				my = new IPEndPoint( z, remotePort );    	
			}
		}

		// Starts listening on the currently specified ip and port.
		protected virtual void m()
		{
			//Try to make socket if necessary
			try {	
				if( mx == null ) {
   						k();
						// ReuseAddress has to be set before Bind to take effect.
						if(shareLocalPort) { 
							mx.SetSocketOption( SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
						}

						al();
						mx.Bind(y); 

						if(useConnection){
 							l();
							// Connect on UDP only fixes the default peer and filters incoming
							// datagrams; it sends nothing.
							mx.Connect(my); 
						}

						//Send cached properties to newly creted stream
						b7();

				} 
				else {
					// A socket passed in through SocketHandle is used as it is; its endpoints are
					// taken from the socket itself.
					y = mx.LocalEndPoint;
					my = mx.RemoteEndPoint;
				}

				mx.Blocking = false;
				mz=null;
				// Reallocated each open so a MaxPacketSize change made while inactive takes
				// effect.
				receiveBuffer=new byte[maxPacketSize];
				ab();
				readyToSend = true;

			} catch(Exception e) {
				// Any failure while opening tears the socket down so active stays false.
				n();
				if(mx != null) { try { mx.Close(); } catch {} mx = null; }
   				throw new ipw80dh( e );
			}
		}

		// Stops listening and closes the socket.
		protected virtual void n()
		{
			if( active ) {
				try {
					// Shutdown may throw on an unconnected UDP socket; it is ignored so Close
					// still runs.
					mx.Shutdown( SocketShutdown.Both );
				}catch{}

				try {
					mx.Close();      
				}catch{}

				active = false;
				readyToSend = false;
				// Clearing mx makes pending receive and send-ready callbacks, which compare
				// against it, drop out.
				mx = null;
			}
		}

		// Changes the UseConnection property in a thread-safe manner.
		internal void f( bool nUseConnection )
		{
			lock(base.t) {
				if(active) throw new ipw80dh( 117, "Cannot change the property while control is Active." );
				useConnection = nUseConnection;
			}
		}

		internal bool ag()
		{
			return useConnection;
		}

		internal void j( int nMaxPacketSize ){
			// MaxPacketSize determines the maximum number of bytes we can obtain in a single access using the
			// DataIn event.
			lock(base.t) {
				if (active) {
					throw new ipw80dh (112, "Cannot change the MaxPacketSize while control is Active.");
				} else {
					maxPacketSize = nMaxPacketSize;
				}
			}
		}

		internal int ad()
		{
			return maxPacketSize;
		}

		internal virtual  void o( byte[] data, int offset, int count)
		{
			// A null array or zero count sends nothing and raises no error.
			if( data == null || count == 0) return;

			lock(base.t) {
				//Check for other pending blocking calls
				if (!readyToSend) {
					throw new ipw80dh (135, "Operation would block.");
				}

				// Cleared before the send so a second caller gets "would block" instead of
				// interleaving.
				readyToSend = false;

				//Throw an exception if the control is not connected
				if (!active) {
					throw new ipw80dh (109,"Control must be Active for this operation.");
				}

				try {
						// Builds the remote endpoint lazily, so a RemoteHost or RemotePort change
						// applies to the next send.
						l();
						mx.SendTo(data, offset, count, SocketFlags.None, my);
						w(count);
				} catch(Exception e) {
					// 10035 is the Winsock would-block code for a non-blocking socket; a pool
					// thread then waits for writability and raises the ready-to-send notice.
					if(e is SocketException && ((SocketException)e).ErrorCode == 10035)
					{
						ThreadPool.QueueUserWorkItem(sendReadyCallback, mx);
						throw new ipw80dh (135, "Operation would block.");
					} else {
						readyToSend = true;
						throw new ipw80dh( e );
					}
				}
			
				readyToSend = true;
		    }
		}

		private void OnSendReady(object socket)
		{
			// The socket is passed as state so a wait queued for a socket that has since been
			// closed or replaced exits at once.
			if(mx == null || socket != mx) return; //Dont want the waitcallback get blocked on us

		    // This will hang until either the timeout hits (trapped, dont comeplain) or the socket is ready to write (Blocked).
		    while(!readyToSend && socket == mx){
				try {
                    // Polls 10 ms at a time; ap(1) yields between polls.
                    readyToSend = mx.Poll(10000, SelectMode.SelectWrite);
					ap(1);			
				}
				catch(Exception)
				{
					// Don't complain, we just have to check whilst we're making a blocking call.
				}
		    }

            lock(base.t) {
				//bther check after the poll that we still have a socket and its the same one.
				if(socket != mx) return;
                readyToSend = true;
				try  { p(); } catch {}
            }
          }

		internal virtual void a( byte[] data)
		{
			if(data == null || data.Length ==0 ) return;
			o(data, 0, data.Length);
		}

		// Changes the DontRoute status in a thread-safe manner. This is a settable
		// property of the class.
		internal void d( bool nDontRoute )
		{
			lock(base.t) {
				// Change DontRoute on the existing socket.
				if( active ){
					try{
						mx.SetSocketOption( SocketOptionLevel.Socket, SocketOptionName.DontRoute, nDontRoute );
					}
					catch(Exception e){
						string msg = "Could not set DontRoute: " + ipw80dh.a(e);
                        throw new ipw80dh( 700, msg );
					}
				}
				dontRoute = nDontRoute;
			}
		}

		// Returns the current DontRoute status.
		internal bool ac()
		{
			if( active ){
				try {
						dontRoute = (bool)mx.GetSocketOption( SocketOptionLevel.Socket, SocketOptionName.DontRoute );    					
				} catch {}
			}
			return dontRoute;
		}

		// Returns the current ShareLocalPort property.
		public bool aj()
		{
			return shareLocalPort;
		}

		// Changes the ShareLocalPort property.
		public void c( bool nShareLocalPort )
		{
			shareLocalPort=nShareLocalPort;
		}

		//Changes the internal receive buffer's size
		internal void k( int nInBufferSize )
		{
			lock(base.t) {
				if( active ){
					try{
						// Values of 2048 or less are only cached, leaving the socket's default
						// receive buffer.
						if(nInBufferSize > 2048) mx.SetSocketOption( SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, nInBufferSize );
					}
					catch(Exception e){
						string msg = "Could not set InBufferSize: " + ipw80dh.a(e);
                        throw new ipw80dh( 700, msg );
					}
				}

				inBufferSize = nInBufferSize;
			}
		}

		internal int an()
		{
			return inBufferSize;
		}

		//Changes the internal send buffer's size
		internal void m( int nOutBufferSize )
		{
			lock(base.t) {
				if( active ){
					try{
						// Same 2048 threshold as InBufferSize; smaller values keep the socket
						// default.
						if(nOutBufferSize > 2048) mx.SetSocketOption( SocketOptionLevel.Socket, SocketOptionName.SendBuffer, nOutBufferSize );
					}
					catch(Exception e){
						string msg = "Could not set OutBufferSize: " + ipw80dh.a(e);
                        throw new ipw80dh( 700, msg );
					}
				}

				outBufferSize = nOutBufferSize ;
			}
		}

		internal int af()
		{
			return outBufferSize;
		}

		// Applies a local address change. Also resolves if necessary.
		internal void h( string host )
		{
			lock(base.t) {
				if( active ) {
					throw new ipw80dh (107, "Cannot change the LocalHost while control is Active.");
				}
	  			   // Invalidates any lookup still in flight before the new name is stored.
	  			   resolveId++;

 				// Don't cache an old socketAddress
				x = null;
				y = null;

				localHost = (host!=null ? host : "" );

				// An empty host leaves x null, so binding later falls back to the Any address.
				if (localHost.Length == 0) { return; }

				try {
					// Literal addresses skip DNS; only names that fail to parse are resolved.
					x=IPAddress.Parse(localHost);
					return;
				} catch(FormatException) {}

				au();
				System.Net.Dns.BeginResolve(localHost, localResolveCallback, resolveId);
				// Waits under the lock until the callback sets x; ap is expected to release the
				// lock so the callback can enter.
				while(x == null){
					ap(100);
				}
			}
		}

		internal void b( IAsyncResult result ) // DNS uses a callback not a delegate
		{
			lock(base.t) {
				if(resolveId.Equals(result.AsyncState)){
					try {
						IPHostEntry getHost = System.Net.Dns.EndResolve(result);
						// The first address is the fallback; the loop prefers one matching the
						// socket's address family.
						x = getHost.AddressList[0];

						for(int i = 0; i < getHost.AddressList.Length; i++) {
							if( ((int)getHost.AddressList[i].AddressFamily) == ( mq ? (int)AddressFamily.InterNetworkV6 : (int)AddressFamily.InterNetwork) ) {
								x = getHost.AddressList[i]; break;
							}
						}

						localHost = x.ToString();
					} catch (Exception e) {
						r = new ipw80dh(e);	
					}

					// Wakes the thread waiting in h.
					ipw80b.a(base.t);
				}
			}
		}

		// Returns the current LocalHost.
		internal string t()
		{
			lock(base.t) {
				if( active ) {
					// While active, the bound address is reported rather than the configured name.
					return ((IPEndPoint)(mx.LocalEndPoint)).Address.ToString();
				}
				if(localHost.Length>0) {
					return localHost;
				}
				return i();
			}
		}

		protected virtual string i()
		{
			return "";
		}

		// Changes the local port for this connection.
		internal void o( int port )
		{
			lock(base.t) {
				if( active ) {
					throw new ipw80dh (106, "Cannot change the LocalPort at this time. A connection is in progress.");
				}
				y = null;
				localPort = port;
			}
		}

		// Returns the current LocalPort.
		internal int aa()
		{
			lock(base.t) {
				if( active ) {
					return ((IPEndPoint)(mx.LocalEndPoint)).Port;
				}
				return localPort;
			}

		}

		// Changes the remote IP address for this connection. Resolves
		// addresses if necessary.
		public virtual void f( string host )
		{
			lock(base.t) {
				// Without UseConnection the remote may change while active, since each SendTo
				// names its target.
				if( active && useConnection )
				{
					throw new ipw80dh( 101, "Cannot change the RemoteHost at this time. A connection is in progress.");
				}

 				resolveId++;

				// Clear cache of old socketaddress
				z = null;
				my = null;

				remoteHost = (host!=null ? host : ipw80fk.eo );

				if (remoteHost.Length == 0) { return ; }

				try {
					z = IPAddress.Parse(remoteHost);
					return;
				} catch (FormatException) {}

				r = null;
				System.Net.Dns.BeginResolve(remoteHost, remoteResolveCallback, resolveId);
				// Unlike h, this wait also ends when the callback records an error in r.
				while(z == null && r == null){
					ap(100);
				}
			}
		}

		internal void c( IAsyncResult result ) // DNS uses a callback not a delegate
		{
			lock(base.t) {
				if(resolveId.Equals(result.AsyncState)){
					try {
						IPHostEntry getHost = System.Net.Dns.EndResolve(result);
						z = getHost.AddressList[0];

						for(int i = 0; i < getHost.AddressList.Length; i++) {
							if( ((int)getHost.AddressList[i].AddressFamily) == ( mq ? (int)AddressFamily.InterNetworkV6 : (int)AddressFamily.InterNetwork) ) {
								z = getHost.AddressList[i]; break;
							}
						}

						remoteHost = z.ToString();
					} catch (Exception e) {
						r = new ipw80dh(e);	
					}
					ipw80b.a(base.t);
				}
			}
		}

		// Returns the current remote host.
		internal string u()
		{
			return remoteHost;
		}

		// Changes the port for the remote host.
		internal void l( int port )
		{
			lock(base.t) {
				if( (active && useConnection) ) {
					throw new ipw80dh (100, "Cannot change the RemotePort at this time. A connection is in progress.");
				}
				my = null;
				remotePort = port;
			}
		}

		// Returns the current remote port.
		internal int v()
		{
			return remotePort;
		}

		// Changes the AutoReceive flag in a thread-safe manner.
		internal void g( bool nAutoReceive )
		{
			lock(base.t) {
				autoReceive = nAutoReceive;
				// Wakes OnReceive if it is holding a datagram while AutoReceive was off.
				ipw80b.a(base.t);
			}
		}

		// Returns the current AutoReceive property.
		internal bool am()
		{
			return autoReceive;
		}

		//Async receive calls
		internal void ab()
		{
			// Internal routine to call BeginReceiveFrom on a stream as long as it is safe to do so.
			bool fResume = false;

			// Retries until a receive is posted; each failure is reported through ck and the loop
			// stops only when mx is cleared.
			while(mx != null && (!fResume)) {
				try {

					// Incoming packets are accepted from any host or ip address.
					if(mq) {
						mz = new IPEndPoint(IPAddress.IPv6Any, 0);
					} else {
						mz = new IPEndPoint(IPAddress.Any, 0);
					}
  
					//Start the Recieve
					mx.BeginReceiveFrom(receiveBuffer, 0, maxPacketSize, SocketFlags.None, ref mz,  receiveCallback, mx);
					fResume = true; 
				}
				catch(Exception e3)
				{
					ipw80dh e4= new ipw80dh(e3);
					ck(e4.b(), e4.a() );
				}
			}
		}

		private void OnReceive( IAsyncResult result ){
			lock(base.t) {
			// There are numerous tests to determine if we're still tracking this overlapped
			// group.
			if (result.AsyncState != mx) {
				return;
			}

			int nBytesRead;

			try {
				// Catch exceptions which will be thrown if we're not still reading.
				nBytesRead = mx.EndReceiveFrom(result, ref mz); // actually puts the data from the call to beginreceivefrom into the object

				// Holds the received datagram until AutoReceive is turned back on, rechecking each
				// 100 ms whether the socket was replaced.
				while(!autoReceive){ // Wait until AutoReceive is enabled again.
				  ipw80b.a(base.t, 100);
				  if (result.AsyncState != mx) {
					return;
				  }
				} 

				// Copied out because receiveBuffer is reused by the next receive.
				byte[] udpmessage=new byte[nBytesRead];
				Array.Copy( receiveBuffer, 0, udpmessage, 0, nBytesRead );
				w(nBytesRead);
				IPEndPoint sender = (IPEndPoint)mz;
				string remoteHost = sender.Address.ToString();
				int remotePort = sender.Port;

				ca(udpmessage, remoteHost, remotePort);

				// The handler in ca may have closed the socket; no new receive is posted then.
				if (result.AsyncState != mx) {
					return;
				}
	
			} catch (Exception) {
				// Do nothing, we'll still continue to read
			}

			// Posts the next receive even after an error, so one bad datagram does not stop
			// reception.
			ab(); // again, no blocking.

			} // for locking the object
		}
		
		public virtual void ca(byte[] data, string host, int port)
		{
			//nop
		}

		public virtual void p()
		{
			//nop
		}

		public override void ck(int code, string description)
		{
			//nop
		}
    }
}
