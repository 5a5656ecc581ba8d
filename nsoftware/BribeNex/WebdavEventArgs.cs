namespace nsoftware.BribeNex {
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Runtime.CompilerServices;
	using nsoftware.core;
	using nsoftware.core.j2cs;

	/// <summary>
	/// Serializable so the error can cross AppDomain or remoting boundaries; that also requires the
	/// protected deserialization constructor below.
	/// </summary>
	[Serializable]	
	public class MibeNodavException : BribeNexException {
		public MibeNodavException() {}
		public MibeNodavException(string msg) : base(msg) {}
		public MibeNodavException(string msg, System.Exception e) : base(msg, e) {}
		//Constructor for deserialization
		protected MibeNodavException(System.Runtime.Serialization.SerializationInfo info, 
		                                 System.Runtime.Serialization.StreamingContext context)
												   :base(info, context) {}
		/// <summary>
		/// Only serializers granted SerializationFormatter permission may call this. No fields are
		/// added, so the base data is all there is to save.
		/// </summary>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)] public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {base.GetObjectData(info, context);}


		/// <summary>
		/// Wraps an internal error so callers only need to catch the public exception type.
		/// </summary>
		internal MibeNodavException(ipw80dh e) : base(e) {}

	}

	/// <summary>
	/// All event argument classes here are filled by the component through internal fields;
	/// handlers see read-only properties.
	/// </summary>
	public class WebdavConnectedEventArgs : System.EventArgs {


		/// A value indicating the status code of the connection attempt.
		public int StatusCode {
			get { return _StatusCode; }
		}
		/// <summary>
		/// Stays 0 unless the component sets it.
		/// </summary>
		internal int _StatusCode = 0;


		/// A human-readable description of the connection status code.
		public string Description {
			get { return _Description; }
		}
		internal string _Description = null;
	}

	public class WebdavConnectionStatusEventArgs : System.EventArgs {


		/// The connection event that occurred.  
		public string ConnectionEvent {
			get { return _ConnectionEvent; }
		}
		internal string _ConnectionEvent = null;


		/// A code indicating the connection status.
		public int StatusCode {
			get { return _StatusCode; }
		}
		internal int _StatusCode = 0;


		/// A human-readable description of the connection status.
		public string Description {
			get { return _Description; }
		}
		internal string _Description = null;
	}

	/// <summary>
	/// Property values come from the server and stay null when the server leaves them out.
	/// </summary>
	public class WebdavDirListEventArgs : System.EventArgs {


		/// The name of the resource.
		public string ResourceURI {
			get { return _ResourceURI; }
		}
		internal string _ResourceURI = null;


		/// The "displayname" property (if specified).
		public string DisplayName {
			get { return _DisplayName; }
		}
		internal string _DisplayName = null;


		/// The "getcontentlanguage" property (if specified).
		public string ContentLanguage {
			get { return _ContentLanguage; }
		}
		internal string _ContentLanguage = null;


		/// The "getcontentlength" property (if specified).
		public string ContentLength {
			get { return _ContentLength; }
		}
		/// <summary>
		/// Kept as the server's text and not parsed, so a missing or malformed value never throws
		/// here.
		/// </summary>
		internal string _ContentLength = null;


		/// The "getcontenttype" property (if specified).
		public string ContentType {
			get { return _ContentType; }
		}
		internal string _ContentType = null;


		/// The "getlastmodified" property (if specified).
		public string LastModified {
			get { return _LastModified; }
		}
		internal string _LastModified = null;
	}

	public class WebdavDisconnectedEventArgs : System.EventArgs {


		/// A value indicating the status code of the disconnection.
		public int StatusCode {
			get { return _StatusCode; }
		}
		internal int _StatusCode = 0;


		/// A human-readable description of the disconnection status code.
		public string Description {
			get { return _Description; }
		}
		internal string _Description = null;
	}

	public class WebdavEndTransferEventArgs : System.EventArgs {


		/// The direction of the data transfer.
		public int Direction {
			get { return _Direction; }
		}
		internal int _Direction = 0;
	}

	public class WebdavErrorEventArgs : System.EventArgs {


		/// A code indicating the error that occurred.
		public int ErrorCode {
			get { return _ErrorCode; }
		}
		internal int _ErrorCode = 0;


		/// A description of the error that occurred.
		public string Description {
			get { return _Description; }
		}
		internal string _Description = null;
	}

	public class WebdavHeaderEventArgs : System.EventArgs {


		/// The header field.
		public string Field {
			get { return _Field; }
		}
		internal string _Field = null;


		/// The header value for the field.
		public string Value {
			get { return _Value; }
		}
		internal string _Value = null;
	}

	public class WebdavRedirectEventArgs : System.EventArgs {


		/// The new URL the server is redirecting the client to.
		public string Location {
			get { return _Location; }
		}
		internal string _Location = null;


		/// Boolean value indicating whether or not to accept the redirect (by default this is set to true and the redirect will be accepted).
		public bool Accept {
			get { return _Accept; }
			set { _Accept = value; }
		}
		internal bool _Accept = false;
	}

	public class WebdavResourcePropertiesEventArgs : System.EventArgs {


		/// The name of the resource.
		public string ResourceURI {
			get { return _ResourceURI; }
		}
		internal string _ResourceURI = null;


		/// XML resource properties of the resource.
		public string ResourceProperties {
			get { return _ResourceProperties; }
		}
		internal string _ResourceProperties = null;
	}

	public class WebdavSetCookieEventArgs : System.EventArgs {


		/// The cookie name.
		public string Name {
			get { return _Name; }
		}
		internal string _Name = null;


		/// The cookie value.
		public string Value {
			get { return _Value; }
		}
		internal string _Value = null;


		/// The expiration date of the cookie.
		public string Expires {
			get { return _Expires; }
		}
		internal string _Expires = null;


		/// The domain in which this cookie is valid.
		public string Domain {
			get { return _Domain; }
		}
		internal string _Domain = null;


		/// The path to which this cookie is valid.
		public string Path {
			get { return _Path; }
		}
		internal string _Path = null;


		/// A boolean value indicating if this cookie requires a secure connection.
		public bool Secure {
			get { return _Secure; }
		}
		internal bool _Secure = false;
	}

	public class WebdavStartTransferEventArgs : System.EventArgs {


		/// The direction of the data transfer.
		public int Direction {
			get { return _Direction; }
		}
		internal int _Direction = 0;
	}

	public class WebdavStatusEventArgs : System.EventArgs {


		/// The version indicated in the status line.
		public string HTTPVersion {
			get { return _HTTPVersion; }
		}
		internal string _HTTPVersion = null;


		/// The status code in the status line.
		public int StatusCode {
			get { return _StatusCode; }
		}
		internal int _StatusCode = 0;


		/// The description in the status line.
		public string Description {
			get { return _Description; }
		}
		internal string _Description = null;
	}

	public class WebdavTransferEventArgs : System.EventArgs {


		/// The direction of data transfer.
		public int Direction {
			get { return _Direction; }
		}
		internal int _Direction = 0;


		/// The total number of bytes transferred (up to when the event is fired).
		public long BytesTransferred {
			get { return _BytesTransferred; }
		}
		internal long _BytesTransferred = 0;


		/// The percentage of the transfer that is complete.
		public int PercentDone {
			get { return _PercentDone; }
		}
		internal int _PercentDone = 0;


		/// Last chunk of transferred data.
		public byte[] TextB {
			// Returns the internal array itself, so a handler that changes it changes the shared
			// buffer.
			get { return _TextB; }
		}
		internal byte[] _TextB = null;


		/// Last chunk of transferred data.
		public string Text {
			// Converted again on every read, so code that reads Text many times should cache it.
			get { return ipw80f.a(TextB); }
		}
	}

}
