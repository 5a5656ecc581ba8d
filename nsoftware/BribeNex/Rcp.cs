/*
 * Rcp is an ASP.NET Control that wraps the ipw80fx stored in obj; all state lives in that object.
 * The constructor seeds obj with defaults that match the DefaultValue attributes, then validates a
 * license through LicenseManager, which RcpExtraValues serves. Properties forward to obj and turn
 * ipw80dh failures into BribeNexRcpException. Methods first run a one-time ipw80d9.a check, gated
 * by rtk_pass, before they forward. obj calls back through the ipw80fj members and private raisers
 * to fire the events. A handler exception there is wrapped, handed to obj.ag and, except from
 * OnError itself, reported again through OnError with code -1.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.IO;

using nsoftware.core;
using nsoftware.BribeNex;

#pragma warning disable 1591

namespace nsoftware.BribeNex {
    /// <summary>
    /// Property setters and methods in Rcp throw this type through its internal ipw80dh constructor
    /// whenever obj raises ipw80dh.
    /// </summary>
    [Serializable]
    public class BribeNexRcpException: BribeNexException    {
        public BribeNexRcpException() {
        }
        public BribeNexRcpException(String msg)
            : base(msg) {
        }
        public BribeNexRcpException(String msg, Exception e)
            : base(msg, e) {
        }
        protected BribeNexRcpException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
        /// <summary>
        /// Adds nothing beyond the base data. The attribute demands serialization-formatter
        /// permission from callers.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
        }
        internal BribeNexRcpException(ipw80dh e) : base(e) { }
    }

    /// <summary>
    /// Each event-args class exposes read-only properties. They are backed by internal fields that
    /// the raising code in Rcp fills before it invokes the handlers.
    /// </summary>
    public class RcpConnectedEventArgs : System.EventArgs {
        public int StatusCode { get { return _StatusCode; } }
        public string Description { get { return _Description; } }

        internal int _StatusCode = 0;
        internal string _Description = null;
    }

    public class RcpConnectionStatusEventArgs : System.EventArgs {
        public string ConnectionEvent { get { return _ConnectionEvent; } }
        public int StatusCode { get { return _StatusCode; } }
        public string Description { get { return _Description; } }

        internal string _ConnectionEvent = null;
        internal int _StatusCode = 0;
        internal string _Description = null;
    }

    public class RcpDisconnectedEventArgs : System.EventArgs {
        public int StatusCode { get { return _StatusCode; } }
        public string Description { get { return _Description; } }

        internal int _StatusCode = 0;
        internal string _Description = null;
    }

    public class RcpErrorEventArgs : System.EventArgs {
        public int ErrorCode { get { return _ErrorCode; } }
        public string Description { get { return _Description; } }

        internal int _ErrorCode = 0;
        internal string _Description = null;
    }

    /// <summary>
    /// PercentDone is copied straight from the value obj reports, with no clamping or range check.
    /// </summary>
    public class RcpProgressEventArgs : System.EventArgs {
        public int PercentDone { get { return _PercentDone; } }

        internal int _PercentDone = 0;
    }
    /// <summary>
    /// This attribute makes LicenseManager.Validate(typeof(Rcp), ...) call
    /// RcpExtraValues.GetLicense.
    /// </summary>
    [LicenseProvider(typeof(RcpExtraValues))]
    [DefaultEvent("OnProgress")]
    
    public class Rcp : System.Web.UI.Control, ipw80fj {
        private static object GetHttpContextBase() {
            return System.Web.HttpContext.Current;
        }

        /// <summary>
        /// Any exception while reading HttpContext.Current is turned into null. The constructor
        /// then treats the call as being outside a web request.
        /// </summary>
        private static object GetHttpContext() {
            try {
                return GetHttpContextBase();
            } catch {
                return null;
            }
        }
        /// <summary>
        /// Chains with a null container, so the instance is not added to any container.
        /// </summary>
        public Rcp()
            : this(null) {
        }
        /// <summary>
        /// The single backing object for every property and method. It receives this both as the
        /// Rcp and as the ipw80fj callback sink.
        /// </summary>
        internal ipw80fx obj;
        OnConnectedHandler onConnected;
        OnConnectionStatusHandler onConnectionStatus;
        OnDisconnectedHandler onDisconnected;
        OnErrorHandler onError;
        OnProgressHandler onProgress;
        /// <summary>
        /// rtk caches the runtime key, lob holds the license from Validate outside a web request,
        /// and rtk_pass records that the per-method check has already run.
        /// </summary>
        private string rtk = null;
        private System.ComponentModel.License lob = null;
        private bool rtk_pass = false;

        public delegate void OnConnectedHandler(object sender, RcpConnectedEventArgs e);
        public delegate void OnConnectionStatusHandler(object sender, RcpConnectionStatusEventArgs e);
        public delegate void OnDisconnectedHandler(object sender, RcpDisconnectedEventArgs e);
        public delegate void OnErrorHandler(object sender, RcpErrorEventArgs e);
        public delegate void OnProgressHandler(object sender, RcpProgressEventArgs e);

        /// <summary>
        /// The defaults written to obj match the DefaultValue attributes: FileMode "0600" through
        /// f, LocalFile through ai, Password through e, Protocol 0 through b, RemoteFile through a,
        /// RemoteHost through a0, Timeout 60 through aq, and User through d. Any ipw80dh from these
        /// calls is swallowed.
        /// </summary>
        public Rcp(System.ComponentModel.IContainer container) {
            if (container != null)
                container.Add(this);
            try {
                obj = new ipw80fx((Rcp)this, this);
                obj.f((string)"0600");
                obj.ai((string)"");
                obj.e((string)"");
                obj.b((int)0);
                obj.a((string)"");
                obj.a0((string)"");
                obj.aq((int)60);
                obj.d((string)"");
            } catch (ipw80dh) {
            }
            // Inside a web request at runtime, validation runs under a temporary ipw80av context.
            // The lock on typeof(LicenseManager) and the LockContext call keep other threads from
            // swapping the context meanwhile. The returned license is discarded and exceptions are
            // ignored, so lob stays null on this path.
            if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime) {
                lock (typeof(System.ComponentModel.LicenseManager)) {
                    System.ComponentModel.LicenseContext oldContext = System.ComponentModel.LicenseManager.CurrentContext;
                    try {
                        System.ComponentModel.LicenseManager.CurrentContext = new ipw80av();
                        System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
                        System.ComponentModel.LicenseManager.Validate(typeof(Rcp), this);
                    } catch(System.Exception) {
                    } finally {
                        // Unlocking must come before CurrentContext is restored, because
                        // LicenseManager refuses to change CurrentContext while the context is
                        // locked.
                        System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
                        System.ComponentModel.LicenseManager.CurrentContext = oldContext;
                    }
                }
            } else {
                // Outside a request, or at design time, the license is kept in lob so MyDispose
                // can release it. Validate throws a LicenseException when no valid license is
                // granted.
                lob = System.ComponentModel.LicenseManager.Validate(typeof(Rcp), this);
            }
        }

        /// <summary>
        /// lob is set to null after disposal so a second call skips it. obj is disposed on every
        /// call.
        /// </summary>
        private void MyDispose() {
            if (lob != null) {
                lob.Dispose();
                lob = null;
            }
            obj.Dispose();
        }
        
        [ System.ComponentModel.Description("Runtime license key (derived automatically from the development license).")]
        [DefaultValue("")]
        [Category("RCP")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public string RuntimeLicense {
            // Returns the cached key when it is non-empty. Otherwise it asks ipw80d9.a for one,
            // ignores failures, caches the result, and maps null to "".
            get {
                if (rtk != null && rtk.Length > 0)
                    return rtk;
                try {
                    int state = 0;
                    rtk = ipw80d9.a((int)45, typeof(Rcp), ref state);
                } catch (System.Exception) {
                }
                return rtk == null ? "" : rtk;
            }
            // Null or "" leave the cache unchanged. "-" first sets rtk to "-" and then clears it
            // to null, so the next get asks ipw80d9.a again.
            set {
                if (value != null && value.Length > 0)
                    rtk = value;
                if (value == "-")
                    rtk = null;
            }
        }

        #region "Dispose Methods"
        public override void Dispose() {
            // The finally block makes base.Dispose run even if MyDispose throws.
            try {
                MyDispose();  
            } finally {
                base.Dispose();
            }
        }
        #endregion

        #region "Render Methods"

        private static readonly object licenseManagerLock = new object();
        /// <summary>
        /// {0} receives the control's ToString, {1} its ID and {2} the text passed in by Render.
        /// </summary>
        private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

        /// <summary>
        /// Writes output only when HttpContext.Current is null, which means outside a live request
        /// such as in a designer. During a request nothing is written.
        /// </summary>
        protected override void Render(HtmlTextWriter output) {
            if (HttpContext.Current == null) {
                output.Write(string.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from Northwind Labs - <a href='http://www.nsoftware.example/'>www.nsoftware.example</a>."));
            }
        }

        #endregion

        #region Control Properties

        /* Control properties (Web Controls designer). These are the properties that will appear
         * in the Visual Studio .NET property browser and designer.
         */
        [ParenthesizePropertyName(true), DefaultValue("IP*Works! V8 - www.nsoftware.example")]
        [Editor(typeof(nsoftware.BribeNex.AboutRcpTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ System.ComponentModel.Description("Information about the component. Click to visit the product web page.")]
        public string About { get { return "IP*Works! V8 - www.nsoftware.example"; } set { } }


        

        #endregion
        #region Events

        /// <summary>
        /// add and remove lock on the instance through MethodImplOptions.Synchronized. Removing a
        /// handler that is not attached changes nothing. Removing the last one leaves null, which
        /// the raisers check.
        /// </summary>
        [System.ComponentModel.Description("Fired immediately after a connection completes (or fails).")]
        public event OnConnectedHandler OnConnected {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
            onConnected = (OnConnectedHandler)Delegate.Combine(onConnected, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
            onConnected = (OnConnectedHandler)Delegate.Remove(onConnected, value);
            }
        }

        [System.ComponentModel.Description("Fired to indicate changes in connection state.")]
        public event OnConnectionStatusHandler OnConnectionStatus {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
            onConnectionStatus = (OnConnectionStatusHandler)Delegate.Combine(onConnectionStatus, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
            onConnectionStatus = (OnConnectionStatusHandler)Delegate.Remove(onConnectionStatus, value);
            }
        }

        [System.ComponentModel.Description("Fired when a connection is closed.")]
        public event OnDisconnectedHandler OnDisconnected {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
            onDisconnected = (OnDisconnectedHandler)Delegate.Combine(onDisconnected, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
            onDisconnected = (OnDisconnectedHandler)Delegate.Remove(onDisconnected, value);
            }
        }

        [System.ComponentModel.Description("Information about errors during data delivery.")]
        public event OnErrorHandler OnError {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
            onError = (OnErrorHandler)Delegate.Combine(onError, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
            onError = (OnErrorHandler)Delegate.Remove(onError, value);
            }
        }

        [System.ComponentModel.Description("Fired whenever data is being transferred between the localhost and RemoteHost .")]
        public event OnProgressHandler OnProgress {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
            onProgress = (OnProgressHandler)Delegate.Combine(onProgress, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
            onProgress = (OnProgressHandler)Delegate.Remove(onProgress, value);
            }
        }

        #endregion
        #region Events Related Methods

        /// <summary>
        /// The getter reads from obj, and the setter hands the value to obj cast as ipw80fk.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets an object that can be used to synchronize access to this component.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object SyncRoot { get { return obj.dj(); } set { ((ipw80fk)obj).d(value); } }
        #endregion
        /// <summary>
        /// Raises OnConnected. A handler exception is wrapped in an ipw80dh with code -1 and given
        /// to obj.ag, then OnError fires with ErrorCode -1 and that exception's Message. An
        /// exception thrown by the OnError handler here is not caught.
        /// </summary>
        void ipw80fj.a(int statusCode, string description) {
            if (onConnected != null) {
                RcpConnectedEventArgs e = new RcpConnectedEventArgs();
                e._StatusCode = statusCode;
                e._Description = description;
                try {
                    onConnected(this, e);
                }
                catch (Exception ex) {
                    ipw80dh ee = new ipw80dh(ex, -1,"External application error: " + ex.Message);
                    obj.ag(ee);
                    if (onError != null) {
                        RcpErrorEventArgs e2 = new RcpErrorEventArgs();
                        e2._ErrorCode = -1;
                        e2._Description = ee.Message;
                        onError(this, e2);
                    }
                }
            }
        }

        /// <summary>
        /// Raises OnConnectionStatus, handling handler exceptions the same way as the connected
        /// raiser.
        /// </summary>
        void ipw80fj.a(string connectionEvent, int statusCode, string description) {
            if (onConnectionStatus != null) {
                RcpConnectionStatusEventArgs e = new RcpConnectionStatusEventArgs();
                e._ConnectionEvent = connectionEvent;
                e._StatusCode = statusCode;
                e._Description = description;
                try {
                    onConnectionStatus(this, e);
                }
                catch (Exception ex) {
                    ipw80dh ee = new ipw80dh(ex, -1,"External application error: " + ex.Message);
                    obj.ag(ee);
                    if (onError != null) {
                        RcpErrorEventArgs e2 = new RcpErrorEventArgs();
                        e2._ErrorCode = -1;
                        e2._Description = ee.Message;
                        onError(this, e2);
                    }
                }
            }
        }

        /// <summary>
        /// Raises OnDisconnected, with the same wrap-and-report handling of handler exceptions.
        /// </summary>
        void ipw80fj.b(int statusCode, string description) {
            if (onDisconnected != null) {
                RcpDisconnectedEventArgs e = new RcpDisconnectedEventArgs();
                e._StatusCode = statusCode;
                e._Description = description;
                try {
                    onDisconnected(this, e);
                }
                catch (Exception ex) {
                    ipw80dh ee = new ipw80dh(ex, -1,"External application error: " + ex.Message);
                    obj.ag(ee);
                    if (onError != null) {
                        RcpErrorEventArgs e2 = new RcpErrorEventArgs();
                        e2._ErrorCode = -1;
                        e2._Description = ee.Message;
                        onError(this, e2);
                    }
                }
            }
        }

        /// <summary>
        /// Raises OnError. A handler exception here only goes to obj.ag and is never fed back into
        /// OnError, so a failing error handler cannot loop.
        /// </summary>
        private void __na298e09b52f2ed50ba0f41f5(int errorCode, string description) {
            if (onError != null) {
                RcpErrorEventArgs e = new RcpErrorEventArgs();
                e._ErrorCode = errorCode;
                e._Description = description;
                try {
                    onError(this, e);
                }
                catch (Exception ex) {
                    ipw80dh ee = new ipw80dh(ex, -1,"External application error: " + ex.Message);
                    obj.ag(ee);
                }
            }
        }

        /// <summary>
        /// Raises OnProgress. A handler exception is wrapped with code -1, given to obj.ag and
        /// reported through OnError.
        /// </summary>
        private void __n992effb4fd2950aef1acaaf1(int percentDone) {
            if (onProgress != null) {
                RcpProgressEventArgs e = new RcpProgressEventArgs();
                e._PercentDone = percentDone;
                try {
                    onProgress(this, e);
                }
                catch (Exception ex) {
                    ipw80dh ee = new ipw80dh(ex, -1,"External application error: " + ex.Message);
                    obj.ag(ee);
                    if (onError != null) {
                        RcpErrorEventArgs e2 = new RcpErrorEventArgs();
                        e2._ErrorCode = -1;
                        e2._Description = ee.Message;
                        onError(this, e2);
                    }
                }
            }
        }

        #region Serialized Subscriber Properties
        [System.ComponentModel.Description("A set of properties related to firewall access.")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]    
        [Category("RCP")]            
        public Firewall Firewall {
            // Each read wraps the value from obj in a new Firewall object, and null stays null.
            // The setter passes the unwrapped value, or null, to obj cast as ipw80cr.
            get { ipw80ae val = obj.cz(); return val != null ? new Firewall(val) : null; }
            set { try { ((ipw80cr)obj).a(value != null ? value.Unwrap() : null); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        /// <summary>
        /// Following the designer's ShouldSerialize naming rule, Firewall is serialized only when
        /// it is non-null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ShouldSerializeFirewall() { return this.Firewall != null; }

        [Category("RCP")]
        [DefaultValue("0600")]
        [System.ComponentModel.Description("The file mode for the RemoteFile .")]
        [Browsable(true)]
        public string FileMode {
            get { return obj.e(); }
            set { try { obj.f(value); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        [Category("RCP")]
        [Browsable(true)]
        [DefaultValue(true)]
		[ReadOnly(true)]
        [System.ComponentModel.Description("The current status of the component.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Idle {
            // Read-only; the value comes from obj on every read.
            get { return obj.a(); }
        }
        [Category("RCP")]
        [System.ComponentModel.Description("The file on the local host.")]
        [Browsable(true)]
        [DefaultValue("")]
        public string LocalFile {
            get { return obj.bv(); }
            set { try { obj.ai(value); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        [Browsable(true)]
        [DefaultValue("")]
        [Category("RCP")]
        [System.ComponentModel.Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LocalHost {
            get { return obj.z(); }
            set { try { obj.ap(value); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        [System.ComponentModel.Description("The TCP port in the local host where the component binds.")]
        [DefaultValue(0)]
        [Category("RCP")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]   
        public int LocalPort {
            get { return obj.y(); }
            set { try { obj.s(value); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        [DefaultValue("")]
        [Category("RCP")]
        [Browsable(true)]
        [System.ComponentModel.Description("The password associated with User .")]
        public string Password {
            get { return obj.d(); }
            set { try { obj.e(value); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        [Browsable(true)]
        [DefaultValue(RcpProtocols.protRexec)]
        [System.ComponentModel.Description("Sets the protocol to use for the transfer.")]
        [Category("RCP")]
        public RcpProtocols Protocol {
            // The enum value and obj's int are converted by casting both ways, so an int outside
            // the enum comes back as an undeclared RcpProtocols value.
            get { return (RcpProtocols) obj.c(); }
            set { try { obj.b((int) value); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        [Category("RCP")]
        [DefaultValue("")]
        [System.ComponentModel.Description("The file on the remote host.")]
        [Browsable(true)]
        public string RemoteFile {
            get { return obj.b(); }
            set { try { obj.a(value); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        [System.ComponentModel.Description("The remote host to connect to.")]
        [Browsable(true)]
        [DefaultValue("")]
        [Category("RCP")]
        public string RemoteHost {
            get { return obj.cy(); }
            set { try { obj.a0(value); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]   
        [System.ComponentModel.Description("The port for the service (REXEC or RSHELL).")]
        [Browsable(false)]
        [DefaultValue(0)]
        [Category("RCP")]
        public int RemotePort {
            get { return obj.c2(); }
            set { try { obj.v(value); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        [Category("RCP")]
        [DefaultValue(60)]
        [System.ComponentModel.Description("A timeout for the component.")]
        [Browsable(true)]
        public int Timeout {
            get { return obj.da(); }
            set { try { obj.aq(value); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        [System.ComponentModel.Description("The identification of the remote user for a transfer.")]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("RCP")]
        public string User {
            get { return obj.h(); }
            set { try { obj.d(value); } catch (ipw80dh ex) { throw new BribeNexRcpException(ex); } }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The ipw80d9.a check runs only on the first successful call to any method. rtk_pass is
        /// set after the check returns, so if it throws, the check runs again on the next call.
        /// </summary>
        public string Config(string configurationString) {
            if (!rtk_pass) {
                ipw80d9.a(45, typeof(Rcp), rtk);
                rtk_pass = true;
            }
            try {
                return obj.a2(configurationString);
            } catch (ipw80dh ex) {
                throw new BribeNexRcpException(ex);
            }
        }

        /// <summary>
        /// Runs the same one-time check, then lets obj process pending work through c9.
        /// </summary>
        public void DoEvents() {
            if (!rtk_pass) {
                ipw80d9.a(45, typeof(Rcp), rtk);
                rtk_pass = true;
            }
            try {
                obj.c9();
            } catch (ipw80dh ex) {
                throw new BribeNexRcpException(ex);
            }
        }

        /// <summary>
        /// Downloads the RemoteFile to the LocalFile .
        ///
        /// </summary>
        /// <remarks>
        /// Invoke this method to download the target file.
        ///
        /// This method is synchronous and may be blocking. Use the Timeout property to configure the method's behavior.
        /// </remarks>
        public void GetFile() {
            if (!rtk_pass) {
                ipw80d9.a(45, typeof(Rcp), rtk);
                rtk_pass = true;
            }
            try {
                // Once the one-time check has passed, obj.f does the transfer. Its failures
                // surface as BribeNexRcpException.
                obj.f();
            } catch (ipw80dh ex) {
                throw new BribeNexRcpException(ex);
            }
        }

        /// <summary>
        /// Interrupts the remote execution.
        ///
        /// </summary>
        /// <remarks>
        /// Invoke this method to interrupt a running RSHELL session.
        ///
        /// </remarks>
        public void Interrupt() {
            if (!rtk_pass) {
                ipw80d9.a(45, typeof(Rcp), rtk);
                rtk_pass = true;
            }
            try {
                // Same gating as the other methods, then forwards to obj.a0.
                obj.a0();
            } catch (ipw80dh ex) {
                throw new BribeNexRcpException(ex);
            }
        }

        /// <summary>
        /// Uploads the LocalFile to the RemoteFile .
        ///
        /// </summary>
        /// <remarks>
        /// Invoke this method to upload the target file.
        ///
        /// This method is synchronous and may be blocking. Use the Timeout property to configure the method's behavior. 
        /// </remarks>
        public void PutFile() {
            if (!rtk_pass) {
                ipw80d9.a(45, typeof(Rcp), rtk);
                rtk_pass = true;
            }
            try {
                // Same gating as GetFile, then forwards to obj.g.
                obj.g();
            } catch (ipw80dh ex) {
                throw new BribeNexRcpException(ex);
            }
        }


        #endregion
    }
}
