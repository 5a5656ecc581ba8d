using System;

namespace nsoftware.BribeNex {
	#region Event parameter types
        /// <summary>
        /// Information about a successful connect.
        ///
        /// <p>The <b>Connected</b> event is the first event which is fired while connecting to a server. This event must fire prior to any other components' events firing.</p>
        ///
        /// <p>The <b>Connected</b> event reports the status code and description of the connection's success or failure. The component will be able to send and receive data after this event has fired with a zero status code, or it has timed out or has generated some other error.</p>
        /// </summary>
		public class WebuploadConnectedEventArgs : System.EventArgs {
			/// <summary>
			/// Status code passed by the engine. The summary states that sending and receiving can
			/// follow once this event fires with zero.
			/// </summary>
			public int StatusCode { get { return _StatusCode; } }
			internal int _StatusCode;

			public string Description { get { return _Description; } }
			internal string _Description;

			/// <summary>
			/// Values are fixed at construction. The properties expose no setters, so handlers
			/// cannot change what the engine reported.
			/// </summary>
			public WebuploadConnectedEventArgs(int statusCode, string description) {
				this._StatusCode = statusCode;
				this._Description = description;
			}

		}

        /// <summary>
        /// Fires to report changes in connection status.
        ///
        /// <p>The ConnectionStatus event is fired to report changes in the connection status of the component.</p>
        /// </summary>
		public class WebuploadConnectionStatusEventArgs : System.EventArgs {
			/// <summary>
			/// Text label of the state change, reported with its status code and description.
			/// </summary>
			public string ConnectionEvent { get { return _ConnectionEvent; } }
			internal string _ConnectionEvent;

			public int StatusCode { get { return _StatusCode; } }
			internal int _StatusCode;

			public string Description { get { return _Description; } }
			internal string _Description;

			public WebuploadConnectionStatusEventArgs(string connectionEvent, int statusCode, string description) {
				this._ConnectionEvent = connectionEvent;
				this._StatusCode = statusCode;
				this._Description = description;
			}

		}

        /// <summary>
        /// Information about a disconnect.
        ///
        /// <p>The <b>Disconnected</b> event is fired when a Web client drops the HTTP connection with the server. This event reports abnormal disconnects (failure to send or receive data, e.g.), as well as normal disconnects.</p>
        /// </summary>
		public class WebuploadDisconnectedEventArgs : System.EventArgs {
			/// <summary>
			/// Reported for both normal and abnormal disconnects, so the code, not the event
			/// itself, tells them apart.
			/// </summary>
			public int StatusCode { get { return _StatusCode; } }
			internal int _StatusCode;

			public string Description { get { return _Description; } }
			internal string _Description;

			public WebuploadDisconnectedEventArgs(int statusCode, string description) {
				this._StatusCode = statusCode;
				this._Description = description;
			}

		}

        /// <summary>
        /// Fires when a document is finished loading.
        ///
        /// <p>The <b>EndTransfer</b> event is fired when a document finishes transferring. This is a good place to check the <b>TransferredData</b> property for any final data.</p>
        /// </summary>
		public class WebuploadEndTransferEventArgs : System.EventArgs {
			/// <summary>
			/// Direction value as passed by the engine. This class gives no mapping for its values.
			/// </summary>
			public int Direction { get { return _Direction; } }
			internal int _Direction;

			public WebuploadEndTransferEventArgs(int direction) {
				this._Direction = direction;
			}

		}

        /// <summary>
        /// Information about errors during data delivery.
        ///
        /// <p>The <b>Error</b> event is fired in case of an exceptional condition in the processing of the Web requests.</p>
        /// </summary>
		public class WebuploadErrorEventArgs : System.EventArgs {
			/// <summary>
			/// The dispatcher uses -1 when the error comes from an exception in an application
			/// handler rather than from the engine.
			/// </summary>
			public int ErrorCode { get { return _ErrorCode; } }
			internal int _ErrorCode;

			public string Description { get { return _Description; } }
			internal string _Description;

			public WebuploadErrorEventArgs(int errorCode, string description) {
				this._ErrorCode = errorCode;
				this._Description = description;
			}

		}

        /// <summary>
        /// Shows headers as they are received.
        ///
        /// <p>The component fires the <b>Header</b> event every time a header line is encountered in the data stream.  A client can use the value passed in the <i>Field</i> and <i>value</i> parameters to collect all the values associated with each header.  This way, an application can create and maintain their own header list.  Alternatively, an application can wait until the end of the headers by monitoring the <b>EndTransfer</b> event, and access the headers through the <b>ParsedHeaders</b> property.</p>
        /// </summary>
		public class WebuploadHeaderEventArgs : System.EventArgs {
			/// <summary>
			/// Field and value of one header line. The event fires once per line, so a repeated
			/// field arrives in several events.
			/// </summary>
			public string Field { get { return _Field; } }
			internal string _Field;

			public string Value { get { return _Value; } }
			internal string _Value;

			public WebuploadHeaderEventArgs(string field, string value) {
				this._Field = field;
				this._Value = value;
			}

		}

        /// <summary>
        /// Fired when a redirection is received from the server.
        ///
        /// <p>The component fires the <b>OnRedirect</b> event every time a redirection status code is received in the data stream.  A client should examine the <i>Location</i> parameter for the destination of the redirect.</p>
        /// </summary>
		public class WebuploadRedirectEventArgs : System.EventArgs {
			public string Location { get { return _Location; } }
			internal string _Location;

			/// <summary>
			/// The only writable event property. Its value after the handler returns is copied back
			/// to the engine, which is how a handler accepts or refuses a redirect.
			/// </summary>
			public bool Accept { get { return _Accept; } set { _Accept = value; } }
			/// <summary>
			/// The true initialiser is always overwritten by the constructor argument.
			/// </summary>
			internal bool _Accept = true;

			/// <summary>
			/// accept is the engine's current choice, and handlers see it as the starting value.
			/// </summary>
			public WebuploadRedirectEventArgs(string location, bool accept) {
				this._Location = location;
				this._Accept = accept;
			}

		}

        /// <summary>
        /// Fired when a cookie is set by the server.
        ///
        /// <p>The component fires the <b>SetCookie</b> event every time the server passes a valid cookie header. A client can use the value passed in the Name and Value parameters to create a local store of cookies with proper Domain and Path information as well as an expiration date.  </p>
        ///
        /// <p>If the cookie has no expiration date, it must not be stored on disk after the user quits the application because the cookie is only valid for the current client only.</p>
        /// </summary>
		public class WebuploadSetCookieEventArgs : System.EventArgs {
			/// <summary>
			/// Cookie fields are passed through as the engine supplied them, without parsing.
			/// Expires stays a string.
			/// </summary>
			public string Name { get { return _Name; } }
			internal string _Name;

			public string Value { get { return _Value; } }
			internal string _Value;

			public string Expires { get { return _Expires; } }
			internal string _Expires;

			public string Domain { get { return _Domain; } }
			internal string _Domain;

			public string Path { get { return _Path; } }
			internal string _Path;

			/// <summary>
			/// Secure flag as reported by the engine for this cookie.
			/// </summary>
			public bool Secure { get { return _Secure; } }
			internal bool _Secure;

			public WebuploadSetCookieEventArgs(string name, string value, string expires, string domain, string path, bool secure) {
				this._Name = name;
				this._Value = value;
				this._Expires = expires;
				this._Domain = domain;
				this._Path = path;
				this._Secure = secure;
			}

		}

        /// <summary>
        /// Fires when a document starts loading.
        ///
        /// <p>The <b>StartTransfer</b> event is fired when the data transfer starts.  This event is fired in response to a GET, POST, or PUT.</p>
        /// </summary>
		public class WebuploadStartTransferEventArgs : System.EventArgs {
			/// <summary>
			/// Direction value as passed by the engine, with the same meaning as in EndTransfer.
			/// </summary>
			public int Direction { get { return _Direction; } }
			internal int _Direction;

			public WebuploadStartTransferEventArgs(int direction) {
				this._Direction = direction;
			}

		}

        /// <summary>
        /// Shows the latest status message from the server.
        ///
        /// <p>The component generates the <b>Status</b> event every time information about response status is received from the server. The <i>HTTPVersion</i> parameter indicates the protocol version number of the HTTP server, the <i>statusCode</i> parameter is the numerical status reported by the server, and the <i>description</i> is the description of the status reported by the server.</p>
        /// </summary>
		public class WebuploadStatusEventArgs : System.EventArgs {
			/// <summary>
			/// The parameter name matches the property, so the constructor needs this. to tell them
			/// apart.
			/// </summary>
			public string HTTPVersion { get { return _HTTPVersion; } }
			internal string _HTTPVersion;

			public int StatusCode { get { return _StatusCode; } }
			internal int _StatusCode;

			public string Description { get { return _Description; } }
			internal string _Description;

			public WebuploadStatusEventArgs(string HTTPVersion, int statusCode, string description) {
				this._HTTPVersion = HTTPVersion;
				this._StatusCode = statusCode;
				this._Description = description;
			}

		}

        /// <summary>
        /// Fired while a document transfers (delivers document).
        ///
        /// <p>The <b>Transfer</b> event is fired as the data is transferred. It returns the newly transferred portion of the data in the <i>TextB</i> parameter.</p>
        /// </summary>
		public class WebuploadTransferEventArgs : System.EventArgs {
			public int Direction { get { return _Direction; } }
			internal int _Direction;

			/// <summary>
			/// Running count reported alongside this chunk. TextB holds only the new bytes, so the
			/// counter is the way to track the total.
			/// </summary>
			public long BytesTransferred { get { return _BytesTransferred; } }
			internal long _BytesTransferred;

			public int PercentDone { get { return _PercentDone; } }
			internal int _PercentDone;

			/// <summary>
			/// Returns the engine's array itself, not a copy. Changes a handler makes to it are
			/// visible wherever else that array is used.
			/// </summary>
			public byte[] TextB { get { return _TextB; } }
			internal byte[] _TextB;

			public WebuploadTransferEventArgs(int direction, long bytesTransferred, int percentDone, byte [] text) {
				this._Direction = direction;
				this._BytesTransferred = bytesTransferred;
				this._PercentDone = percentDone;
				this._TextB = text;
			}

		}

        /// <summary>
        /// Fired while the component is uploading files to the URL .
        ///
        /// <p>The <b>OnUploadProgress</b> event fires repeatedly while files are being uploaded. It returns the percentage of bytes that have been transferred as compared to the total number of bytes to be transferred. </p>
        /// </summary>
		public class WebuploadUploadProgressEventArgs : System.EventArgs {
			/// <summary>
			/// Share of bytes sent out of the total to send, as a percentage.
			/// </summary>
			public int PercentDone { get { return _PercentDone; } }
			internal int _PercentDone;

			public WebuploadUploadProgressEventArgs(int percentDone) {
				this._PercentDone = percentDone;
			}

		}

	#endregion

}
