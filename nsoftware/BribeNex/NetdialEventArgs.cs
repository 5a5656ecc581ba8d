using System;
using System.ComponentModel;
namespace nsoftware.BribeNex {

	/// <summary>Fires information on a connected entry.</summary>
	public class NetdialConnectedEntryEventArgs : System.EventArgs {


	/// <summary>
	/// The handle is typed object and defaults to a boxed 0, not null, so a check for null does not
	/// detect an unset handle.
	/// </summary>
	internal object _Handle = 0;
		/// <summary>The handle of the connection.</summary>
		public object Handle {
			get { return _Handle; }
		}
	/// <summary>
	/// The string fields stay null unless the raising code fills them, so handlers should allow for
	/// a null value.
	/// </summary>
	internal string _Entry = null;
		/// <summary>Phonebook entry name.</summary>
		public string Entry {
			get { return _Entry; }
		}
	internal string _DeviceName = null;
		/// <summary>Device name of the entry.</summary>
		public string DeviceName {
			get { return _DeviceName; }
		}
	internal string _DeviceType = null;
		/// <summary>The type of the device including entry.</summary>
		public string DeviceType {
			get { return _DeviceType; }
		}
	internal string _StatusDescription = null;
		/// <summary>Description of the returned status code (if any).</summary>
		public string StatusDescription {
			get { return _StatusDescription; }
		}

		/// <summary>
		/// The public constructors let any caller create these arguments. The values, however, can
		/// be set only from inside this assembly.
		/// </summary>
		public NetdialConnectedEntryEventArgs() { }
	}


	/// <summary>Fires information on a connected device.</summary>
	public class NetdialDeviceEventArgs : System.EventArgs {


	internal string _DeviceName = null;
		/// <summary>The name of the device.</summary>
		public string DeviceName {
			get { return _DeviceName; }
		}
	internal string _DeviceType = null;
		/// <summary>The type of the device.</summary>
		public string DeviceType {
			get { return _DeviceType; }
		}

		public NetdialDeviceEventArgs() { }
	}


	/// <summary>Information about errors during data delivery.</summary>
	public class NetdialErrorEventArgs : System.EventArgs {


	/// <summary>
	/// ErrorCode reads 0 when it was never assigned.
	/// </summary>
	internal int _ErrorCode = 0;
		/// <summary>The error code.</summary>
		public int ErrorCode {
			get { return _ErrorCode; }
		}
	internal string _Description = null;
		/// <summary>A description of the error.</summary>
		public string Description {
			get { return _Description; }
		}

		public NetdialErrorEventArgs() { }
	}


	/// <summary>Reports the entry name.</summary>
	public class NetdialPhonebookEntryEventArgs : System.EventArgs {

	/// <summary>
	/// Entry is null when no name was supplied.
	/// </summary>
	internal string _Entry = null;
		/// <summary>Name of the entry.</summary>
		public string Entry {
			get { return _Entry; }
		}

		public NetdialPhonebookEntryEventArgs() { }
	}


	/// <summary>Information on the status of the current operation.</summary>
	public class NetdialStatusEventArgs : System.EventArgs {


	/// <summary>
	/// Operation and StatusCode default to 0. Their meaning comes from the raising code, and
	/// OperationDescription and StatusDescription give their text.
	/// </summary>
	internal int _Operation = 0;
		/// <summary>The type of operation that is being performed.</summary>
		public int Operation {
			get { return _Operation; }
		}
	internal int _StatusCode = 0;
		/// <summary>Additional information pertaining to the operation.</summary>
		public int StatusCode {
			get { return _StatusCode; }
		}
	internal string _OperationDescription = null;
		/// <summary>Description of the Operation.</summary>
		public string OperationDescription {
			get { return _OperationDescription; }
		}
	internal string _StatusDescription = null;
		/// <summary>Description of StatusCode.</summary>
		public string StatusDescription {
			get { return _StatusDescription; }
		}

		public NetdialStatusEventArgs() { }
	}

}
