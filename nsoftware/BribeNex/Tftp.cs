using System;
using System.ComponentModel;
using nsoftware.BribeNex;
using nsoftware.core;
using System.Web.UI;
using System.Web;
using System.Drawing.Design;

namespace nsoftware.BribeNex {
	/// <summary>
	/// License provider named by the attribute on Tftp. A null context yields null. At runtime a
	/// saved key produces a keyed license. In every other case a key is looked up, saved to the
	/// context if one was found, and a license built from null is returned.
	/// </summary>
	internal class TftpExtraValues : LicenseProvider {
		public override License GetLicense(LicenseContext context, Type type, Object instance, bool allowExceptions) {
			int lt = 0;
			ipw80c lic = null;
			string lk;
			Tftp c_instance;
			if (null != context) {
				// Only runtime contexts may reuse a saved key. Design-time always falls through to
				// the lookup below.
				if (context.UsageMode == LicenseUsageMode.Runtime) {
					lk = context.GetSavedLicenseKey(type, null);
					if (lk != null) {
						lic = new ipw80c(ipw80fa.d(lk + "\0"));
						// The cast requires the instance being validated to be a Tftp. Any other
						// non-null type throws InvalidCastException here.
						c_instance = (Tftp)instance;
						// Copies the saved key into the control so later RuntimeLicense reads
						// return it without a new lookup.
						c_instance.RuntimeLicense = lk;
					}
					if (lic != null)
						return lic;
				}
				if (lic == null) {
					lk = null;
					// Any failure in the lookup is swallowed. lk then stays null and nothing is
					// saved to the context.
					try {
						lk = ipw80d9.a(46, type, ref lt);
					}
					catch (System.Exception e) {
					}
					if (lk != null) context.SetSavedLicenseKey(type, lk);
				}
				// Always a new license object here, even when the lookup produced no key.
				return new ipw80c(null);
			}
			else {
				return null;
			}
		}
	}
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AboutTftpTypeEditor : ipw80e0 
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// 46 is the same selector passed to every ipw80d9.a call in this file.
			return a(46, context, provider, value);
		}
	}
}
#region "Source"
namespace nsoftware.BribeNex {
	


	/// <summary>Fired when a file completes downloading/uploading.</summary>
	/// <remarks>
	/// This event is fired when the TFTP transaction is finished.
	/// </remarks>
	public class TftpEndTransferEventArgs : EventArgs {
		/// <summary>The direction of transfer.</summary>
		/// <remarks>
		/// The direction of transfer, either 0 (download) or 1 (upload).
		/// </remarks>
		public int Direction { 
			get { return _Direction; }
		}
		internal int _Direction = 0;

		/// <summary>Create a new TftpEndTransferEventArgs using the specified parameters.</summary>
		public TftpEndTransferEventArgs() {}
	}

	/// <summary>Information about errors during data delivery.</summary>
	/// <remarks>
	/// The component fires this event if TFTP reports an error.
	/// </remarks>
	public class TftpErrorEventArgs : EventArgs {
		/// <summary>The error code received from the remote host.</summary>
		/// <remarks>
		/// The error code shows the status of the transfer. Common error codes include 1 (File not found), 2 (Access 
		/// violation), and 7 (No such user).
		/// 
		/// For more details, see RFC 1350 (page 10) for a list of all error codes.
		/// </remarks>
		public int ErrorCode { 
			get { return _ErrorCode; }
		}
		internal int _ErrorCode = 0;


		/// <summary>The error description received from the remote host.</summary>
		/// <remarks>
		/// Some TFTP servers send a description of the error along with the error code. The description is stored 
		/// in this property.
		/// </remarks>
		public string Description { 
			get { return _Description; }
		}
		internal string _Description = null;

		/// <summary>Create a new TftpErrorEventArgs using the specified parameters.</summary>
		public TftpErrorEventArgs() {}
	}

	/// <summary>Fired when a file starts downloading/uploading.</summary>
	/// <remarks>
	/// The component fires this event when a TFTP transaction, either an upload or download, is initiated.  The DataTransfer and EndTransfer 
	/// events are used during the rest of the transfer.
	/// </remarks>
	public class TftpStartTransferEventArgs : EventArgs {
		/// <summary>The direction of transfer.</summary>
		/// <remarks>
		/// The direction of transfer, either 0 (download) or 1 (upload).
		/// </remarks>
		public int Direction { 
			get { return _Direction; }
		}
		internal int _Direction = 0;

		/// <summary>Create a new TftpStartTransferEventArgs using the specified parameters.</summary>
		public TftpStartTransferEventArgs() {}
	}

	/// <summary>Fired during file download/upload.</summary>
	/// <remarks>
	/// The component fires this event periodically during file transfer and can be used to keep track of upload/download progress.
	/// 
	/// The block given in the Text parameter consists of 512 bytes for every block sent (not counting the last block that is only as long as the remainder of the 
	/// file). In this case all of the remaining values (BytesTransferred, PercentDone, Direction) are only updated every 512 bytes (one block) sent or received.  
	/// 
	/// An implication of this issue is that if you are transferring a small file (less than 512 bytes), no DataTransfer will be fired, and all of the other event 
	/// params listed above will not be available. This can be solved by using code similar to the following in the EndTransfer event.  In this example, `e.Text` 
	/// will be set with the contents of the file that was just transferred.
	/// 
	/// If you are transferring files larger than 512 bytes the DataTransfer event will fire and a value for the Text param will be received each time. In this case it is 
	/// up to the user to assemble the contents of the pieces into the whole file.
	/// </remarks>
	public class TftpTransferEventArgs : EventArgs {
		/// <summary>The direction of transfer.</summary>
		/// <remarks>
		/// The direction of transfer, either 0 (download) or 1 (upload).
		/// </remarks>
		public int Direction { 
			get { return _Direction; }
		}
		internal int _Direction = 0;


		/// <summary>The number of bytes transferred so far.</summary>
		/// <remarks>
		/// The number of bytes transferred since the beginning of the file transfer.
		/// </remarks>
		public long BytesTransferred { 
			get { return _BytesTransferred; }
		}
		internal long _BytesTransferred = 0;


		/// <summary>The percentage of the file transferred so far.</summary>
		/// <remarks>
		/// The percentage of the file that has been transferred since the beginning of the transfer.
		/// </remarks>
		public int PercentDone { 
			get { return _PercentDone; }
		}
		internal int _PercentDone = 0;


		/// <summary>A block of data being received/sent.</summary>
		/// <remarks>
		/// The complete data is received through this parameter; the incoming data does not have to be assembled.
		/// </remarks>
		public String Text { 
			// Converted from _TextB on every read, so repeated reads in one handler repeat the
			// conversion.
			get { return nsoftware.core.j2cs.ipw80f.a(_TextB); }
		}

		/// <summary>A block of data being received/sent.</summary>
		/// <remarks>
		/// The complete data is received through this parameter; the incoming data does not have to be assembled.
		/// </remarks>
		public byte[] TextB { 
			get { return _TextB; }
		}
		internal byte[] _TextB = null;

		/// <summary>Create a new TftpTransferEventArgs using the specified parameters.</summary>
		public TftpTransferEventArgs() {}
	}

	/// <summary>
	///   The Tftp component is used to send and receive files using the Trivial File Transfer Protocol (TFTP).
	/// </summary>
	/// <remarks>
	///   The Tftp component is used to send and receive files using the Trivial File Transfer Protocol (TFTP).
	///   
	///   Down- or Upload a File from/to a TFTP-Server
	///   
	///   To send or receive files via TFTP, specify a TFTP server, a remote file, a local file, and then
	///   call GetFile (to download) or PutFile (to upload). This transfers the file between the local and remote 
	///   files. You may request events as the transfer occurrs. OnStartTransfer, OnTransfer, and OnEndTransfer all 
	///   expose properties that allow you to monitor the progress of the transfer.
	/// </remarks>
	[System.ComponentModel.LicenseProviderAttribute(typeof(TftpExtraValues))]
	[DefaultEvent("OnTransfer")]
	public class Tftp : System.Web.UI.Control, ipw80fg {
		internal ipw80a2 obj = null;
		private string rtk = null;
		private bool rtk_pass = false;
		private License lob = null;
		private static readonly object licenseManagerLock = new object();
		/// <summary>
		/// Template used for ASPX control rendering in the designer
		/// </summary>
		static string aspxRenderTemplate = 	"<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n" +
			"              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n" +
			"              <tr><td>{2}</td></tr>\r\n" +
			"            </table>";
		static private System.Object GetHttpContextBase() { 
			return System.Web.HttpContext.Current;
		}
		/// <summary>
		/// Any exception from reading HttpContext.Current becomes null. The constructor then takes
		/// the non-web validation path.
		/// </summary>
		static private System.Object GetHttpContext() { 
			try 
			{ 
				return GetHttpContextBase();
			} 
			catch 
			{
				return null;
			}
		}

		public Tftp() : this(null) {}
		public Tftp(System.ComponentModel.IContainer container) {
			if (container != null) container.Add(this);

			// Applies the values the DefaultValue attributes declare. In order: LocalFile "",
			// MaxRetransmits 3, RemoteFile "", RetransmitTimeout 5, TFTPServer "", Timeout 60. The
			// int and string overloads of d set different properties.
			try {
				obj = new ipw80a2(this, (ipw80fg)this);
				obj.e("");
				obj.d(3);
				obj.d("");
				obj.b(5);
				obj.a("");
				obj.aq(60);
			}
			catch(ipw80dh e){
				;
			}
	
			// Inside a web request at runtime, validation runs under a temporary ipw80av context.
			// The result is discarded, so lob stays null and MyDispose has no license to release.
			if (GetHttpContext() != null && (LicenseManager.CurrentContext.UsageMode  == LicenseUsageMode.Runtime)) {
#pragma warning disable 618
				// Locking on the LicenseManager type object serializes the context swap across all
				// instances. The obsolete-API warning is suppressed only around this line.
				lock (typeof(System.ComponentModel.LicenseManager)) {
#pragma warning restore 618
					LicenseContext oldContext = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new ipw80av();
						LicenseManager.LockContext(licenseManagerLock);
						LicenseManager.Validate(typeof(Tftp), this);
					}
					catch (System.Exception e) { 
						;
					}
					finally {
						// Unlocks first, then restores the previous context, so other code never
						// sees ipw80av left in place.
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = oldContext;
					}
				}
			}
			else {
				// Outside a web request or at design time, a failed Validate throws out of the
				// constructor.
				this.lob = LicenseManager.Validate(typeof(Tftp), this);
			}
		}
	
		/// <summary> 
		/// Dispose of any unmanaged resources that we might have
		/// </summary>
		private void MyDispose() {
			// The license is released before obj is disposed.
			if(this.lob != null)
			{
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
		}

		/// <summary>
		/// Sets the runtime license for this control.
		/// </summary>
		[DefaultValue("")]
		[Browsable(false)]
		[Category("TFTP")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Runtime license key (derived automatically from the development license).")]
		public string RuntimeLicense {
			get { 
				// A cached non-empty key is returned without repeating the lookup.
				if ((rtk != null) && (rtk.Length > 0)) return rtk; 
				try {
					int lrt = 0;
					// A failed lookup leaves rtk unchanged, and a null rtk is reported as "".
					rtk = ipw80d9.a(46, typeof(Tftp), ref lrt);
				}
				catch(System.Exception e){
					;
				}
				if (rtk == null) return "";
				else return rtk;
			}
			set { 
				// Null and empty values are ignored, so they cannot clear an existing key.
				if ((value != null) && (value.Length > 0)) rtk = value;
				// "-" is the only way to clear the key. The next read then repeats the lookup.
				if (value == "-") rtk = null;}
		}

		/// <summary>
		///   Cleans up any unmanaged resources.
		/// </summary>
		/// <remarks>
		///   This method cleans up any unmanaged resources and performs any cleanup operations that might be pending. 
		///   You should always execute a call to this method at the end of your program. This method invokes MyDispose, 
		///   which does not exist in the base class and is implemented in all OCXs inheriting from it. MyDispose
		///   first calls the Dispose method of the class it inherits from, and then carries out its own cleanup operations. 
		///   You should not rely on overridden Dispose functions to perform any cleanup operations on a control.
		///   Note: If you override this method in a child class implementing the component, release your own 
		///   unmanaged objects here and call this base method AFTER you are done, otherwise you may run into a 
		///   crash.
		/// </remarks>
		public override void Dispose() {
			// base.Dispose runs even if MyDispose throws.
			try{
				MyDispose();
			}finally{
				base.Dispose();	
			}
		}
		/// <summary>
		/// Special rendering in the IDE.
		/// </summary>
		protected override void Render(HtmlTextWriter output) {
			// With no HttpContext, which is the designer case, a placeholder table is rendered. At
			// runtime the control renders nothing.
			if (System.Web.HttpContext.Current == null) {
				output.Write(string.Format(aspxRenderTemplate,
					this, ID, 
					"IP*Works! V8 from Example Vendor - <a href='http://www.vendor.example/'>www.vendor.example</a>.")); 
			}
		}

		

		/// <summary>About the component.</summary>
		[Description("Information about the component. Click to visit the product web page.")]
		[ParenthesizePropertyName(true)]
		[Editor(typeof(AboutTftpTypeEditor), typeof(UITypeEditor))]
		[DefaultValue("IP*Works! V8 - www.vendor.example")]
		public String About { 
			get { return "IP*Works! V8 - www.vendor.example";}
			// Assignments are accepted and ignored so designer serialization of this property does
			// not fail.
			set {;}
		}

		/// <summary>
		///   Fired when a file completes downloading/uploading.
		/// </summary>
		/// <remarks>
		///   This event is fired when the TFTP transaction is finished.
		/// </remarks>
		[Description("Fired when a file completes downloading/uploading.")]
		public event OnEndTransferHandler OnEndTransfer;
		public delegate void OnEndTransferHandler(object sender, TftpEndTransferEventArgs e);

		/// <summary>
		///   Information about errors during data delivery.
		/// </summary>
		/// <remarks>
		///   The component fires this event if TFTP reports an error.
		/// </remarks>
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		public delegate void OnErrorHandler(object sender, TftpErrorEventArgs e);

		/// <summary>
		///   Fired when a file starts downloading/uploading.
		/// </summary>
		/// <remarks>
		///   The component fires this event when a TFTP transaction, either an upload or download, is initiated.  The DataTransfer and EndTransfer 
		///   events are used during the rest of the transfer.
		/// </remarks>
		[Description("Fired when a file starts downloading/uploading.")]
		public event OnStartTransferHandler OnStartTransfer;
		public delegate void OnStartTransferHandler(object sender, TftpStartTransferEventArgs e);

		/// <summary>
		///   Fired during file download/upload.
		/// </summary>
		/// <remarks>
		///   The component fires this event periodically during file transfer and can be used to keep track of upload/download progress.
		///   
		///   The block given in the Text parameter consists of 512 bytes for every block sent (not counting the last block that is only as long as the remainder of the 
		///   file). In this case all of the remaining values (BytesTransferred, PercentDone, Direction) are only updated every 512 bytes (one block) sent or received.  
		///   
		///   An implication of this issue is that if you are transferring a small file (less than 512 bytes), no DataTransfer will be fired, and all of the other event 
		///   params listed above will not be available. This can be solved by using code similar to the following in the EndTransfer event.  In this example, `e.Text` 
		///   will be set with the contents of the file that was just transferred.
		///   
		///   If you are transferring files larger than 512 bytes the DataTransfer event will fire and a value for the Text param will be received each time. In this case it is 
		///   up to the user to assemble the contents of the pieces into the whole file.
		/// </remarks>
		[Description("Fired during file download/upload.")]
		public event OnTransferHandler OnTransfer;
		public delegate void OnTransferHandler(object sender, TftpTransferEventArgs e);


		/// <summary>
		/// Gets or sets an object that can be used to synchronize access to this component.
		/// </summary>
		[Browsable(false)]
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Object SyncRoot {
			get { return obj.dj();}
			set { ((ipw80fk)obj).d(value);}
		}

		/// <summary>
		/// Raises OnEndTransfer. An exception from the handler is wrapped with code -1, passed to
		/// obj.ag, then reported through OnError with code -1 and the wrapped message.
		/// </summary>
		void ipw80fg.b(int direction)
		{
			if (OnEndTransfer != null) {
				TftpEndTransferEventArgs e = new TftpEndTransferEventArgs();
				e._Direction = direction;
				try {
					this.OnEndTransfer(this, e);
				}
				catch(Exception _ex) {
					ipw80dh _base_ex = new ipw80dh(_ex, -1, "External application error: " + _ex.Message);
					this.obj.ag(_base_ex);
					if (OnError != null) {
						TftpErrorEventArgs err = new TftpErrorEventArgs();  
						err._ErrorCode = -1;
						err._Description = _base_ex.Message;
						// An exception thrown by the OnError handler here is not caught and
						// propagates to the caller.
						OnError(this, err);
					}
				}
			}
		}

		/// <summary>
		/// Raises OnError. A failing OnError handler is passed only to obj.ag and is not reported
		/// through OnError again, so one faulty handler cannot recurse.
		/// </summary>
		void ipw80fg.a(int errorCode, string description)
		{
			if (OnError != null) {
				TftpErrorEventArgs e = new TftpErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try {
					this.OnError(this, e);
				}
				catch(Exception _ex) {
					ipw80dh _base_ex = new ipw80dh(_ex, -1, "External application error: " + _ex.Message);
					this.obj.ag(_base_ex);
				}
			}
		}

		/// <summary>
		/// Raises OnStartTransfer with the same handler-exception routing as OnEndTransfer.
		/// </summary>
		void ipw80fg.a(int direction)
		{
			if (OnStartTransfer != null) {
				TftpStartTransferEventArgs e = new TftpStartTransferEventArgs();
				e._Direction = direction;
				try {
					this.OnStartTransfer(this, e);
				}
				catch(Exception _ex) {
					ipw80dh _base_ex = new ipw80dh(_ex, -1, "External application error: " + _ex.Message);
					this.obj.ag(_base_ex);
					if (OnError != null) {
						TftpErrorEventArgs err = new TftpErrorEventArgs();  
						err._ErrorCode = -1;
						err._Description = _base_ex.Message;
						OnError(this, err);
					}
				}
			}
		}

		/// <summary>
		/// Raises OnTransfer with the same handler-exception routing as OnEndTransfer.
		/// </summary>
		void ipw80fg.a(int direction, long bytesTransferred, int percentDone, byte[] text)
		{
			if (OnTransfer != null) {
				TftpTransferEventArgs e = new TftpTransferEventArgs();
				e._Direction = direction;
				e._BytesTransferred = bytesTransferred;
				e._PercentDone = percentDone;
				// The array reference from the caller is handed to the handler as is.
				e._TextB = text;
				try {
					this.OnTransfer(this, e);
				}
				catch(Exception _ex) {
					ipw80dh _base_ex = new ipw80dh(_ex, -1, "External application error: " + _ex.Message);
					this.obj.ag(_base_ex);
					if (OnError != null) {
						TftpErrorEventArgs err = new TftpErrorEventArgs();  
						err._ErrorCode = -1;
						err._Description = _base_ex.Message;
						OnError(this, err);
					}
				}
			}
		}


		/// <summary>
		///   Determines whether the component is ready for work.
		/// </summary>
		/// <remarks>
		///   This property indicates whether the component is in an idle state ready for work or is busy with an operation. Generally, GetFile 
		///   and PutFile work asynchronously with other components or methods. Do not call GetFile or PutFile while this property is False. Doing so raises 
		///   an exception with error code 301, "Busy executing current method."
		/// </remarks>
		[DefaultValue(true)]
		[Category("TFTP")]
		[Description("The current status of the component.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		public bool Idle {
			// Idle is false while GetFile or PutFile is in progress.
			get { return obj.a();}
		}
		 
		/// <summary>
		///   The file on the local host to transfer the data to/from.
		/// </summary>
		/// <remarks>
		///   Specify the path and file name of the local file. If the file path is not specified, or if a single filename is given, the file
		///   will take the path of the executable. If a filename is not given, but a path is specified, the component will use the path as expected, and
		///   the file name of the remote file argument (either RemoteFile if using GetFile or RemoteFile if using PutFile).
		/// </remarks>
		[Category("TFTP")]
		[Description("The file on the local host to transfer the data to/from.")]
		[Browsable(true)]
		[DefaultValue("")]
		public string LocalFile {
			get { return obj.d(); }
			set {
				try {
					obj.e(value);
				}
				catch (ipw80dh ex) {
					throw new BribeNexTftpException(ex);
				}
			}
		}

		/// <summary>
		///   The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
		/// </summary>
		/// <remarks>
		///   This property may be specified before connecting or accepting connections to indicate the name of the local host
		///   or an IP interface via which to connect or listen.
		///   
		///   `LocalHost` can be either (a) the internet hostname (client-side style) which will then be mapped by the system to an underlying network interface, or (b) the name
		///   of a network interface (server-side style).
		///   
		///   In client-side style, specifying "" (the empty string), which is the default, indicates that the component should connect via a network interface assigned 
		///   the "default" route according to the operating system.  "localhost" may also be used in this case.
		///   
		///   Using this `LocalHost`, consider a machine with a public address of "myhost.example" (203.0.113.163) and an intranet address of "myhost" (192.168.7.103):
		///   
		///   On a socket connection, setting LocalHost to "myhost.example" and connecting to "data.example" will initiate the connection from "myhost.example," since 
		///   DNS resolution will map 203.0.113.163 to that hostname. However, attempting to connect to "someserver.example" (192.168.77.55) will fail since that host is not on the same network as 
		///   "myhost". In this situation, depending on OS configuration, a machine may have one or more default interfaces, which may be overridden using LocalHost. Setting `LocalHost` to "myhost" would 
		///   force the connection to initiate via the interface that's associated with this hostname if a route exists; if not, the connection will fail.
		///   
		///   In server-side style, you would specify either (a) a raw IP address or (b) the name of a network interface. In the former case the component would attempt to locate an 
		///   interface implied by the given IP, and listen on that. In the latter case the component would attempt to locate an interface by its name and listen on that. In the example above, 
		///   using an implied interface "myhost.example" causes the component to locate the network interface associated with this IP address if it exists on the system, use that 
		///   interface for operations, and otherwise fail. The same applies to "myhost" and 192.168.7.103. Using a named interface allows you to designate an availble network adapter directly 
		///   via, for example, "eth0," "wan1," "le0."
		///   
		///   Resolving LocalHost and interface discovery is platform-dependent and behaviors vary per OS, please consult documentation for more specifics for your platform and its networking 
		///   configuration and capabilities. However, generally, you will specify a style based on your application's purpose: e.g., a client app would typically use client-side style hostname 
		///   since it is easy to use, while a server app would typically use server-side style which allows designating a listening ip or known local interface.
		/// </remarks>
		[Category("TFTP")]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public string LocalHost {
			get { return obj.t(); }
			set {
				try {
					obj.h(value);
				}
				catch (ipw80dh ex) {
					throw new BribeNexTftpException(ex);
				}
			}
		}

		/// <summary>
		///   The number of times to retry sending a failed packet before disconnecting.
		/// </summary>
		/// <remarks>
		///   This property gives the component the extra ability to retransmit a packet if an error occurrs, or if the remote 
		///   host does not acknowledge a successful transfer.
		/// </remarks>
		[Category("TFTP")]
		[Description("The number of times to retry sending a failed packet before disconnecting.")]
		[Browsable(true)]
		[DefaultValue(3)]
		public int MaxRetransmits {
			get { return obj.f(); }
			set {
				try {
					obj.d(value);
				}
				catch (ipw80dh ex) {
					throw new BribeNexTftpException(ex);
				}
			}
		}

		/// <summary>
		///   The file on the remote host.
		/// </summary>
		/// <remarks>
		///   The remote file is specified in a similar manner to a file path in MS-DOS. For example, the name of the file may include a prefix that indicates
		///   its location. This location is unknown on the local end, so concepts such as a full path may not be carried out.
		///   For example, "myDir/myFile.txt". 
		/// </remarks>
		[Category("TFTP")]
		[Description("The file on the remote host.")]
		[Browsable(true)]
		[DefaultValue("")]
		public string RemoteFile {
			get { return obj.b(); }
			set {
				try {
					// The string overload of d sets the remote file. The int overload at
					// MaxRetransmits sets the retransmit count.
					obj.d(value);
				}
				catch (ipw80dh ex) {
					throw new BribeNexTftpException(ex);
				}
			}
		}

		/// <summary>
		///   Maximum time in seconds to wait for a reply packet from the server before retransmitting the last packet.
		/// </summary>
		/// <remarks>
		///   This property indicates how long the component should wait for a certain packet to transfer the 
		///   file properly.
		/// </remarks>
		[Category("TFTP")]
		[Description("Maximum time in seconds to wait for a reply packet from the server before retransmitting the last packet.")]
		[Browsable(true)]
		[DefaultValue(5)]
		public int RetransmitTimeout {
			get { return obj.g(); }
			set {
				try {
					obj.b(value);
				}
				catch (ipw80dh ex) {
					throw new BribeNexTftpException(ex);
				}
			}
		}

		/// <summary>
		///   The UDP port where the remote TFTP server is listening.
		/// </summary>
		/// <remarks>
		///   This is the UDP port that the remote TFTP server is listening on. Generally it is set to 69 and remains 
		///   unchanged.
		/// </remarks>
		[Category("TFTP")]
		[Description("The UDP port where the remote TFTP server is listening.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(69)]
		public int TFTPPort {
			get { return obj.c(); }
			set {
				try {
					obj.e(value);
				}
				catch (ipw80dh ex) {
					throw new BribeNexTftpException(ex);
				}
			}
		}

		/// <summary>
		///   The address of the TFTP server to exchange files with.
		/// </summary>
		/// <remarks>
		///   Set this property to the network name or IP address of the TFTP server that the component will communicate with. 
		///   This can be either the full domain name (DNS name), or an IP address.
		/// </remarks>
		[Category("TFTP")]
		[Description("The address of the TFTP server to exchange files with.")]
		[Browsable(true)]
		[DefaultValue("")]
		public string TFTPServer {
			get { return obj.h(); }
			set {
				try {
					obj.a(value);
				}
				catch (ipw80dh ex) {
					throw new BribeNexTftpException(ex);
				}
			}
		}

		/// <summary>
		///   A timeout for the component.
		/// </summary>
		/// <remarks>
		///   If set to a positive value, the component will wait for the duration of this property for the operation to complete. If the 
		///   operation does not complete in this time frame, then depending on the component the component will either (a) abort the operation 
		///   and fire an error or (b) retry the operation for the number of times indicated by MaxRetransmits.
		///   
		///   With the default value of this property (60), the component will wait up to 60 
		///   seconds for the operation to complete. Increase this value if you expect it to take longer (e.g. when dealing with a slow 
		///   network).
		///   
		///   If Timeout is set to 0, the component will not time out. That is, the component will wait for the operation to complete until 
		///   it successfully completes, or an error condition is encountered.
		/// </remarks>
		[Category("TFTP")]
		[Description("A timeout for the component.")]
		[Browsable(true)]
		[DefaultValue(60)]
		public int Timeout {
			get { return obj.da(); }
			set {
				try {
					obj.aq(value);
				}
				catch (ipw80dh ex) {
					throw new BribeNexTftpException(ex);
				}
			}
		}


		/// <summary>
		///   Sets or retrieves a configuration setting.
		/// </summary>
		/// <remarks>
		///   Config is a generic method available in every BribeNex component that is used to set and retrieve component specific configuration settings.
		/// </remarks>
		public String Config(String configurationString) { 
			// The license check runs once per instance, on the first call to any public method.
			// rtk_pass then skips it on later calls, and the result is not used.
			if (!rtk_pass) {
				int lrt = ipw80d9.a(46, typeof(Tftp), rtk);
				rtk_pass = true;
			}
			try {
				// Any ipw80dh from the core is rethrown as BribeNexTftpException. The same applies
				// to every method and property setter in this class.
				return obj.a2(configurationString);
			}
			catch (ipw80dh ex){
				throw new BribeNexTftpException(ex);
			}
		}

		/// <summary>
		///   Processes events from the internal message queue.
		/// </summary>
		/// <remarks>
		///   When called, DoEvents ensures the component continues to receive data from the remote host and allow data to be sent.
		/// </remarks>
		public void DoEvents() { 
			if (!rtk_pass) {
				int lrt = ipw80d9.a(46, typeof(Tftp), rtk);
				rtk_pass = true;
			}
			try {
				obj.c9();
			}
			catch (ipw80dh ex){
				throw new BribeNexTftpException(ex);
			}
		}

		/// <summary>
		///   This method is used to download remote files from the TFTP server and save them locally.
		/// </summary>
		/// <remarks>
		///   The component will attempt to download the file specified by RemoteFile from the server at TFTPServer, and place 
		///   it in the file specified by LocalFile.
		/// </remarks>
		public void GetFile() { 
			if (!rtk_pass) {
				int lrt = ipw80d9.a(46, typeof(Tftp), rtk);
				rtk_pass = true;
			}
			try {
				// Downloads RemoteFile from TFTPServer into LocalFile.
				obj.e();
			}
			catch (ipw80dh ex){
				throw new BribeNexTftpException(ex);
			}
		}

		/// <summary>
		///   Interrupt an ongoing download or upload process.
		/// </summary>
		/// <remarks>
		///   If this method is called while a TFTP upload or download is ongoing, the upload or download will stop and the component will send an End Data Transfer event.
		///   If an error occurs, or no upload or download is active during an attempt to Interrupt an upload or download, an error is issued on the component.
		/// </remarks>
		public void Interrupt() { 
			if (!rtk_pass) {
				int lrt = ipw80d9.a(46, typeof(Tftp), rtk);
				rtk_pass = true;
			}
			try {
				// Interrupting with no transfer active raises an error.
				obj.a0();
			}
			catch (ipw80dh ex){
				throw new BribeNexTftpException(ex);
			}
		}

		/// <summary>
		///   This method is used to upload local files to the TFTP server.
		/// </summary>
		/// <remarks>
		///   The component will attempt to upload the local file specified by LocalFile to the server at TFTPServer, and place it in the file specified by RemoteFile.
		/// </remarks>
		public void PutFile() { 
			if (!rtk_pass) {
				int lrt = ipw80d9.a(46, typeof(Tftp), rtk);
				rtk_pass = true;
			}
			try {
				// Uploads LocalFile from the local host to RemoteFile on TFTPServer.
				obj.o();
			}
			catch (ipw80dh ex){
				throw new BribeNexTftpException(ex);
			}
		}

		/// <summary>
		///   Specify a .NET Stream object to write the file to during download.
		/// </summary>
		/// <remarks>
		///   `SetDownloadStream` takes a .NET Stream object and makes them available for use by the component for file download.
		/// </remarks>
		public void SetDownloadStream(System.IO.Stream downloadStream) { 
			if (!rtk_pass) {
				int lrt = ipw80d9.a(46, typeof(Tftp), rtk);
				rtk_pass = true;
			}
			try {
				// The .NET stream is wrapped by ipw80w.a before being handed to the core.
				obj.b(nsoftware.core.j2cs.ipw80w.a(downloadStream));
			}
			catch (ipw80dh ex){
				throw new BribeNexTftpException(ex);
			}
		}

		/// <summary>
		///   Specify a .NET Stream object to read data from for file upload.
		/// </summary>
		/// <remarks>
		///   `SetUploadStream` takes a .NET Stream object and makes them available for use by the component for file upload.
		/// </remarks>
		public void SetUploadStream(System.IO.Stream uploadStream) { 
			if (!rtk_pass) {
				int lrt = ipw80d9.a(46, typeof(Tftp), rtk);
				rtk_pass = true;
			}
			try {
				// Same wrapping as SetDownloadStream, used as the upload source.
				obj.a(nsoftware.core.j2cs.ipw80w.a(uploadStream));
			}
			catch (ipw80dh ex){
				throw new BribeNexTftpException(ex);
			}
		}

	}

	/// <summary>The exception that is thrown when a component encounters an error condition.</summary>
	[Serializable()]
	public class BribeNexTftpException : BribeNexException {
		public BribeNexTftpException() : base(){}
		public BribeNexTftpException(string msg) : base(msg){}
		public BribeNexTftpException(string msg, Exception e) : base(msg, e){}
		protected BribeNexTftpException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			base.GetObjectData(info, context);
		}
		/// <summary>
		/// Internal constructor that converts core ipw80dh errors. This is the only constructor
		/// used by Tftp.
		/// </summary>
		internal BribeNexTftpException(ipw80dh e) : base(e){}
	}
}
#endregion
