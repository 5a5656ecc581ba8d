/*
 * Wraps an SMTP mail engine as an ASP.NET server control, keeping one SmtpEngine in obj that
 * receives most property reads and writes and every action method. Any CoreException from the
 * engine is rethrown as BribeNexSmtpException, so callers see a single exception type. The engine
 * calls back through the ISmtpEventSink methods, which copy the arguments into event-args objects
 * and raise the matching public events. If a handler throws, the exception is stored as the
 * engine's last error and, in every callback except the error callback, reported again through
 * OnError. Construction applies engine defaults and validates the license, and the first call to
 * any action method from Config to Verify checks the runtime key once and records success in
 * rtk_pass.
 */
namespace nsoftware.BribeNex {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.UI;
    using nsoftware.core;
    
    /// <summary>
    /// LicenseManager.Validate reads this attribute to pick SmtpExtraValues as the provider, so
    /// both Validate calls in the constructor go through that provider.
    /// </summary>
    [LicenseProvider(typeof(SmtpExtraValues))]
    [DefaultEvent("OnTransfer")] public class Smtp : System.Web.UI.Control, ISmtpEventSink {
        // Delegate declarations.
        public delegate void OnConnectionStatusHandler(object sender, SmtpConnectionStatusEventArgs e);
        /// <summary>
        /// Each handler type takes a dedicated event-args class that the matching sink method below
        /// fills from the engine's callback arguments.
        /// </summary>
        public delegate void OnEndTransferHandler(object sender, SmtpEndTransferEventArgs e);
        public delegate void OnErrorHandler(object sender, SmtpErrorEventArgs e);
        public delegate void OnExpandHandler(object sender, SmtpExpandEventArgs e);
        public delegate void OnPITrailHandler(object sender, SmtpPITrailEventArgs e);
        public delegate void OnStartTransferHandler(object sender, SmtpStartTransferEventArgs e);
        public delegate void OnTransferHandler(object sender, SmtpTransferEventArgs e);
        
        // Internals.
        internal SmtpEngine obj;
        /// <summary>
        /// Key passed to both LockContext and UnlockContext. LicenseManager only unlocks with the
        /// object that locked it, so the same static instance must be used for both calls.
        /// </summary>
        private static readonly object licenseManagerLock = new object();
        /// <summary>
        /// Runtime license key. Null or empty means none is known yet. It is filled lazily by the
        /// RuntimeLicense getter or set directly, and handed to VerifyRuntimeKey on the first
        /// action call.
        /// </summary>
        private string rtk;
        /// <summary>
        /// Returns the current ASP.NET request context, typed as object because callers only
        /// compare it against null.
        /// </summary>
        private static object GetHttpContextBase() {
            return HttpContext.Current;
        }
        // Accessor for HttpContext.Current, safe for constructor usage.
        private static object GetHttpContext() {
            // Any exception while reading the context is turned into null, so the constructor then
            // takes the design-time branch instead of failing.
            try {
                return GetHttpContextBase(); 
            } catch {
                return null;
            }
        }
        
        /// <summary>
        /// License returned by design-time validation. Only the else branch of the constructor
        /// assigns it, and MyDispose releases it.
        /// </summary>
        private License lob;
        
        /// <summary>
        /// Chains with a null container, so a control created in code is not registered with any
        /// container.
        /// </summary>
        public Smtp() : this(null) {
        }
        /// <summary>
        /// Stays false until VerifyRuntimeKey returns without throwing. If verification throws, the
        /// flag is not set and the next action call verifies again.
        /// </summary>
        private bool rtk_pass = false;
        /// <summary>
        /// Creates the engine and applies defaults first, then validates the license, so the engine
        /// exists even when license checking fails at run time.
        /// </summary>
        public Smtp(System.ComponentModel.IContainer container) {
            // Adding the control to a container sites it there, and the container disposes it
            // along with its other components.
            if (container != null) {
                container.Add(this);
            }
            // Create a new Toolkit and set the parent.
            try {
                // A CoreException from the engine constructor or from any setter below is
                // swallowed and skips the remaining defaults; construction then goes on to
                // licensing.
                obj = new SmtpEngine(this, this);
                obj.SetAuthMechanism(0);
                // The empty strings and the Timeout of 60 agree with the DefaultValue attributes
                // on the matching properties, so a designer sees those properties as unchanged.
                obj.SetBCc("");
                obj.InternalSetCc("");
                obj.SetDeliveryNotificationTo("");
                obj.InternalSetFrom("");
                obj.InternalSetImportance(0);
                obj.SetMailServer("");
                obj.InternalSetMessageText("");
                obj.InternalSetPriority(0);
                obj.SetReadReceiptTo("");
                obj.InternalSetReplyTo("");
                obj.SetReturnPath("");
                obj.InternalSetSendTo("");
                obj.InternalSetSensitivity(0);
                obj.SetSubject("");
                obj.InternalSetTimeout(60);
            } catch(CoreException) {}
            // In visual environments, we don't want licensing checks at design time.
            if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
                // Serializes the swap of the process-wide LicenseManager.CurrentContext between
                // threads that construct controls at the same time.
                lock(typeof(LicenseManager)) {
                    // Holds the caller's context so the finally block can put it back whether or
                    // not validation succeeds.
                    LicenseContext context = LicenseManager.CurrentContext;
                    try {
                        // Validation runs under a fresh RuntimeLicenseContext instead of whatever
                        // context was current.
                        LicenseManager.CurrentContext = new RuntimeLicenseContext();
                        // While the context is locked, other code cannot replace CurrentContext
                        // during validation.
                        LicenseManager.LockContext(licenseManagerLock);
                        // Both the returned License and any exception are discarded in this
                        // branch. At run time the runtime-key check made by the action methods is
                        // what gates use.
                        LicenseManager.Validate(typeof(Smtp), this);
                    } catch (Exception ) {}
                    finally {
                       // Unlocks before restoring, because assigning CurrentContext while it is
                       // locked would throw and leave the temporary context in place.
                       LicenseManager.UnlockContext(licenseManagerLock);
                       LicenseManager.CurrentContext = context;
                    }
                }
            }
            else {
                // At DT a valid license must be present, or an exception will be thrown.
                lob = LicenseManager.Validate(typeof(Smtp), this);
            }
        }
        
        /// <summary>
        /// Disposes and clears the license, so a second call skips it. The engine's Dispose is
        /// called on every call.
        /// </summary>
        private void MyDispose() {
            if (lob != null) {
                lob.Dispose();
                lob = null;
            }
            obj.Dispose();
        }
        
        /// <summary>
        /// Runtime key shown to designers and code. Reads fall back to deriving a key, and writes
        /// can also clear it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue("")]
        [Description("Runtime license key (derived automatically from the development license).")]
        [Category("SMTP")]
        public string RuntimeLicense {
            get {
                // A cached non-empty key is returned without deriving again.
                if (!((Object)rtk == null || rtk.Length <= 0))
                    return rtk;
                    
                // The key is derived from the development license. The isLocal output is not used.
                // If derivation throws, rtk keeps its previous null or empty value.
                try {
                    int isLocal = 0;
                    rtk = LicenseKeyHelper.GetRuntimeKey(23, typeof(Smtp), ref isLocal);
                }
                catch (Exception) {
                }
                
                // Never returns null: a missing key is reported as an empty string.
                return (Object)rtk == null ? "" : rtk;
            }
            // A null or empty value leaves the current key unchanged.
            set {
                if ((Object)value != null && value.Length > 0)
                    rtk = value;
                    
                // Setting "-" first stores "-" because its length is 1, then clears rtk to null,
                // so the next read derives a key again.
                if (value == "-")
                    rtk = null;
            }
        }
        
        /// <summary>
        /// base.Dispose runs even if releasing the license or the engine throws.
        /// </summary>
        public override void Dispose() {
            try { MyDispose(); } finally { base.Dispose(); }
        }
        
        /// <summary>
        /// Writes markup only when there is no current request, which means on a design surface.
        /// During a real request the control renders nothing.
        /// </summary>
        protected override void Render(HtmlTextWriter output) {
            if (HttpContext.Current == null) {
                // Fills the template with the control's ToString for {0}, its ID for {1} and a
                // fixed product line for {2}.
                output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from Example Vendor - <a href='http://www.vendor.example/'>www.vendor.example</a>."));
            }
        }
        
        // Used by the About property editor.
        [ParenthesizePropertyName(true)]
        [Editor(typeof(AboutSmtpTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Information about the component. Click to visit the product web page.")]
        [DefaultValue("IP*Works! V8 - www.vendor.example")]
        public string About {
            // The getter always returns the same constant, and the setter discards any value it is
            // given.
            get { return "IP*Works! V8 - www.vendor.example"; }
            set { }
        }
        
 // Event accessors.

        
        [Description("Fired to indicate changes in connection state.")]
        public event OnConnectionStatusHandler OnConnectionStatus;
        
        /// <summary>
        /// Raised by FireEndTransfer with the transfer direction the engine supplies.
        /// </summary>
        [Description("Fired when the message text completes transferring.")]
        public event OnEndTransferHandler OnEndTransfer;
        
        [Description("Information about errors during data delivery.")]
        public event OnErrorHandler OnError;
        
        /// <summary>
        /// Raised once per call of FireExpand, carrying one address each time.
        /// </summary>
        [Description("Fired for every email address returned by the server when the Expand method is called.")]
        public event OnExpandHandler OnExpand;
        
        /// <summary>
        /// Raised by FirePITrail with a direction code and the protocol text line.
        /// </summary>
        [Description("Traces the commands sent to the mail server, and the respective replies.")]
        public event OnPITrailHandler OnPITrail;
        
        [Description("Fired when the message text starts transferring.")]
        public event OnStartTransferHandler OnStartTransfer;
        
        /// <summary>
        /// Raised by FireTransfer with a running byte count and a percent value from the engine.
        /// </summary>
        [Description("Fired while the message text gets transferred to MailServer .")]
        public event OnTransferHandler OnTransfer;
 
        /// <summary>
        /// Hidden from the designer because the object is a live runtime lock, not design data.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("Gets or sets an object that can be used to synchronize access to this component.")]
        public object SyncRoot {
            // Reads come from the engine, and writes cast the engine to SyncRootHolder, so any
            // lock object is kept by the engine and not by this control.
            get { return obj.GetSyncRoot(); }
            set { ((SyncRootHolder)obj).SetSyncRoot(value); }
        }
 
        
        /// <summary>
        /// Converts the engine's connection callback into the OnConnectionStatus event. The other
        /// sink methods follow the same pattern.
        /// </summary>
        void ISmtpEventSink.FireConnectionStatus(String connectionEvent, int statusCode, String description) {
            // With no subscribers, no args object is built and the callback returns at once.
            if (OnConnectionStatus != null) {
                SmtpConnectionStatusEventArgs e = new SmtpConnectionStatusEventArgs();
                e._ConnectionEvent = (String) (connectionEvent);
                e._StatusCode = (int) (statusCode);
                e._Description = (String) (description);
                try {
                    // A handler exception does not travel back into the engine as-is. It is
                    // wrapped with code -1 and the message prefixed "External application error:
                    // ", then recorded with SetLastError.
                    OnConnectionStatus(this, e);
                }
                catch(Exception ex) {
                    CoreException _ex = new CoreException(ex, -1, "External application error: " + ex.Message);
                    obj.SetLastError(_ex);
                    if (OnError != null) {
                        SmtpErrorEventArgs _e = new SmtpErrorEventArgs();
                        _e._ErrorCode = -1;
                        _e._Description = _ex.Message;
                        // An exception thrown by this OnError handler is not caught here and
                        // propagates to the engine's caller.
                        OnError(this, _e);
                    }
                }
            }
        }
        
        /// <summary>
        /// Reports the end of a message-text transfer. The direction value is passed through
        /// unchanged.
        /// </summary>
        void ISmtpEventSink.FireEndTransfer(int direction) {
            if (OnEndTransfer != null) {
                SmtpEndTransferEventArgs e = new SmtpEndTransferEventArgs();
                e._Direction = (int) (direction);
                try {
                    OnEndTransfer(this, e);
                }
                catch(Exception ex) {
                    CoreException _ex = new CoreException(ex, -1, "External application error: " + ex.Message);
                    obj.SetLastError(_ex);
                    if (OnError != null) {
                        SmtpErrorEventArgs _e = new SmtpErrorEventArgs();
                        _e._ErrorCode = -1;
                        _e._Description = _ex.Message;
                        OnError(this, _e);
                    }
                }
            }
        }
        
        /// <summary>
        /// No second OnError is raised here, because that would call the same failing handler
        /// again. The handler's exception is only recorded as the last error.
        /// </summary>
        void ISmtpEventSink.FireError(int errorCode, String description) {
            if (OnError != null) {
                SmtpErrorEventArgs e = new SmtpErrorEventArgs();
                e._ErrorCode = (int) (errorCode);
                e._Description = (String) (description);
                try {
                    OnError(this, e);
                }
                catch(Exception ex) {
                    CoreException _ex = new CoreException(ex, -1, "External application error: " + ex.Message);
                    obj.SetLastError(_ex);
                }
            }
        }
        
        /// <summary>
        /// Called by the engine with one address at a time. Each call yields a separate OnExpand
        /// event.
        /// </summary>
        void ISmtpEventSink.FireExpand(string address) {
            if (OnExpand != null) {
                SmtpExpandEventArgs e = new SmtpExpandEventArgs();
                e._Address = address;
                try {
                    OnExpand(this, e);
                }
                catch(Exception ex) {
                    CoreException _ex = new CoreException(ex, -1, "External application error: " + ex.Message);
                    obj.SetLastError(_ex);
                    if (OnError != null) {
                        SmtpErrorEventArgs _e = new SmtpErrorEventArgs();
                        _e._ErrorCode = -1;
                        _e._Description = _ex.Message;
                        OnError(this, _e);
                    }
                }
            }
        }
        
        /// <summary>
        /// Passes protocol trace lines to OnPITrail. With no subscriber, tracing costs only the
        /// null check.
        /// </summary>
        void ISmtpEventSink.FirePITrail(int direction, String message) {
            if (OnPITrail != null) {
                SmtpPITrailEventArgs e = new SmtpPITrailEventArgs();
                e._Direction = (int) (direction);
                e._Message = (String) (message);
                try {
                    OnPITrail(this, e);
                }
                catch(Exception ex) {
                    CoreException _ex = new CoreException(ex, -1, "External application error: " + ex.Message);
                    obj.SetLastError(_ex);
                    if (OnError != null) {
                        SmtpErrorEventArgs _e = new SmtpErrorEventArgs();
                        _e._ErrorCode = -1;
                        _e._Description = _ex.Message;
                        OnError(this, _e);
                    }
                }
            }
        }
        
        /// <summary>
        /// Marks the start of a message-text transfer, before any FireTransfer progress calls for
        /// that transfer.
        /// </summary>
        void ISmtpEventSink.FireStartTransfer(int direction) {
            if (OnStartTransfer != null) {
                SmtpStartTransferEventArgs e = new SmtpStartTransferEventArgs();
                e._Direction = (int) (direction);
                try {
                    OnStartTransfer(this, e);
                }
                catch(Exception ex) {
                    CoreException _ex = new CoreException(ex, -1, "External application error: " + ex.Message);
                    obj.SetLastError(_ex);
                    if (OnError != null) {
                        SmtpErrorEventArgs _e = new SmtpErrorEventArgs();
                        _e._ErrorCode = -1;
                        _e._Description = _ex.Message;
                        OnError(this, _e);
                    }
                }
            }
        }
        
        /// <summary>
        /// Copies the progress values as given. For example, 2048 bytes with 50 percent reaches the
        /// handler as exactly those numbers.
        /// </summary>
        void ISmtpEventSink.FireTransfer(int direction, long bytesTransferred, int percentDone) {
            if (OnTransfer != null) {
                SmtpTransferEventArgs e = new SmtpTransferEventArgs();
                e._Direction = (int) (direction);
                e._BytesTransferred = (long) (bytesTransferred);
                e._PercentDone = (int) (percentDone);
                try {
                    OnTransfer(this, e);
                }
                catch(Exception ex) {
                    CoreException _ex = new CoreException(ex, -1, "External application error: " + ex.Message);
                    obj.SetLastError(_ex);
                    if (OnError != null) {
                        SmtpErrorEventArgs _e = new SmtpErrorEventArgs();
                        _e._ErrorCode = -1;
                        _e._Description = _ex.Message;
                        OnError(this, _e);
                    }
                }
            }
        }
 
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("SMTP")]
        [Description("A set of properties related to firewall access.")]
        public Firewall Firewall {
            // Each read builds a new Firewall wrapper around the engine's object, or returns null
            // when the engine has none.
            get {
                CoreFirewall _retval = obj.GetFirewall();
                 return _retval != null ? new Firewall(_retval) : null;
            }
            set {
                try {
                    // A null value clears the engine's firewall; otherwise the wrapper is
                    // unwrapped to its core object.
                    obj.SetFirewall(value != null ? value.Unwrap() : null);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeFirewall() {
            return Firewall != null;
        }
 
        [Description("Collection of RFC822-encoded headers of the message.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("SMTP")]
        public HeaderList MessageHeaders {
            get {
                // Every read builds a new HeaderList over a list the engine creates, so holding
                // the returned object does not pin one instance.
                return new HeaderList(obj.CreateSmtpMessageHeadersList(), true);
            }
        }
 
        [Description("The collection of recipients of the message.")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("SMTP")]
        public MessageRecipientList MessageRecipients {
            get {
                // Every read builds a new wrapper over the engine's recipient list. The false flag
                // differs from MessageHeaders, whose meaning is set by the list class.
                return new MessageRecipientList(obj.CreateSmtpMessageRecipientsList(), false);
            }
        }
 
        [DefaultValue(true)]
        [Category("SMTP")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("A switch allowing the component to use ESMTP features (SMTP extensions).")]
        public bool AllowExtensions {
            get {
                
                return obj.IsAllowExtensions();
            }
            set {
                try {
                    obj.InternalSetAllowExtensions(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue(SmtpAuthMechanisms.amUserPassword)]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("The authentication mechanism to be used when connecting to the mail server.")]
        public SmtpAuthMechanisms AuthMechanism {
            get {
                
                // The engine's int is cast to the enum without a range check. Writes cast back to
                // int in the same way.
                return (SmtpAuthMechanisms)obj.GetAuthMechanism();
            }
            set {
                try {
                    obj.SetAuthMechanism((int)value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue("")]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("A comma separated list of addresses for blind carbon copies (optional).")]
        public string BCc {
            get {
                
                return obj.GetBCc();
            }
            set {
                try {
                    // The value goes to the engine unparsed. Splitting the comma-separated list is
                    // left to the engine.
                    obj.SetBCc(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue("")]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("A comma separated list of addresses for carbon copies (optional).")]
        public string Cc {
            get {
                
                return obj.GetCc();
            }
            set {
                try {
                    obj.InternalSetCc(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [Category("SMTP")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Can be used to send additional commands directly to the server.")]
        [DefaultValue("")]
        public string Command {
            get {
                
                // Reading always yields an empty string. Writing hands the text to the engine's
                // SetCommand.
                return "";
            }
            set {
                try {
                    obj.SetCommand(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("SMTP")]
        [DefaultValue(false)]
        [Browsable(false)]
        [Description("Shows whether the component is connected.")]
        public bool Connected {
            get {
                
                return obj.IsConnected();
            }
            set {
                try {
                    // Assigning true or false is forwarded to the engine, which opens or closes
                    // the connection; engine errors come back as BribeNexSmtpException.
                    obj.InternalSetConnected(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [Browsable(true)]
        [DefaultValue("")]
        [Category("SMTP")]
        [Description("Email address to send a delivery notification to.")]
        public string DeliveryNotificationTo {
            get {
                
                return obj.GetDeliveryNotificationTo();
            }
            set {
                try {
                    obj.SetDeliveryNotificationTo(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [Browsable(true)]
        [DefaultValue("")]
        [Category("SMTP")]
        [Description("The email address of the sender (required).")]
        public string From {
            get {
                
                return obj.GetFrom();
            }
            set {
                try {
                    obj.InternalSetFrom(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        [DefaultValue(true)]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("The current status of the component.")]
        public bool Idle {
            get {
                // Read-only. Its value comes entirely from the engine's state.
                return obj.GetIdle();
            }
        }
 
        [Browsable(true)]
        [Category("SMTP")]
        [Description("Importance of the mail message (optional).")]
        [DefaultValue(SmtpImportances.miUnspecified)]
        public SmtpImportances Importance {
            get {
                
                return (SmtpImportances)obj.GetImportance();
            }
            set {
                try {
                    obj.InternalSetImportance((int)value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [Description("The last reply from the server.")]
        [DefaultValue("")]
        [Category("SMTP")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LastReply {
            get {
                return obj.GetLastReply();
            }
        }
 
        [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        [Category("SMTP")]
        public string LocalHost {
            get {
                
                return obj.GetLocalHost();
            }
            set {
                try {
                    obj.SetLocalHost(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [Description("The server port for SMTP (default 25).")]
        [DefaultValue(25)]
        [Category("SMTP")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MailPort {
            get {
                
                // Reads come from the engine's IsMailPort and writes go to InternalSetMailPort.
                // Any port checks are the engine's.
                return obj.IsMailPort();
            }
            set {
                try {
                    obj.InternalSetMailPort(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue("")]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("The name or address of a mail server (mail relay).")]
        public string MailServer {
            get {
                
                return obj.GetMailServer();
            }
            set {
                try {
                    obj.SetMailServer(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [Category("SMTP")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("")]
        [Description("The Date of the mail message (optional).")]
        public string MessageDate {
            get {
                
                return obj.GetMessageDate();
            }
            set {
                try {
                    obj.SetMessageDate(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [Description("String representation of RFC822-encoded headers of the message.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [Category("SMTP")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        public string MessageHeadersString {
            get {
                // A read-only text form of the headers, produced on each read by the engine.
                return obj.GetMessageHeadersString();
            }
        }
 
        [Category("SMTP")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("")]
        [Description("The MessageId for the message.")]
        public string MessageId {
            get {
                return obj.GetMessageId();
            }
            set {
                try {
                    obj.SetMessageId(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue("")]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("The full text of the message to send (without headers).")]
        public string MessageText {
            get {
                
                return obj.GetMessageText();
            }
            set {
                try {
                    // The text is stored by the engine. A stream given later through
                    // SetMessageStream is a separate input held by the engine.
                    obj.InternalSetMessageText(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue("")]
        [Category("SMTP")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("An RFC 822 compliant string consisting of extra headers.")]
        public string OtherHeaders {
            get {
                
                return obj.GetOtherHeaders();
            }
            set {
                try {
                    obj.SetOtherHeaders(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue("")]
        [Category("SMTP")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("A login password to login with in the MailServer .")]
        public string Password {
            get {
                
                return obj.GetPassword();
            }
            set {
                try {
                    // The password is stored in the engine and read back as-is by the getter.
                    obj.SetPassword(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue(SmtpPriorities.epUnspecified)]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("Priority of the mail message (optional).")]
        public SmtpPriorities Priority {
            get {
                
                return (SmtpPriorities)obj.GetPriority();
            }
            set {
                try {
                    obj.InternalSetPriority((int)value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue("")]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("Email address to send a read receipt to.")]
        public string ReadReceiptTo {
            get {
                
                return obj.GetReadReceiptTo();
            }
            set {
                try {
                    obj.SetReadReceiptTo(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue("")]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("A mail address to reply to (optional).")]
        public string ReplyTo {
            get {
                
                return obj.GetReplyTo();
            }
            set {
                try {
                    obj.InternalSetReplyTo(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue("")]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("Sets the Return-Path to be used for sending email.")]
        public string ReturnPath {
            get {
                
                return obj.GetReturnPath();
            }
            set {
                try {
                    obj.SetReturnPath(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue("")]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("A comma separated list of addresses for destinations (required).")]
        public string SendTo {
            get {
                
                return obj.GetSendTo();
            }
            set {
                try {
                    // Recipients written here are kept by the engine. MessageRecipients reads a
                    // separate list object the engine creates.
                    obj.InternalSetSendTo(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [DefaultValue(SmtpSensitivities.esUnspecified)]
        [Category("SMTP")]
        [Browsable(true)]
        [Description("Sensitivity of the mail message (optional).")]
        public SmtpSensitivities Sensitivity {
            get {
                
                return (SmtpSensitivities)obj.GetSensitivity();
            }
            set {
                try {
                    obj.InternalSetSensitivity((int)value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [Category("SMTP")]
        [Browsable(true)]
        [DefaultValue("")]
        [Description("The subject of the mail message (optional).")]
        public string Subject {
            get {
                
                return obj.GetSubject();
            }
            set {
                try {
                    obj.SetSubject(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [Category("SMTP")]
        [Browsable(true)]
        [Description("A timeout for the component.")]
        [DefaultValue(60)]
        public int Timeout {
            get {
                
                return obj.GetTimeout();
            }
            set {
                try {
                    // Stored by the engine. The constructor applies 60 before any caller can
                    // change it.
                    obj.InternalSetTimeout(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("SMTP")]
        [DefaultValue("")]
        [Description("A user id to login as in the MailServer .")]
        public string User {
            get {
                
                return obj.GetUser();
            }
            set {
                try {
                    obj.SetUser(value);
                }
                catch (CoreException _ex) {
                    throw new BribeNexSmtpException(_ex);
                }
            }
        }
 
        /// <summary>
        /// Forwards a configuration string to the engine and returns the engine's reply text.
        /// </summary>
        public string Config(string configurationString) {
            // The runtime key is verified only on the first action call of this instance. Later
            // calls skip it once rtk_pass is true.
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                return obj.Config(configurationString);
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// Opens the connection through the engine. A CoreException arrives as
        /// BribeNexSmtpException.
        /// </summary>
        public void Connect() {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.Connect();
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// Closes the connection through the engine. Failures are converted to
        /// BribeNexSmtpException like the other methods.
        /// </summary>
        public void Disconnect() {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.Disconnect();
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// Hands control to the engine's DoEvents. Any event callbacks it triggers arrive through
        /// the sink methods above.
        /// </summary>
        public void DoEvents() {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.DoEvents();
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// Sends the address to the engine's Expand. Addresses the engine reports come back through
        /// FireExpand.
        /// </summary>
        public void Expand(string emailAddress) {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.Expand(emailAddress);
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// Forwards to the engine's Interrupt. Like every action method, it must pass the runtime
        /// key check first.
        /// </summary>
        public void Interrupt() {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.Interrupt();
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// Passes the directory path to the engine unchanged. Path handling is done by the engine.
        /// </summary>
        public void ProcessQueue(string queueDir) {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.ProcessQueue(queueDir);
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// Returns the engine's result string for the queued message in the given directory.
        /// </summary>
        public string Queue(string queueDir) {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                return obj.Queue(queueDir);
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// Clears header state through the engine's ResetHeaders. The control keeps no header
        /// fields of its own.
        /// </summary>
        public void ResetHeaders() {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.ResetHeaders();
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// Sends the message through the engine. Progress and errors arrive through the start,
        /// transfer, end and error callbacks.
        /// </summary>
        public void Send() {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.Send();
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// Each terminal variant calls the engine method of the same name, with the usual key check
        /// and exception conversion.
        /// </summary>
        public void SendToTerminalAndEmail() {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.SendToTerminalAndEmail();
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        public void SendToTerminalOnly() {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.SendToTerminalOnly();
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        public void SendToTerminalOrEmail() {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.SendToTerminalOrEmail();
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// The stream is wrapped with StreamWrapper.FromStream so the engine can read it through
        /// its own stream type.
        /// </summary>
        public void SetMessageStream(System.IO.Stream messageStream) {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.SetMessageStream(nsoftware.core.j2cs.StreamWrapper.FromStream(messageStream));
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        /// <summary>
        /// Sends the address to the engine's Verify. Any reply text can then be read through
        /// LastReply.
        /// </summary>
        public void Verify(string emailAddress) {
            if(!rtk_pass) {
                LicenseKeyHelper.VerifyRuntimeKey(23, typeof(Smtp), rtk);
                rtk_pass = true;
            }
            try {
                obj.Verify(emailAddress);
            }
            catch (CoreException _ex) {
                throw new BribeNexSmtpException(_ex);
            }
        }
        
        /// <summary>
        /// Design-time placeholder markup. String.Format fills {0}, {1} and {2} in Render, and the
        /// doubled quotes are escaped quotes in this verbatim string.
        /// </summary>
        private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";
    }
}
