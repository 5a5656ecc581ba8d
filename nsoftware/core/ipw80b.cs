/*
 * Static helpers over .NET calls: array copy, the current thread, Monitor pulse and wait, the
 * local host name, IDictionary get, set and key enumeration, and the local or remote address and
 * port of a socket. The socket helpers return 0 or ipw80fk.eo when the socket or its endpoint is
 * null, instead of throwing.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Collections;


namespace nsoftware.core
{
	internal class ipw80b
	{

		public static void a(byte[] source, int sourceIndex, byte[] destination, int destinationIndex, int length)
		{
			Array.Copy(source, sourceIndex, destination, destinationIndex, length);
		}

		public static Thread b()
		{
			return Thread.CurrentThread;
		}

		/// <summary>
		/// PulseAll and Wait need the caller to hold the lock on monitor; otherwise Monitor throws
		/// SynchronizationLockException.
		/// </summary>
		public static void a(object monitor)
		{
			Monitor.PulseAll(monitor);
		}

		public static void a(object monitor, int timeout)
		{
			// Wait releases the lock while waiting and takes it back before returning, whether it
			// was woken or timed out. The timeout is in milliseconds, and the bool result is
			// dropped, so callers cannot tell the two cases apart.
			Monitor.Wait(monitor, timeout);
		}

        public static string a() {
            return System.Net.Dns.GetHostName();
        }

        public static object a(IDictionary dictionary, object key) {
            // On a Hashtable a missing key yields null rather than an exception.
            return dictionary[key];
        }

        public static void a(IDictionary dictionary, object key, object value) {
            dictionary[key] = value;
        }

        public static IEnumerator a(IDictionary dictionary) {
            return dictionary.Keys.GetEnumerator();
        }

        public static int d(System.Net.Sockets.Socket socket)
        {
            if (socket == null || socket.LocalEndPoint == null) return 0;
            // The cast expects an IPEndPoint; any other EndPoint type throws InvalidCastException.
            return ((System.Net.IPEndPoint)socket.LocalEndPoint).Port;
        }

        public static string c(System.Net.Sockets.Socket socket)
        {
            if (socket == null || socket.LocalEndPoint == null) return ipw80fk.eo;
            return ((System.Net.IPEndPoint)socket.LocalEndPoint).Address.ToString();
        }

        public static string b(System.Net.Sockets.Socket socket)
        {
            if (socket == null || socket.RemoteEndPoint == null) return ipw80fk.eo;
            return ((System.Net.IPEndPoint)socket.RemoteEndPoint).Address.ToString();
        }

        public static int a(System.Net.Sockets.Socket socket)
        {
            if (socket == null || socket.RemoteEndPoint == null) return 0;
            return ((System.Net.IPEndPoint)socket.RemoteEndPoint).Port;
        }
    }
}
