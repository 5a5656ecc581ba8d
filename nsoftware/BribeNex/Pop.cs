namespace nsoftware.BribeNex {
  using System;
  using System.Web;
  using System.Web.UI;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;

  using nsoftware.BribeNex;


#pragma warning disable 1591
  /// <summary>
  ///   The POP component will receive (download) messages from a remote POP server.
  /// </summary>
  /// <remarks>
  ///   <para>
  /// This component is designed to assist in the development of applications capable of receiving e-mail messages from any standard POP (Post Office Protocol) server.  After setting the appropriate properties, the client can connect to the server to either list all messages available for retrieval, or to actually retrieve a message (using either the Retrieve or RetrieveHeaders methods).
  ///   </para>
  /// <para>
  /// The message information is entered into properties of the control.  When a message is retrieved it is placed in the MessageText and LocalFile properties; the From, To, Date, and Subject properties are automatically filled in with the appropriate message header lines.  The caller is able to specify the maximum number of lines of the message to retrieve, as well as the location of a local file into which the message may be directly saved.  Possible Responses:
  ///   </para>
  /// <para>
  ///   <list type="table">
  ///     <item>
  ///       <term>+OK</term>
  ///       <description>indicates success</description>
  ///     </item>
  ///     <item>
  ///       <term>-ERR</term>
  ///       <description>indicates failure of some form</description>
  ///     </item>
  ///   </list>
  /// </para>
  /// <para>
  /// Note that the POP specification does not provide for returning any additional information.
  ///   </para>
  /// </remarks>
  [LicenseProvider(typeof(nsoftware.BribeNex.PopExtraValues))]
  [DefaultEvent("OnTransfer")]
  public class Pop : System.Web.UI.Control, nsoftware.core.ipw80fw {

    /// <summary>
    /// Every property, method and event wrapper forwards to this core object, so it must exist
    /// before any member is used; the constructor creates it first.
    /// </summary>
    internal nsoftware.core.ipw80bw obj;
    private string rtk;
    private System.ComponentModel.License lob;

    /// <summary>
    /// Kept apart from GetHttpContext so that any failure reading HttpContext.Current surfaces as
    /// an exception that the caller can catch.
    /// </summary>
    private static object GetHttpContextBase() {
      return System.Web.HttpContext.Current;
    }
    /// <summary>
    /// Returns null both when there is no current request and when reading the context throws. The
    /// constructor treats either case as "not running under a web request".
    /// </summary>
    private static object GetHttpContext() {
      try {
        return GetHttpContextBase();
      }
      catch {
        return null;
      }
    }

#region Constructors
    /// <summary>
    /// The parameterless form used by page markup; it passes a null container, so the control is
    /// not added to any container.
    /// </summary>
    public Pop() : 
        this(null) {
    }
    /// <summary>
    /// Set once the first public method has run its one-time runtime key check. Later calls skip
    /// that check for the life of this instance.
    /// </summary>
    private bool rtk_pass = false;

    public Pop(System.ComponentModel.IContainer container) {
      // Adding to the container lets the container dispose this control, which in turn disposes
      // the core object.
      if (container != null) container.Add(this);
      // instantiate the base component
      try {
        // The control passes itself twice: once as the owner and once as the event sink whose
        // explicit interface methods raise the public events.
        obj = new nsoftware.core.ipw80bw(this, this);
        // Pushes the initial values into the core so they match the DefaultValue attributes on the
        // properties. In this order they are AuthMechanism 0, IncludeHeaders false, LocalFile "",
        // MailServer "", MaxLines 0, MessageNumber 1, Password "", Timeout 60 and User "".
        obj.t(0);
        obj.a(false);
        obj.ai("");
        obj.g("");
        obj.c(0);
        obj.b(1);
        obj.f("");
        obj.aq(60);
        obj.d("");
      }
      catch (nsoftware.core.ipw80dh) {}

        // Under a live web request at runtime, validation runs inside a temporary license context.
        // Otherwise it uses whatever context is current.
        if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime)
        {
            // LicenseManager.CurrentContext is process-wide, so swapping it is serialized here.
            // Other threads must not observe the temporary context.
            lock (typeof(LicenseManager))
            {
                // Saved so the finally block can restore it exactly, even when validation throws.
                LicenseContext context = LicenseManager.CurrentContext;
                try
                {
                    LicenseManager.CurrentContext = new nsoftware.core.ipw80av();
                    // LockContext stops other code from replacing the context while validation
                    // runs. It must be paired with the UnlockContext call in finally, using the
                    // same lock object.
                    LicenseManager.LockContext(licenseManagerLock);
                    LicenseManager.Validate(typeof(Pop), this);
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    // UnlockContext runs before the context is restored because LicenseManager
                    // refuses to change CurrentContext while it is locked.
                    LicenseManager.UnlockContext(licenseManagerLock);
                    LicenseManager.CurrentContext = context;
                }
            }
        }
        else
        {
            // Outside a web request, LicenseManager.Validate throws when no license is granted, so
            // construction itself fails in that case.
            lob = LicenseManager.Validate(typeof(Pop), this);
        }
    }
#endregion
    /// <summary>
    /// Releases the license before the core object. Dispose can be called more than once without
    /// disposing lob twice, because lob is cleared here.
    /// </summary>
    private void MyDispose() {
      if (lob != null) {
        lob.Dispose();
        lob = null;
      }
     obj.Dispose();
   }

    [Category("POP")]
    [Description("Runtime license key (derived automatically from the development license).")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public string RuntimeLicense {
      // Once a non-empty key is cached it is returned as is. Otherwise the getter tries to derive
      // one and falls back to "" rather than returning null.
      get {
        if (rtk != null && rtk.Length > 0) return rtk;
        try {
          int p = 0;
          rtk = nsoftware.core.ipw80d9.a(24, typeof(Pop), ref p);
        } catch (Exception) { }
        return (rtk == null) ? "" : rtk;
      }
      set {
        // Null or empty input leaves the cached key unchanged. Only "-" clears it, which makes the
        // next get derive a key again.
        if (value != null && value.Length > 0) rtk = value;
        if (value == "-") rtk = null;
      }
    }

    /// <summary>
    /// base.Dispose runs in finally, so the Web Forms control is still disposed when releasing the
    /// core or the license throws.
    /// </summary>
    public override void Dispose() {
      try {
        MyDispose();
      }
      finally {
        base.Dispose();

      }
    }

      /// <summary>
      /// Renders a placeholder box only when there is no HttpContext, as on a design surface.
      /// During a real request the control writes no markup at all.
      /// </summary>
      protected override void Render(System.Web.UI.HtmlTextWriter output)
      {
          if (System.Web.HttpContext.Current == null)
          {
              output.Write(String.Format(aspxRenderTemplate, this, this.ID, "IP*Works! V8 from Northwind Components - <a href='http://www.components.example/'>www.components.example</a>."));
          }
      }
    /// <summary>
    /// Static so every instance locks and unlocks the license context with one shared object.
    /// </summary>
    private static readonly object licenseManagerLock = new object();
      /// <summary>
      /// Format slots: {0} is the control itself (its ToString), {1} is its ID and {2} is the text
      /// line.
      /// </summary>
      private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";
      #region Properties

    [Editor(typeof(AboutPopTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DefaultValue("IP*Works! V8 - www.components.example")]
    [Description("Information about the component. Click to visit the product web page.")]
    [ParenthesizePropertyName(true)]
    public string About {
      // The setter ignores the value; it exists only so the property grid can show the About entry
      // with its editor.
      get { return "IP*Works! V8 - www.components.example"; }
      set { }
    }
#endregion

    /// <summary>
    ///   Fired to indicate changes in connection state.
    /// </summary>
    /// <remarks>
    ///   The event handler receives an argument of type PopConnectionStatusEventArgs containing data relating to this event. The following fields are available: StatusCode, ConnectionEvent, Description.
    /// </remarks>
    [Description("Fired to indicate changes in connection state.")]
    public event OnConnectionStatusHandler OnConnectionStatus;
    public delegate void OnConnectionStatusHandler(object sender, PopConnectionStatusEventArgs e);

    /// <summary>
    ///   Fired when the message completes transferring.
    /// </summary>
    /// <remarks>
    ///   This event may fire even if an error occurred (see the ErrorEvent event for more details).
    /// </remarks>
    [Description("Fired when the message completes transferring.")]
    public event OnEndTransferHandler OnEndTransfer;
    public delegate void OnEndTransferHandler(object sender, PopEndTransferEventArgs e);

    /// <summary>
    ///   Information about errors during data delivery.
    /// </summary>
    /// <remarks>
    ///   The event handler receives an argument of type PopErrorEventArgs containing data relating to this event. The following fields are available: ErrorCode, Description.
    /// </remarks>
    [Description("Information about errors during data delivery.")]
    public event OnErrorHandler OnError;
    public delegate void OnErrorHandler(object sender, PopErrorEventArgs e);

    /// <summary>
    ///   Fired for every message header being retrieved.
    /// </summary>
    /// <remarks>
    ///   The event handler receives an argument of type PopHeaderEventArgs containing data relating to this event. The following fields are available: Field, Value.
    /// </remarks>
    [Description("Fired for every message header being retrieved.")]
    public event OnHeaderHandler OnHeader;
    public delegate void OnHeaderHandler(object sender, PopHeaderEventArgs e);

    /// <summary>
    ///   Fired for every message listed by ListMessageSizes and/or ListMessageUIDs .
    /// </summary>
    /// <remarks>
    ///   The event handler receives an argument of type PopMessageListEventArgs containing data relating to this event. The following fields are available: MessageNumber, MessageUID, MessageSize.
    /// </remarks>
    [Description("Fired for every message listed by ListMessageSizes and/or ListMessageUIDs .")]
    public event OnMessageListHandler OnMessageList;
    public delegate void OnMessageListHandler(object sender, PopMessageListEventArgs e);

    /// <summary>
    ///   Traces the commands sent to the mail server, and the respective replies.
    /// </summary>
    /// <remarks>
    ///   The event handler receives an argument of type PopPITrailEventArgs containing data relating to this event. The following fields are available: Direction, Message.
    /// </remarks>
    [Description("Traces the commands sent to the mail server, and the respective replies.")]
    public event OnPITrailHandler OnPITrail;
    public delegate void OnPITrailHandler(object sender, PopPITrailEventArgs e);

    /// <summary>
    ///   Fired when the message starts transferring.
    /// </summary>
    [Description("Fired when the message starts transferring.")]
    public event OnStartTransferHandler OnStartTransfer;
    public delegate void OnStartTransferHandler(object sender, PopStartTransferEventArgs e);

    /// <summary>
    ///   Fired while the message gets transferred from MailServer .
    /// </summary>
    /// <remarks>
    ///   The event handler receives an argument of type PopTransferEventArgs containing data relating to this event. The following fields are available: Direction, BytesTransferred, PercentDone, TextB, EOL.
    /// </remarks>
    [Description("Fired while the message gets transferred from MailServer .")]
    public event OnTransferHandler OnTransfer;
    public delegate void OnTransferHandler(object sender, PopTransferEventArgs e);

    [Browsable(false)]
    [Description("Gets or sets an object that can be used to synchronize access to this component.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Object SyncRoot {
        // Reads and writes the core's synchronization object, so callers can lock on the same
        // object the core uses.
        get { return obj.dj(); }
        set { ((nsoftware.core.ipw80fk)obj).d(value); }
    }

#region Event wrapper methods
    /// <summary>
    /// Each event wrapper builds a new args object only when a handler is attached, so no
    /// allocation happens without subscribers.
    /// </summary>
    void nsoftware.core.ipw80fw.a(string connectionEvent, int statusCode, string description) {
      if (OnConnectionStatus != null) {
        PopConnectionStatusEventArgs e = new PopConnectionStatusEventArgs();
        e._ConnectionEvent = connectionEvent;
        e._StatusCode = statusCode;
        e._Description = description;
        // An exception from a user handler is not allowed to unwind into the core. Instead it is
        // wrapped with code -1 and handed to the core through ag, then reported to OnError.
        try {OnConnectionStatus(this, e);}
        catch (Exception pe) {
            nsoftware.core.ipw80dh ex = new nsoftware.core.ipw80dh(pe, -1, "External application error: " + pe.Message);
            obj.ag(ex);
            if (OnError != null) {
              PopErrorEventArgs e1 = new PopErrorEventArgs();
              e1._ErrorCode = -1;
              e1._Description = ex.Message;
              OnError(this, e1);
            }
        }
      }
    }

    void nsoftware.core.ipw80fw.b(int direction) {
      if (OnEndTransfer != null) {
        PopEndTransferEventArgs e = new PopEndTransferEventArgs();
        e._Direction = direction;
        try {OnEndTransfer(this, e);}
        catch (Exception pe) {
            nsoftware.core.ipw80dh ex = new nsoftware.core.ipw80dh(pe, -1, "External application error: " + pe.Message);
            obj.ag(ex);
            if (OnError != null) {
              PopErrorEventArgs e1 = new PopErrorEventArgs();
              e1._ErrorCode = -1;
              e1._Description = ex.Message;
              OnError(this, e1);
            }
        }
      }
    }

    /// <summary>
    /// The OnError wrapper does not raise OnError again when its own handler throws; it only hands
    /// the wrapped exception to the core. This stops an endless loop of error events.
    /// </summary>
    void nsoftware.core.ipw80fw.b(int errorCode, string description) {
      if (OnError != null) {
        PopErrorEventArgs e = new PopErrorEventArgs();
        e._ErrorCode = errorCode;
        e._Description = description;
        try {OnError(this, e);}
        catch (Exception pe) {
            nsoftware.core.ipw80dh ex = new nsoftware.core.ipw80dh(pe, -1, "External application error: " + pe.Message);
            obj.ag(ex);
        }
      }
    }

    void nsoftware.core.ipw80fw.a(string field, string value) {
      if (OnHeader != null) {
        PopHeaderEventArgs e = new PopHeaderEventArgs();
        e._Field = field;
        e._Value = value;
        try {OnHeader(this, e);}
        catch (Exception pe) {
            nsoftware.core.ipw80dh ex = new nsoftware.core.ipw80dh(pe, -1, "External application error: " + pe.Message);
            obj.ag(ex);
            if (OnError != null) {
              PopErrorEventArgs e1 = new PopErrorEventArgs();
              e1._ErrorCode = -1;
              e1._Description = ex.Message;
              OnError(this, e1);
            }
        }
      }
    }

    void nsoftware.core.ipw80fw.a(int messageNumber, string messageUID, int messageSize) {
      if (OnMessageList != null) {
        PopMessageListEventArgs e = new PopMessageListEventArgs();
        e._MessageNumber = messageNumber;
        e._MessageUID = messageUID;
        e._MessageSize = messageSize;
        try {OnMessageList(this, e);}
        catch (Exception pe) {
            nsoftware.core.ipw80dh ex = new nsoftware.core.ipw80dh(pe, -1, "External application error: " + pe.Message);
            obj.ag(ex);
            if (OnError != null) {
              PopErrorEventArgs e1 = new PopErrorEventArgs();
              e1._ErrorCode = -1;
              e1._Description = ex.Message;
              OnError(this, e1);
            }
        }
      }
    }

    void nsoftware.core.ipw80fw.a(int direction, string message) {
      if (OnPITrail != null) {
        PopPITrailEventArgs e = new PopPITrailEventArgs();
        e._Direction = direction;
        e._Message = message;
        try {OnPITrail(this, e);}
        catch (Exception pe) {
            nsoftware.core.ipw80dh ex = new nsoftware.core.ipw80dh(pe, -1, "External application error: " + pe.Message);
            obj.ag(ex);
            if (OnError != null) {
              PopErrorEventArgs e1 = new PopErrorEventArgs();
              e1._ErrorCode = -1;
              e1._Description = ex.Message;
              OnError(this, e1);
            }
        }
      }
    }

    void nsoftware.core.ipw80fw.a(int direction) {
      if (OnStartTransfer != null) {
        PopStartTransferEventArgs e = new PopStartTransferEventArgs();
        e._Direction = direction;
        try {OnStartTransfer(this, e);}
        catch (Exception pe) {
            nsoftware.core.ipw80dh ex = new nsoftware.core.ipw80dh(pe, -1, "External application error: " + pe.Message);
            obj.ag(ex);
            if (OnError != null) {
              PopErrorEventArgs e1 = new PopErrorEventArgs();
              e1._ErrorCode = -1;
              e1._Description = ex.Message;
              OnError(this, e1);
            }
        }
      }
    }

    /// <summary>
    /// text is passed through by reference to TextB, so a handler that keeps or changes the array
    /// shares it with the caller.
    /// </summary>
    void nsoftware.core.ipw80fw.a(int direction, long bytesTransferred, int percentDone, byte[] text, bool EOL) {
      if (OnTransfer != null) {
        PopTransferEventArgs e = new PopTransferEventArgs();
        e._Direction = direction;
        e._BytesTransferred = bytesTransferred;
        e._PercentDone = percentDone;
        e._TextB = text;
        e._EOL = EOL;
        try {OnTransfer(this, e);}
        catch (Exception pe) {
            nsoftware.core.ipw80dh ex = new nsoftware.core.ipw80dh(pe, -1, "External application error: " + pe.Message);
            obj.ag(ex);
            if (OnError != null) {
              PopErrorEventArgs e1 = new PopErrorEventArgs();
              e1._ErrorCode = -1;
              e1._Description = ex.Message;
              OnError(this, e1);
            }
        }
      }
    }
#endregion

    /// <summary>
    ///   A set of properties related to firewall access.
    /// </summary>
    /// <remarks>
    ///   This property includes several properties that describe firewall access.
    /// </remarks>
    [Category("POP")]
    [Description("A set of properties related to firewall access.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Firewall Firewall {
        get { 
                      // Each get wraps the core's current settings in a new Firewall object, or
                      // returns null when the core has none.
                      nsoftware.core.ipw80ae ret = obj.cz();
        return ret != null ? new Firewall(ret) : null; }
        set { 
                      // Assigning null clears the core's firewall settings instead of throwing.
                      try {obj.a(value != null ? value.Unwrap() : null);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeFirewall() {
      return this.Firewall != null;
    }

    /// <summary>
    ///   Collection of the message headers as retrieved from the server.
    /// </summary>
    /// <remarks>
    ///   This collection contains the headers of the last message retrieved (either the current message or all headers, depending on whether the last operation was a Retrieve or RetrieveHeaders).  Please see the HeaderList type for details.
    /// </remarks>
    [Category("POP")]
    [Description("Collection of the message headers as retrieved from the server.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public HeaderList MessageHeaders {
        // Every read builds a new wrapper around the core's header list, so cache the result when
        // reading it repeatedly in a loop.
        get { return new HeaderList(obj.w(), true); }
    }

    /// <summary>
    ///   A collection of recipients for the current message.
    /// </summary>
    /// <remarks>
    ///   This collection contains recipients the current message was sent to.  Please see the MessageRecipientList type for details.
    /// </remarks>
    [Category("POP")]
    [Description("A collection of recipients for the current message.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public MessageRecipientList MessageRecipients {
        get { return new MessageRecipientList(obj.q(), true); }
    }

    /// <summary>
    ///   The authentication mechanism to be used when connecting to the mail server.
    /// </summary>
    /// <remarks>
    ///   This property specifies the authentication mechanism the POP component will attempt to use when connecting to the server.  Three authentication mechanisms are currently supported: user/password, APOP, and SASL.  When a connection is made to the server the component will first attempt to authenticate with SASL if it was set; otherwise, the component will try to authenticate with APOP.  If the server does not support APOP then the component will use clear text authentication.
    /// </remarks>
    [Category("POP")]
    [Description("The authentication mechanism to be used when connecting to the mail server.")]
    [Browsable(true)]
    [DefaultValue(PopAuthMechanisms.amUserPassword)]
    public PopAuthMechanisms AuthMechanism {
        get { 
                      return (PopAuthMechanisms) obj.cb(); }
        set { 
                      try {obj.t((int) value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   Can be used to send additional commands directly to the server.
    /// </summary>
    /// <remarks>
    ///   This property is provided to allow the programmer to send additional commands directly to the server.  The string entered must have at least 4 characters, and the 4th character must be a space.  In general, it is not recommended that any of the commands specified in RFC 1939 be sent using this property, as they are handled separately in the component.
    /// </remarks>
    [Category("POP")]
    [Description("Can be used to send additional commands directly to the server.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    public string Command {
        get { 
                      // This property is write-only in effect; the get always returns "". Setting
                      // it sends the text to the server through the core.
                      return ""; }
        set { 
                      try {obj.e(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   Shows whether the component is connected.
    /// </summary>
    /// <remarks>
    ///   With this property the programmer can check the status of the component.  True if the component is connected to the server, false if the connection is closed.  Use this property directly to open and close the connection.  When true, the MessageSizes and MessageUIDs collections are refilled.
    /// </remarks>
    [Category("POP")]
    [Description("Shows whether the component is connected.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    public bool Connected {
        get { 
                      return obj.cu(); }
        set { 
                      // Setting true opens the connection and setting false closes it, the same as
                      // calling Connect or Disconnect.
                      try {((nsoftware.core.ipw80cr)obj).d(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   The current status of the component.
    /// </summary>
    /// <remarks>
    ///   This shows the current status of the component.  At design time this is the only property entry.
    /// </remarks>
    [Category("POP")]
    [Description("The current status of the component.")]
    [Browsable(true)]
    [ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(true)]
    public bool Idle {
        get { 
                      return obj.am(); }
    }

    /// <summary>
    ///   Instructs the component to include the headers in the MessageText and LocalFile .
    /// </summary>
    [Category("POP")]
    [Description("Instructs the component to include the headers in the MessageText and LocalFile .")]
    [Browsable(true)]
    [DefaultValue(false)]
    public bool IncludeHeaders {
        get { 
                      return obj.r(); }
        set { 
                      try {obj.a(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   The last reply from the server.
    /// </summary>
    /// <remarks>
    ///   The server's responses during transmissions are recorded in this property.
    /// </remarks>
    [Category("POP")]
    [Description("The last reply from the server.")]
    [Browsable(true)]
    [ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    public string LastReply {
        get { 
                      return obj.ch(); }
    }

    /// <summary>
    ///   The path to a local file for downloading the message body.  If the file exists, it is overwritten. (optional)
    /// </summary>
    /// <remarks>
    ///   This property specifies the path to a local file for downloading the message body. Note that the MessageText and LocalFile properties may each be set independently, so the message body will end up in both places (both location will contain the same results).
    /// </remarks>
    [Category("POP")]
    [Description("The path to a local file for downloading the message body.  If the file exists, it is overwritten. (optional)")]
    [Browsable(true)]
    [DefaultValue("")]
    public string LocalFile {
        get { 
                      return obj.bv(); }
        set { 
                      try {obj.ai(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
    /// </summary>
    /// <remarks>
    ///   If not specified, the local host will determine this value. Specify this property if the local host has several IP addresses, and you wish to use a specific one. Either a domain name or an IP address may be used. The user may also assign to this property the IP address of an IP interface assigned to the machine. This allows applications to access the services provided through the IP interface.
    /// </remarks>
    [Category("POP")]
    [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    public string LocalHost {
        get { 
                      return obj.z(); }
        set { 
                      try {obj.ap(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   The server port for POP (default 110).
    /// </summary>
    /// <remarks>
    ///   This property is used to specify the port on the remote host that the component must connect to order to communicate with the POP server.
    /// </remarks>
    [Category("POP")]
    [Description("The server port for POP (default 110).")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(110)]
    public int MailPort {
        get { 
                      return obj.aw(); }
        set { 
                      try {obj.e(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   The name or address of a mail server (internet post office server).
    /// </summary>
    /// <remarks>
    ///   MailServer and MailPort are used to specify the address of the POP server that the POP component will interact with. Set MailServer to the name of the POP server you wish to connect to.  Either a fully qualified host name or an IP address may be used.  Set MailPort to the port on the remote host that is running POP server's process.  The default value for port is 110, and this is the value assigned when the component is initialized.  This should be set as null (or an empty string) after the connection is closed.
    /// </remarks>
    [Category("POP")]
    [Description("The name or address of a mail server (internet post office server).")]
    [Browsable(true)]
    [DefaultValue("")]
    public string MailServer {
        get { 
                      return obj.@as(); }
        set { 
                      try {obj.g(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   The maximum number of message lines besides headers to retrieve.
    /// </summary>
    /// <remarks>
    ///   This property is provided to set the maximum number of lines of the message [space] to retrieve.  By default, all the lines in the message are retrieved, but this can be altered by setting this property to the appropriate number of lines.
    /// </remarks>
    [Category("POP")]
    [Description("The maximum number of message lines besides headers to retrieve.")]
    [Browsable(true)]
    [DefaultValue(0)]
    public int MaxLines {
        get { 
                      return obj.t(); }
        set { 
                      // 0 is the default, which the property documentation describes as retrieving
                      // all lines.
                      try {obj.c(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   The value of the Cc header of the last retrieved message.
    /// </summary>
    /// <remarks>
    ///   This property is provided to get the value contained in the Cc header of the last retrieved message. If the header did not exist, the value is empty.
    /// </remarks>
    [Category("POP")]
    [Description("The value of the Cc header of the last retrieved message.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string MessageCc {
        get { 
                      return obj.u(); }
    }

    /// <summary>
    ///   The number of messages waiting in the mailbox.
    /// </summary>
    /// <remarks>
    ///   The MessageCount property may be used to find the number of messages waiting in the user's mailbox.  Calling the Connect method will fill this property with the value reported by the server.  In general, this is the only method which will retrieve this information.
    /// </remarks>
    [Category("POP")]
    [Description("The number of messages waiting in the mailbox.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(0)]
    [ReadOnly(true)]
    public int MessageCount {
        get { 
                      return obj.g(); }
    }

    /// <summary>
    ///   The value of the Date: header of the last retrieved message.
    /// </summary>
    /// <remarks>
    ///   This property is provided to get the value contained in the Date: header of the last retrieved message.  This value is still available in the MessageHeaders collection. If the header did not exist, the the value is empty.
    /// </remarks>
    [Category("POP")]
    [Description("The value of the Date: header of the last retrieved message.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string MessageDate {
        get { 
                      return obj.ar(); }
    }

    /// <summary>
    ///   The value of the From header of the last retrieved message.
    /// </summary>
    /// <remarks>
    ///   This property is provided to get the value contained in the From header of the last retrieved message.  This value is still available in the MessageHeaders collection. If the header did not exist, the value is empty.
    /// </remarks>
    [Category("POP")]
    [Description("The value of the From header of the last retrieved message.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string MessageFrom {
        get { 
                      return obj.f(); }
    }

    /// <summary>
    ///   A string representation of the full headers of the message as retrieved from the server.
    /// </summary>
    /// <remarks>
    ///   This property contains the entire headers of the last message retrieved, as a string. This includes all headers sent by the server. Use this if the MessageHeaders is not sufficient. This field may be empty if the remote host did not respond with the message headers.
    /// </remarks>
    [Category("POP")]
    [Description("A string representation of the full headers of the message as retrieved from the server.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string MessageHeadersString {
        get { 
                      return obj.ag(); }
    }

    /// <summary>
    ///   Current (selected) message.
    /// </summary>
    /// <remarks>
    /// The MessageNumber property is used to select the current message.  (Message numbers are assigned sequentially, starting with 1.)  Once current, we can list the headers of the message (RetrieveHeaders), retrieve the entire message (Retrieve), or delete it from the mailbox on the server (Delete).  MessageNumber will change to 0 when the server cannot locate the message (due to any error, e.g. an invalid number, was provided).  Note that the latter two can only be selected while connected to the server.  If connected messages are retrieved and deleted  immediately, this property is not needed!
    /// </remarks>
    [Category("POP")]
    [Description("Current (selected) message.")]
    [Browsable(true)]
    [DefaultValue(1)]
    public int MessageNumber {
        get { 
                      return obj.ah(); }
        set { 
                      // A failed lookup by the server can reset this value to 0, so read it back
                      // after an operation before relying on it.
                      try {obj.b(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   The value of the Reply-To header of the last retrieved message.
    /// </summary>
    /// <remarks>
    ///   This property is provided to get the value contained in the Reply-To header of the last retrieved message.  This value is still available in the MessageHeaders collection.  If the header did not exist, the the value is empty.
    /// </remarks>
    [Category("POP")]
    [Description("The value of the Reply-To header of the last retrieved message.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string MessageReplyTo {
        get { 
                      return obj.af(); }
    }

    /// <summary>
    ///   The size in bytes of the current message.
    /// </summary>
    /// <remarks>
    ///   This property may be used to get the size in bytes of the current message.  When the client connects to the server, a list of all available messages is sent, containing the size of each message in the mailbox.  This property is set to the size of the current message indicated by the MessageNumber property.
    /// </remarks>
    [Category("POP")]
    [Description("The size in bytes of the current message.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(0)]
    [ReadOnly(true)]
    public int MessageSize {
        get { 
                      return obj.an(); }
    }

    /// <summary>
    ///   The value of the Subject header of the last retrieved message.
    /// </summary>
    /// <remarks>
    ///   This property is provided to get the value contained in the Subject header of the last retrieved message.  This value is still available in the MessageHeaders collection.  If the header did not exist, the the value is empty.
    /// </remarks>
    [Category("POP")]
    [Description("The value of the Subject header of the last retrieved message.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string MessageSubject {
        get { 
                      return obj.aa(); }
    }

    /// <summary>
    ///   The full text of the message as retrieved from the server.
    /// </summary>
    /// <remarks>
    ///   This property contains the entire contents of the body of the message sent by the server.
    /// </remarks>
    [Category("POP")]
    [Description("The full text of the message as retrieved from the server.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string MessageText {
        get { 
                      return obj.at(); }
    }

    /// <summary>
    ///   The value of the To header of the last retrieved message.
    /// </summary>
    /// <remarks>
    ///   This property is provided to get the value contained in the To header of the last retrieved message. This value is still available in the MessageHeaders collection. If the header did not exist, the the value is empty.
    /// </remarks>
    [Category("POP")]
    [Description("The value of the To header of the last retrieved message.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string MessageTo {
        get { 
                      return obj.al(); }
    }

    /// <summary>
    ///   The unique id of the message as specified by the server.
    /// </summary>
    /// <remarks>
    ///   This field may be empty if the host does not respond with message IDs.
    /// </remarks>
    [Category("POP")]
    [Description("The unique id of the message as specified by the server.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string MessageUID {
        get { 
                      return obj.h(); }
    }

    /// <summary>
    ///   The password for the mailbox user.
    /// </summary>
    /// <remarks>
    ///   This property sets the password for the mailbox user.  The User must be set prior to Password (the server requires that the user id be sent prior to sending the password).
    /// </remarks>
    [Category("POP")]
    [Description("The password for the mailbox user.")]
    [Browsable(true)]
    [DefaultValue("")]
    public string Password {
        get { 
                      return obj.ab(); }
        set { 
                      try {obj.f(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   A timeout for the component.
    /// </summary>
    /// <remarks>
    ///   A timeout for the component. If the Timeout period elapses before an operation completes, then the operation fails. Setting the Timeout to 0 indicates that a call will not time out.
    /// </remarks>
    [Category("POP")]
    [Description("A timeout for the component.")]
    [Browsable(true)]
    [DefaultValue(60)]
    public int Timeout {
        get { 
                      return obj.da(); }
        set { 
                      // 0 disables the timeout. The constructor starts it at 60.
                      try {obj.aq(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

    /// <summary>
    ///   Cumulative size in bytes of messages in the mailbox (including headers).
    /// </summary>
    /// <remarks>
    ///   This property is set to the cumulative size of all messages in the mailbox. At a minimum, this is the sum of all the message sizes returned by the server (Number of Bytes of all messages). In addition, this number may include a implementation dependant number of bytes on top of this value (i.e. the number of bytes reported by the server is only an approximation).
    /// </remarks>
    [Category("POP")]
    [Description("Cumulative size in bytes of messages in the mailbox (including headers).")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(0L)]
    [ReadOnly(true)]
    public long TotalSize {
        get { 
                      return obj.aj(); }
    }

    /// <summary>
    ///   The user id for the mailbox.
    /// </summary>
    /// <remarks>
    ///   This property sets the username for the mailbox owner.  This value of this property must be set prior to logging in to the account.  The user ID for most standard POP accounts is the left portion of the email address.  For example, if the email address were "myuser@mydomain.com", then the user ID would be "myuser".  Note that the User property must be set prior to Password (the server requires that the user ID be sent prior to sending the password).
    /// </remarks>
    [Category("POP")]
    [Description("The user id for the mailbox.")]
    [Browsable(true)]
    [DefaultValue("")]
    public string User {
        get { 
                      return obj.ac(); }
        set { 
                      try {obj.d(value);}
            catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}}
    }

#region Methods
          /// <summary>
      ///   This method sets or retrieves the component's configuration data.
      /// </summary>
      /// <param name="configurationString">The configuration setting to set or query.</param>
      /// <remarks>
      ///   The POP component sends Config() commands to configure the component and query for configuration data.  This method is provided to allow the programmer to perform additional configuration tasks that may be particular to individual components.
      /// </remarks>

    public string Config(string configurationString) {
        // The one-time key check runs before the first core call of any public method. The flag is
        // set only when the check returns, so if the check throws it will run again on the next
        // call.
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        try {return obj.a2(configurationString);}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

          /// <summary>
      ///   This method connects and optionally logs in to a mailbox on POP server.
      /// </summary>
      /// <remarks>
      /// In order to connect, the user must set values for User, Password, and MailServer. Optionally set MailPort, Timeout, and LocalHost, and possibly Firewall settings if one is being used.
      /// </remarks>

    public void Connect() {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        // Core errors reach callers only as BribeNexPopException; every wrapped method and setter
        // follows this same pattern.
        try {obj.av();}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

          /// <summary>
      ///   This method deletes the current message from the server.
      /// </summary>
      /// <remarks>
      ///   Using this method when messages are being retrieved with RetrieveHeaders() will cause all messages marked for deletion to be deleted from the server when the component disconnects from the server. If Retrieve is used, the message will be deleted immediately.
      /// </remarks>

    public void Delete() {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        // The documentation describes two behaviours: after Retrieve the delete is immediate,
        // while otherwise marked messages go only at disconnect unless Reset runs first.
        try {obj.ao();}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

          /// <summary>
      ///   This method closes the connection to the POP server.
      /// </summary>
      /// <remarks>
      ///   This method closes the connection to the POP server.
      /// </remarks>

    public void Disconnect() {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        try {obj.aq();}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

          /// <summary>
      ///   This method processes events.
      /// </summary>
      /// <remarks>
      ///   This method will process events from the internal event queue only when not called from within an event handler.  When called from within an event handler it will process only network events that have been queued while executing current event handler.
      /// </remarks>

    public void DoEvents() {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        try {obj.c9();}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

          /// <summary>
      ///   This method interrupts a blocking or non-blocking call to the component.
      /// </summary>
      /// <remarks>
      ///   This method is used to interrupt blocking or non-blocking calls.  Retrieving a large message, or listing message sizes of a large mailbox can be very slow on a congested network. This method can be used to stop these long operations.
      /// </remarks>

    public void Interrupt() {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        try {obj.a0();}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

          /// <summary>
      ///   This method lists the messages in the users mailbox and their sizes by firing OnMessageList events.
      /// </summary>

    public void ListMessageSizes() {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        try {obj.v();}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

          /// <summary>
      ///   This method lists the messages in the users mailbox and their unique IDs by firing OnMessageList events.
      /// </summary>
      /// <remarks>
      ///   If the POP server does not support the LIST UIDL command, an appropriate OnError event is fired.
      /// </remarks>

    public void ListMessageUIDs() {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        try {obj.ad();}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

          /// <summary>
      ///   This method converts a UTC dateTime to a local time.
      /// </summary>
      /// <param name="dateTime">A UTC time in RFC 2822 format.</param>

    public string LocalizeDate(string dateTime) {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        try {return obj.h(dateTime);}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

          /// <summary>
      ///   This method resets messages in the mailbox to their previous state.
      /// </summary>
      /// <remarks>
      ///   This method will clear any modifications made to the messages in the mailbox.
      /// Calling Reset will remove the delete status for all messages. This operation is not automatically performed when the connection is closed, instead all messages where the "delete" modifier was set will be removed on exit - the programmer may choose to override this behaviour by calling Reset before disconnecting.  Unless "Reset" is performed, any messages deleted on the mailbox will be unrecoverable.  Calling this method is generally not necessary.
      /// </remarks>

    public void Reset() {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        // This must be called before Disconnect to keep messages marked for deletion; after
        // disconnecting it is too late.
        try {obj.ap();}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

          /// <summary>
      ///   This method retrieves the current message from the server.
      /// </summary>
      /// <remarks>
      ///   To download a message, first set the MessageNumber property to the number of the message to download and then call Retrieve. This method propagates the message from the server to the specified LocalFile and/or MessageText property and causes a number of OnHeader events to fire for every valid header. It also populates the MessageHeaders collection.
      /// </remarks>

    public void Retrieve() {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        try {obj.o();}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

          /// <summary>
      ///   This method retrieves the headers of the message selected by the MessageNumber property.
      /// </summary>
      /// <remarks>
      ///   This method is provided to allow the user to retrieve the message headers for a message, before retrieving the entire message.
      /// </remarks>

    public void RetrieveHeaders() {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        try {obj.s();}
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }

         /// <summary>
     ///   Sets the message to write into.
     /// </summary>
     /// <param name="messageStream">The System.IO.Stream to store message text.</param>

    public void SetMessageStream(System.IO.Stream messageStream) {
        if (!rtk_pass) {
          nsoftware.core.ipw80d9.a(24, typeof(Pop), rtk);
          rtk_pass = true;
        }
        try {
    // The stream is adapted into the core's own stream type. The message text is then written into
    // it during later retrievals.
    obj.a(nsoftware.core.j2cs.ipw80w.a(messageStream));
    }
        catch (nsoftware.core.ipw80dh e) {throw new BribeNexPopException(e);}
    }
#endregion

  }

#if POP_SECOND_COPIES // left out of the build: Ping.cs and PopExtraValues.cs hold the built copies
  #region Event Arg Classes
  /// <summary>
  ///   A ConnectionStatus event is fired to indicate changes in connection state.
  /// </summary>
  public class PopConnectionStatusEventArgs : EventArgs {
    /// <summary>
    ///   The connection event that occurred.
    /// </summary>
    public string ConnectionEvent {
      get { return _ConnectionEvent; }
      set { _ConnectionEvent = value; }
    }
        /// <summary>
        /// Every args field starts with a non-null default, so handlers see "" or 0 for values the
        /// core did not supply. TextB is the exception and starts as null.
        /// </summary>
        protected internal string _ConnectionEvent = "";

    /// <summary>
    ///   The server's response code (0 if none).
    /// </summary>
    public int StatusCode {
      get { return _StatusCode; }
      set { _StatusCode = value; }
    }
        protected internal int _StatusCode = 0;

    /// <summary>
    ///   The server's response message.
    /// </summary>
    public string Description {
      get { return _Description; }
      set { _Description = value; }
    }
        protected internal string _Description = "";

  }

  /// <summary>
  ///   EndTransfer event is fired when the message completes transferring.
  /// </summary>
  /// <remarks>
  ///   This event may fire even if an error occurred (see the ErrorEvent event for more details).
  /// </remarks>
  public class PopEndTransferEventArgs : EventArgs {
    /// <summary>
    ///   The data direction: 0 - download, 1 - upload
    /// </summary>
    /// <remarks>
    ///   Indicates the direction of data transfer. If the value of Direction is 0, the information is sent from Host to Client. If the value of Direction is 1, the information is sent from Client to Host.
    /// </remarks>
    public int Direction {
      get { return _Direction; }
      set { _Direction = value; }
    }
        protected internal int _Direction = 0;

  }

  /// <summary>
  ///   The Error event provides information about errors during data delivery.
  /// </summary>
  /// <remarks>
  ///   This event is fired when errors occur.
  /// </remarks>
  public class PopErrorEventArgs : EventArgs {
    /// <summary>
    ///   The error code.
    /// </summary>
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
        protected internal int _ErrorCode = 0;

    /// <summary>
    ///   A description of the error.
    /// </summary>
    public string Description {
      get { return _Description; }
      set { _Description = value; }
    }
        protected internal string _Description = "";

  }

  /// <summary>
  ///   The Header event is fired for every message header being retrieved.
  /// </summary>
  /// <remarks>
  ///   The event is fired for mesages header being retrieved by the Retrieve and RetrieveHeaders methods.
  /// </remarks>
  public class PopHeaderEventArgs : EventArgs {
    /// <summary>
    ///   The header field (for example, Reply-To).
    /// </summary>
    /// <remarks>
    ///   The Field contains the name of the header.
    /// </remarks>
    public string Field {
      get { return _Field; }
      set { _Field = value; }
    }
        protected internal string _Field = "";

    /// <summary>
    ///   The header field content.
    /// </summary>
    /// <remarks>
    ///   The Value contains the content of the header
    /// </remarks>
    public string Value {
      get { return _Value; }
      set { _Value = value; }
    }
        protected internal string _Value = "";

  }

  /// <summary>
  ///   The MessageList event is fired for every message listed by ListMessageSizes and/or ListMessageUIDs .
  /// </summary>
  /// <remarks>
  ///   The event is fired when a list of messages is accessed by the ListMessageSizes or ListMessageUIDs methods.
  /// </remarks>
  public class PopMessageListEventArgs : EventArgs {
    /// <summary>
    ///   The message number on the server.
    /// </summary>
    /// <remarks>
    ///   This is the number of the message in the mailbox.  Message numbers are assigned sequentially starting with 1.
    /// </remarks>
    public int MessageNumber {
      get { return _MessageNumber; }
      set { _MessageNumber = value; }
    }
        protected internal int _MessageNumber = 0;

    /// <summary>
    ///   The message UID.
    /// </summary>
    /// <remarks>
    ///   (Optional) The ID uniquely identifying the message.  This will not necessarily be the same as the message number.  The value of this parameter will remain the same across separate sessions.
    /// </remarks>
    public string MessageUID {
      get { return _MessageUID; }
      set { _MessageUID = value; }
    }
        protected internal string _MessageUID = "";

    /// <summary>
    ///   The message size in bytes.
    /// </summary>
    /// <remarks>
    ///   (Optional) The size of the message in bytes.
    /// </remarks>
    public int MessageSize {
      get { return _MessageSize; }
      set { _MessageSize = value; }
    }
        protected internal int _MessageSize = 0;

  }

  /// <summary>
  ///   The PITrail event fires to trace the commands sent to the mail server, and the respective replies.
  /// </summary>
  /// <remarks>
  ///   The event is fired when a command is sent to the host, or when a response is returned from the host.
  /// </remarks>
  public class PopPITrailEventArgs : EventArgs {
    /// <summary>
    ///   0 for outgoing (i.e. a command), 1 for incoming (i.e. a response).
    /// </summary>
    /// <remarks>
    ///   Indicates the direction of the data. If the value of Direction is 0, the information is sent from client to host. If the value of Direction is 1, the information is sent from host to client.
    /// </remarks>
    public int Direction {
      get { return _Direction; }
      set { _Direction = value; }
    }
        protected internal int _Direction = 0;

    /// <summary>
    ///   The command or response.
    /// </summary>
    /// <remarks>
    ///   The parameter contains the command sent to the host or the reply from the host depending if the direction is 0 or 1 respectively.
    /// </remarks>
    public string Message {
      get { return _Message; }
      set { _Message = value; }
    }
        protected internal string _Message = "";

  }

  /// <summary>
  ///   The StartTransfer event is fired when the message starts transferring.
  /// </summary>
  public class PopStartTransferEventArgs : EventArgs {
    /// <summary>
    ///   The data direction: 0 - download, 1 - upload
    /// </summary>
    /// <remarks>
    ///   Indicates the direction of data transfer. If the value of Direction is 0, the information is sent from Host to Client. If the value of Direction is 1, the information is sent from Client to Host.
    /// </remarks>
    public int Direction {
      get { return _Direction; }
      set { _Direction = value; }
    }
        protected internal int _Direction = 0;

  }

  /// <summary>
  ///   The Transfer event is fired while the message gets transferred from MailServer .
  /// </summary>
  public class PopTransferEventArgs : EventArgs {
    /// <summary>
    ///   The data direction: 0 - download, 1 - upload
    /// </summary>
    /// <remarks>
    ///   Indicates the direction of data transfer. If the value of Direction is 0, the information is sent from Host to Client. If the value of Direction is 1, the information is sent from Client to Host.
    /// </remarks>
    public int Direction {
      get { return _Direction; }
      set { _Direction = value; }
    }
        protected internal int _Direction = 0;

    /// <summary>
    ///   The total number of bytes transferred
    /// </summary>
    /// <remarks>
    ///   Reflects the total number of bytes that have been transferred by each request/response or file being transmitted. Written once per line as a message is being transmitted.
    /// </remarks>
    public long BytesTransferred {
      get { return _BytesTransferred; }
      set { _BytesTransferred = value; }
    }
        protected internal long _BytesTransferred = 0;

    /// <summary>
    ///   The percentage of the response that has been transferred
    /// </summary>
    /// <remarks>
    ///   Indicates the percentage of the response body that has been transferred so far. This value will always be 0 when Uploading.
    /// </remarks>
    public int PercentDone {
      get { return _PercentDone; }
      set { _PercentDone = value; }
    }
        protected internal int _PercentDone = 0;

    /// <summary>
    ///   The lines read from the mail server.
    /// </summary>
    /// <remarks>
    ///   The lines read from the mail server, as bytes.
    /// </remarks>
    public byte[] TextB {
      get { return _TextB; }
      set { _TextB = value; }
    }
        protected internal byte[] _TextB = null;

    /// <summary>
    ///   The end of the line was reached.
    /// </summary>
    /// <remarks>
    ///   This parameter indicates whether the end of the line was reached.
    /// </remarks>
    public bool EOL {
      get { return _EOL; }
      set { _EOL = value; }
    }
        protected internal bool _EOL = false;

  }

  #endregion

      /// <summary>
      /// Named by LicenseProviderAttribute on Pop. GetLicense always returns null, so it never
      /// grants a license object.
      /// </summary>
      public class PopExtraValues : System.ComponentModel.LicenseProvider
      {
          public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, bool allowExceptions)
          {
              return null;
          }
      }

#endif
}
