using System;
using System.ComponentModel;
using nsoftware.BribeNex;
using nsoftware.core;
using System.Web.UI;
using System.Web;
using System.Drawing.Design;

#region "Source"
namespace nsoftware.BribeNex {
	


	/// <summary>The exception that is thrown when a component encounters an error condition.</summary>
	[Serializable()]
	public class BribeNexTracerouteException : BribeNexException {
		/// <summary>
		/// Traceroute counterpart of BribeNexTftpException, with the same constructors and
		/// serialization support.
		/// </summary>
		public BribeNexTracerouteException() : base(){}
		public BribeNexTracerouteException(string msg) : base(msg){}
		public BribeNexTracerouteException(string msg, Exception e) : base(msg, e){}
		protected BribeNexTracerouteException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			base.GetObjectData(info, context);
		}
		/// <summary>
		/// Wraps a core ipw80dh error for Traceroute callers.
		/// </summary>
		internal BribeNexTracerouteException(ipw80dh e) : base(e){}
	}

	/// <summary>
	/// Event data for Traceroute errors. ErrorCode defaults to 0 and Description to null until set.
	/// </summary>
	public class TracerouteErrorEventArgs : EventArgs {
		/// <summary>An error code sent by the service provider.</summary>
		/// <remarks>
		/// This is an error code, such as an ICMP error code, that the service provider receives from the remote host. Error codes from ICMP messages are integers that 
		/// range from 0 to 65535.
		/// </remarks>
		public int ErrorCode { 
			get { return _ErrorCode; }
		}
		internal int _ErrorCode = 0;


		/// <summary>A description of the error code sent by the service provider.</summary>
		/// <remarks>
		/// For ICMP errors, this property contains a textual description of the error code returned in the ErrorCode parameter.
		/// </remarks>
		public string Description { 
			get { return _Description; }
		}
		internal string _Description = null;

		/// <summary>Create a new TracerouteErrorEventArgs using the specified parameters.</summary>
		public TracerouteErrorEventArgs() {}
	}

	/// <summary>Fired before a trace route request is sent at each step of the trace.</summary>
	/// <remarks>
	/// This event is fired by the `Traceroute` component just before a trace route request is sent.  The event parameters indicate the hop for which a trace route 
	/// request is sent, the address of the host of the hop, and the time in milliseconds before the request is sent (known as the duration). While there is a default network interval (which is set to five seconds), The interval is restarted when a trace route request is sent during a new hop in the trace (trace route requests are associated with a specific hop).  In this case all interval timers are reset when TracerouteInbound is fired.
	/// </remarks>
	public class TracerouteHopEventArgs : EventArgs {
		/// <summary>The hop for which a trace route request is sent.</summary>
		/// <remarks>
		/// Represents the hop for which a trace route ECHO_REQUEST is sent.
		/// 
		/// Each hop in a trace refers to a node on the network through which the packet passes and is incremented each time a new node is found.
		/// </remarks>
		public int HopNumber { 
			// Increments each time a new node on the path is found.
			get { return _HopNumber; }
		}
		internal int _HopNumber = 0;


		/// <summary>The address of the host of the current hop.</summary>
		/// <remarks>
		/// The address of the host per each trace route request sent.
		/// </remarks>
		public string HostAddress { 
			get { return _HostAddress; }
		}
		internal string _HostAddress = null;


		/// <summary>The time (in milliseconds) before the request is sent.</summary>
		/// <remarks>
		/// This value is called the "duration" and refers to the time elapsed before sending a trace route request. Note that this is NOT the time elapsed between an ECHO_REQUEST being sent and a response is received.
		/// </remarks>
		public int Duration { 
			// Time elapsed before the request is sent, not the round trip of the ECHO_REQUEST.
			get { return _Duration; }
		}
		internal int _Duration = 0;

		/// <summary>Create a new TracerouteHopEventArgs using the specified parameters.</summary>
		public TracerouteHopEventArgs() {}
	}

	/// <summary>Fired when an IP address is resolved.</summary>
	/// <remarks>
	/// This event is fired by the `Traceroute` component once a host has been resolved in the underlying stack. When hosts are not resolved, the address is 
	/// represented with the hop address in the TracerouteHop event. This event is fired for each trace route request in the trace.
	/// </remarks>
	public class TracerouteHopResolvedEventArgs : EventArgs {
		/// <summary>The hop count for which the host name has been resolved.</summary>
		/// <remarks>
		/// Represents the hop for which the host name has been resolved.
		/// </remarks>
		public int HopNumber { 
			get { return _HopNumber; }
		}
		internal int _HopNumber = 0;


		/// <summary>A value that indicates whether the host was resolved.</summary>
		/// <remarks>
		/// This value indicates whether the host was properly resolved in the underlying stack.
		/// </remarks>
		public int StatusCode { 
			// Reports whether the host was resolved for this hop. HopHostName holds the resolved
			// name.
			get { return _StatusCode; }
		}
		internal int _StatusCode = 0;


		/// <summary>The host name for the current hop.</summary>
		/// <remarks>
		/// This value represents the host name for the hop whose host was resolved.
		/// </remarks>
		public string HopHostName { 
			get { return _HopHostName; }
		}
		internal string _HopHostName = null;

		/// <summary>Create a new TracerouteHopResolvedEventArgs using the specified parameters.</summary>
		public TracerouteHopResolvedEventArgs() {}
	}

}
#endregion
