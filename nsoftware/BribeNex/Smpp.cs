using System;
using nsoftware.core;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.UI;

namespace nsoftware.BribeNex {
  [LicenseProvider(typeof(SmppExtraValues))] [DefaultEvent("OnPITrail")]
public class Smpp : Control, ipw80aq
{

	internal ipw80ek obj;
	private static readonly object licenseManagerLock = new object();

	// <summary>Fired after a successful bind operation.</summary>
	public delegate void OnConnectedHandler(object sender, SmppConnectedEventArgs e);
	// <summary>Fired to indicate changes in connection state.</summary>
	public delegate void OnConnectionStatusHandler(object sender, SmppConnectionStatusEventArgs e);
	// <summary>Fired when a connection is closed.</summary>
	public delegate void OnDisconnectedHandler(object sender, SmppDisconnectedEventArgs e);
	// <summary>Fired when information is available about errors during data delivery.</summary>
	public delegate void OnErrorHandler(object sender, SmppErrorEventArgs e);
	// <summary>Fired upon receipt of a message.</summary>
	public delegate void OnMessageInHandler(object sender, SmppMessageInEventArgs e);
	// <summary>Fired when the status of a message is reported.</summary>
	public delegate void OnMessageStatusHandler(object sender, SmppMessageStatusEventArgs e);
	// <summary>This event is fired once for each PDU sent between the client and server.</summary>
	public delegate void OnPITrailHandler(object sender, SmppPITrailEventArgs e);

	public Smpp() : this(null) { }

	public Smpp(System.ComponentModel.IContainer container)
	{
 		System.ComponentModel.LicenseContext oldcontext = null;

		if (container != null) container.Add(this);

		try
		{
			// The inner object is handed this instance twice, once as owner and once as the event
			// sink; the calls that follow set its defaults, including port 2775 and a 60 second
			// timeout, matching the DefaultValue attributes on the properties.
			obj = new ipw80ek(this, this);
			obj.g("");
			obj.k(0);
			obj.j("");
			obj.k("");
			obj.a("");
			obj.l(0);
			obj.q(2775);
			obj.d("");
			obj.e(0);
			obj.l("");
			obj.aq(60);
			obj.i("");
		}
		catch (ipw80dh e)
		{
		}
		
		// Under a web request at runtime the license context is swapped temporarily, so the whole
		// swap is serialized on the LicenseManager type to keep concurrent page requests from
		// seeing each other's context.
		if 	(GetHttpContext() != null && (System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime))
		{
            System.Threading.Monitor.Enter(typeof(System.ComponentModel.LicenseManager));
            try
            {
			    // The previous context is saved before the swap and restored in the finally block,
			    // so later components on the same thread validate against the usual context.
			    oldcontext = System.ComponentModel.LicenseManager.CurrentContext;
			    try
			    {
				    System.ComponentModel.LicenseManager.CurrentContext = new ipw80av();
				    // Locking the context with a private key stops other code from replacing it
				    // while Validate runs; it is unlocked with the same key before the context is
				    // restored.
				    System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
				    System.ComponentModel.LicenseManager.Validate(typeof(Smpp), this);
			    }
			    catch (Exception)
			    {
			    }
			    finally
			    {
				    System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
				    System.ComponentModel.LicenseManager.CurrentContext = oldcontext;
			    }
            }
            finally
            {
                System.Threading.Monitor.Exit(typeof(System.ComponentModel.LicenseManager));
            }
		}
		else
		{
			// Outside a web request, or at design time, Validate throws on failure and the
			// returned license is kept so it can be disposed with the component.
			lob = System.ComponentModel.LicenseManager.Validate(typeof(Smpp), this);
		}
		
	}

	/// <summary>
	/// Releases the license first, then the inner object; lob is nulled so a second call skips the
	/// license dispose.
	/// </summary>
	private void MyDispose()
	{
		if (lob!=null) 
		{
			lob.Dispose();
			lob = null;
		}
		obj.Dispose();
	}

	[Browsable(false)]
	[Category("SMPP")]
	[Description("Runtime license key (derived automatically from the development license).")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[DefaultValue("")]
	public string RuntimeLicense
	{
		// An empty or null key triggers a fresh lookup on each read; a failed lookup yields an
		// empty string rather than null.
		get { if (rtk != null && rtk.Length > 0) return rtk; else { try { int cm = 0; rtk = ipw80d9.a(71, typeof(Smpp), ref cm);} catch (Exception e) {} return (rtk == null ? "" : rtk);} }
		// Null or empty values are ignored and leave the current key; "-" clears it so the next
		// read looks the key up again.
		set { if (value != null && value.Length > 0) {rtk = value;} if (value == "-") rtk = null; }
	}
	public override void Dispose()
	{
		// The base dispose runs even if releasing the license or inner object throws.
		try 
		{
			MyDispose();
		}
		finally 
		{
			base.Dispose();
		}
	}

	private string rtk;
	private bool rtk_pass = false;
	private static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n              <tr><td>{2}</td></tr>\r\n            </table>";
	private static object GetHttpContextBase()
	{
		return HttpContext.Current;
	}

	/// <summary>
	/// Any exception while reading the current HTTP context is treated as no context, which sends
	/// the constructor down the non-web license path.
	/// </summary>
	private static object GetHttpContext()
	{
		try
		{
			return GetHttpContextBase();
		}
		catch
		{
			return null;
		}		
	}

	protected override void Render(HtmlTextWriter output)
	{
		// With no HTTP context the control only renders its label table; at runtime under a
		// request it writes nothing.
		if (System.Web.HttpContext.Current == null) // IDE, output the license splash text
		{
			output.Write(String.Format(aspxRenderTemplate, this, this.ID, "IP*Works! V8 from Component Vendor - <a href='http://www.componentvendor.example/'>www.componentvendor.example</a>."));
		}
	}

	[ParenthesizePropertyName(true)]
	[Description("Information about the component. Click to visit the product web page.")]
	[DefaultValue("IP*Works! V8 - www.componentvendor.example")]
	[Editor(typeof(AboutSmppTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public string About
	{
		get { return "IP*Works! V8 - www.componentvendor.example"; }
		// The setter discards values so the text stays fixed while designers can still serialize
		// the property.
		set { }
	}

	private System.ComponentModel.License lob;

	// <summary>Fired after a successful bind operation.</summary>
	[Description("This event is fired after a successful bind operation.")]
	public event OnConnectedHandler OnConnected
	{
		// Synchronized accessors lock on this instance, so adding and removing handlers from
		// several threads cannot lose a subscription.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { connectedHandler += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { connectedHandler -= value; }
	}
	// <summary>Fired to indicate changes in connection state.</summary>
	[Description("Fired to indicate changes in connection state.")]
	public event OnConnectionStatusHandler OnConnectionStatus
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { connectionStatusHandler += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { connectionStatusHandler -= value; }
	}
	// <summary>Fired when a connection is closed.</summary>
	[Description("This event is fired when connection to the SMS service is lost.")]
	public event OnDisconnectedHandler OnDisconnected
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { disconnectedHandler += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { disconnectedHandler -= value; }
	}
	// <summary>Fired when information is available about errors during data delivery.</summary>
	[Description("This event is fired when the server detects an error.")]
	public event OnErrorHandler OnError
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { errorHandler += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { errorHandler -= value; }
	}
	// <summary>Fired upon receipt of a message.</summary>
	[Description("This event is fired upon receipt of a message.")]
	public event OnMessageInHandler OnMessageIn
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { messageInHandler += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { messageInHandler -= value; }
	}
	// <summary>Fired when the status of a message is reported.</summary>
	[Description("This event is fired upon receipt of a message.")]
	public event OnMessageStatusHandler OnMessageStatus
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { messageStatusHandler += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { messageStatusHandler -= value; }
	}
	// <summary>This event is fired once for each PDU sent between the client and server.</summary>
	[Description("This event is fired once for each PDU sent between the client and server.")]
	public event OnPITrailHandler OnPITrail
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { piTrailHandler += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { piTrailHandler -= value; }
	}

	private OnConnectedHandler connectedHandler;

	private OnConnectionStatusHandler connectionStatusHandler;

	private OnDisconnectedHandler disconnectedHandler;

	private OnErrorHandler errorHandler;

	private OnMessageInHandler messageInHandler;

	private OnMessageStatusHandler messageStatusHandler;

	private OnPITrailHandler piTrailHandler;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Gets or sets an object that can be used to synchronize access to this component.")]
	public object SyncRoot
	{
		get
		{
			// Setting a value here only passes it to the inner object; this wrapper does not lock
			// on it.
			return obj.dj();
		}
		set
		{
			((ipw80fk)obj).d(value);
		}
	}

  /// <summary>
  /// Event sink methods are called by the inner object. Each one builds its arguments only when a
  /// handler is attached.
  /// </summary>
  void ipw80aq.a(int statusCode, string description)
  {
    if (connectedHandler != null)
    {
      SmppConnectedEventArgs e = new SmppConnectedEventArgs();

      e._StatusCode  = statusCode;
      e._Description  = description;
      try
      {
        connectedHandler(this, e);
      }
      catch (Exception e1)
      {
        int ret_code = -1;
        string desc = "External application error: " + e1.Message;
        ipw80dh e2 = new ipw80dh(e1, ret_code, desc);
        obj.ag(e2);
        if (errorHandler != null)
        {
          SmppErrorEventArgs e3 = new SmppErrorEventArgs();
          e3._ErrorCode = ret_code;
          e3._Description = e2.Message;
          // An exception thrown by the OnError handler here is not caught and escapes this sink.
          errorHandler(this, e3);
        }
      }
    }
  }

  void ipw80aq.a(string connectionEvent, int statusCode, string description)
  {
    if (connectionStatusHandler != null)
    {
      SmppConnectionStatusEventArgs e = new SmppConnectionStatusEventArgs();

      e._ConnectionEvent  = connectionEvent;
      e._StatusCode  = statusCode;
      e._Description  = description;
      try
      {
        connectionStatusHandler(this, e);
      }
      catch (Exception e1)
      {
        int ret_code = -1;
        string desc = "External application error: " + e1.Message;
        ipw80dh e2 = new ipw80dh(e1, ret_code, desc);
        obj.ag(e2);
        if (errorHandler != null)
        {
          SmppErrorEventArgs e3 = new SmppErrorEventArgs();
          e3._ErrorCode = ret_code;
          e3._Description = e2.Message;
          errorHandler(this, e3);
        }
      }
    }
  }

  void ipw80aq.b(int statusCode, string description)
  {
    if (disconnectedHandler != null)
    {
      SmppDisconnectedEventArgs e = new SmppDisconnectedEventArgs();

      e._StatusCode  = statusCode;
      e._Description  = description;
      try
      {
        disconnectedHandler(this, e);
      }
      catch (Exception e1)
      {
        int ret_code = -1;
        string desc = "External application error: " + e1.Message;
        ipw80dh e2 = new ipw80dh(e1, ret_code, desc);
        obj.ag(e2);
        if (errorHandler != null)
        {
          SmppErrorEventArgs e3 = new SmppErrorEventArgs();
          e3._ErrorCode = ret_code;
          e3._Description = e2.Message;
          errorHandler(this, e3);
        }
      }
    }
  }

  void ipw80aq.c(int errorCode, string description)
  {
    if (errorHandler != null)
    {
      SmppErrorEventArgs e = new SmppErrorEventArgs();
      e._ErrorCode = errorCode;
      e._Description = description;

      try
      {
        errorHandler(this, e);
      }
      catch (Exception e1)
      {
        ipw80dh e2 = new ipw80dh(e1, -1, "External application error: " + e1.Message);
        obj.ag(e2);
      }
    }
  }

  void ipw80aq.a(string sourceAddress, string scheduleDeliveryTime, string validityPeriod, string message)
  {
    if (messageInHandler != null)
    {
      SmppMessageInEventArgs e = new SmppMessageInEventArgs();

      e._SourceAddress  = sourceAddress;
      e._ScheduleDeliveryTime  = scheduleDeliveryTime;
      e._ValidityPeriod  = validityPeriod;
      e._Message  = message;
      try
      {
        messageInHandler(this, e);
      }
      catch (Exception e1)
      {
        int ret_code = -1;
        string desc = "External application error: " + e1.Message;
        ipw80dh e2 = new ipw80dh(e1, ret_code, desc);
        obj.ag(e2);
        if (errorHandler != null)
        {
          SmppErrorEventArgs e3 = new SmppErrorEventArgs();
          e3._ErrorCode = ret_code;
          e3._Description = e2.Message;
          errorHandler(this, e3);
        }
      }
    }
  }

  void ipw80aq.a(string messageId, int messageState, int messageError, string finalDate)
  {
    if (messageStatusHandler != null)
    {
      SmppMessageStatusEventArgs e = new SmppMessageStatusEventArgs();

      e._MessageId  = messageId;
      e._MessageState  = messageState;
      e._MessageError  = messageError;
      e._FinalDate  = finalDate;
      try
      {
        messageStatusHandler(this, e);
      }
      catch (Exception e1)
      {
        int ret_code = -1;
        string desc = "External application error: " + e1.Message;
        ipw80dh e2 = new ipw80dh(e1, ret_code, desc);
        obj.ag(e2);
        if (errorHandler != null)
        {
          SmppErrorEventArgs e3 = new SmppErrorEventArgs();
          e3._ErrorCode = ret_code;
          e3._Description = e2.Message;
          errorHandler(this, e3);
        }
      }
    }
  }

  void ipw80aq.a(int direction, byte[] PDU, int commandLength, int commandId, string commandDescription, string commandStatus, int sequenceNumber)
  {
    if (piTrailHandler != null)
    {
      SmppPITrailEventArgs e = new SmppPITrailEventArgs();

      e._Direction  = direction;
      // The PDU array is passed as given, not copied, so handlers that change it see the same
      // bytes the caller holds.
      e._PDUB  = PDU;
      e._CommandLength  = commandLength;
      e._CommandId  = commandId;
      e._CommandDescription  = commandDescription;
      e._CommandStatus  = commandStatus;
      e._SequenceNumber  = sequenceNumber;
      try
      {
        piTrailHandler(this, e);
      }
      catch (Exception e1)
      {
        int ret_code = -1;
        string desc = "External application error: " + e1.Message;
        ipw80dh e2 = new ipw80dh(e1, ret_code, desc);
        obj.ag(e2);
        if (errorHandler != null)
        {
          SmppErrorEventArgs e3 = new SmppErrorEventArgs();
          e3._ErrorCode = ret_code;
          e3._Description = e2.Message;
          errorHandler(this, e3);
        }
      }
    }
  }

// <summary>
// Binds to the service (both for submitting and for receiving).
// </summary>
// <remarks>Password is the password for the user.</remarks>
public void Connect(string userId, string password)
{
	// The runtime key check runs once per instance, on the first method call; rtk_pass is set only
	// after the check returns, so a throwing check repeats on the next call.
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		obj.a(userId, password);
	}
	catch (ipw80dh e)
	{
		// Internal errors are rethrown as the public SMPP exception type; the same wrapping
		// appears in every method and setter below.
		throw new BribeNexSmppException(e);
	}
}



// <summary>
// Terminates a bind operation.
// </summary>
//
public void Disconnect()
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		obj.aq();
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}



public void DoEvents()
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		// Processes pending events for the inner object; the run-once key check applies here as in
		// the other methods.
		obj.c9();
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}

// <summary>
// Interrupts the current method.
// </summary>
//
// <remarks>
//  If no method is in progress, this method has no effect.
//  
// </remarks>
//
public void Interrupt()
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		obj.a0();
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}



// <summary>
// Sends a given command along with an optional payload.
// </summary>
//
// <remarks>
//  This method provides direct access to the SMPP protocol by giving the user the ability to send custom commands.
//  
// </remarks>
//
public byte[] SendCommand(int commandId, byte[] payload)
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		return obj.a(commandId, payload);
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}



// <summary>
// Sends an array of bytes as a message.
// </summary>
// <remarks>SendData expects as input a Byte array, which it will attempt to send as a message without any encoding or interpretation (this method may be useful for handling binary data messages). If successful, the method returns the Message ID that was returned from the service (this ID can be used later with other methods). The ScheduledDelivery property determines when the service should attempt to deliver the given message.</remarks>
public string SendData(byte[] data)
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		// The returned ID is the one the service gives back for this submission and can be passed
		// to CancelMessage, ReplaceMessage or CheckMessageStatus.
		return obj.b(data);
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}


// <summary>
// Sends a text message to the service.
// </summary>
// <remarks>If successful, the method returns the Message ID that was returned from the service (this ID can be used later with other methods). The ScheduledDelivery property determines when the service should attempt to deliver the given message.</remarks>
public string SendMessage(string message)
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		return obj.h(message);
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}


[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
[Category("SMPP")]
[Browsable(true)]
[Description("A set of properties related to firewall access.")]
	public Firewall Firewall
	{
		get 
		{ 
			ipw80ae val = obj.cz();
			// Each read wraps the inner firewall object in a new Firewall instance, or returns
			// null if there is none.
			return val != null ? new Firewall(val) : null;
		}
		set 
		{ 
			try
			{
				((ipw80cr)obj).a(value != null ? value.Unwrap() : null); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeFirewall()
	{
		// only serialize if the value is not null
		return this.Firewall != null; 
	}
	



// <summary>
// List of message recipients.
// </summary>
//
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("A list of message recipients.")]
				
	public SMPPRecipientList Recipients
	{ 
		get 
		{
			// A new list wrapper is created on every read; the false flag is passed as shown to
			// the list constructor.
			return new SMPPRecipientList(obj.ab(), false);
		}
	}



	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(false)]
	[Category("SMPP")]
	[Browsable(false)]
	[ReadOnly(true)]
	[Description("This property indicates whether or not the component is bound.")]
				
	public bool Connected
	{ 
		get 
		{
			return obj.cu();
		}
	}



	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(true)]
	[Category("SMPP")]
	[Browsable(true)]
	[ReadOnly(true)]
	[Description("The current status of the component.")]
				
	public bool Idle
	{ 
		get 
		{
			return obj.e();
		}
	}



	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
				
	public string LocalHost
	{ 
		get 
		{
			return obj.z();
		}
		set 
		{ 
			try
			{
				obj.ap(value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



// <summary>
// The validity period, or expiration, of the current message.
// </summary>
//
	[DefaultValue("")]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("This property denotes the validity period of the current message.")]
				
	public string MessageExpiration
	{ 
		get 
		{
			return obj.r();
		}
		set 
		{ 
			try
			{
				obj.g(value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



// <summary>
// This is the service assigned Id for the most recently sent message.
// </summary>
//
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Category("SMPP")]
	[Browsable(false)]
	[ReadOnly(true)]
	[Description("This is the id of the most recently sent message.")]
				
	public string MessageId
	{ 
		get 
		{
			return obj.g();
		}
	}



// <summary>
// The priority level of the current message.
// </summary>
//
	[DefaultValue(SmppMessagePriorities.smppMessagePriorityLow)]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("This is the priority level of the current message.")]
				
	public SmppMessagePriorities MessagePriority
	{ 
		get 
		{
			return (SmppMessagePriorities)obj.am();
		}
		set 
		{ 
			try
			{
				// The enum value is passed as its integer, so the enum members must keep the
				// numeric values the inner object expects.
				obj.k((int)value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



	[DefaultValue("")]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("This is the user's password.")]
				
	public string Password
	{ 
		get 
		{
			return obj.an();
		}
		set 
		{ 
			try
			{
				obj.j(value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}


// <summary>
// Tells the server when to attempt delivery of the current message.
// </summary>
//
	[DefaultValue("")]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("This value tells the server when to deliver the current message.")]
				
	public string ScheduledDelivery
	{ 
		get 
		{
			return obj.aj();
		}
		set 
		{ 
			try
			{
				obj.k(value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



	[DefaultValue("")]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("The address of the ESME.")]
				
	public string SenderAddress
	{ 
		get 
		{
			return obj.h();
		}
		set 
		{ 
			try
			{
				obj.a(value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



// <summary>
// The service type of the current message.
// </summary>
//
	[DefaultValue(SmppServiceTypes.smppServiceDefault)]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("This indicates the type of service for the current message.")]
				
	public SmppServiceTypes ServiceType
	{ 
		get 
		{
			return (SmppServiceTypes)obj.q();
		}
		set 
		{ 
			try
			{
				// The enum is converted to int in the same way as MessagePriority.
				obj.l((int)value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



	[DefaultValue(2775)]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("The server port for SMPP (default 2775).")]
				
	public int SMPPPort
	{ 
		get 
		{
			return obj.ad();
		}
		set 
		{ 
			try
			{
				obj.q(value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



	[DefaultValue("")]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("This is the SMPP entity to which the component will connect.")]
				
	public string SMPPServer
	{ 
		get 
		{
			return obj.ac();
		}
		set 
		{ 
			try
			{
				obj.d(value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



// <summary>
// The version of the SMPP protocol used by the component while connected to the service.
// </summary>
//
	[DefaultValue(SmppSMPPVersions.smppVersion50)]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("This is the SMPP version to be used throughout the connection.")]
				
	public SmppSMPPVersions SMPPVersion
	{ 
		get 
		{
			return (SmppSMPPVersions)obj.u();
		}
		set 
		{ 
			try
			{
				// The chosen version is passed as its integer value, as for the other enum
				// properties.
				obj.e((int)value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



// <summary>
// The "System Type" used for the bind operation.
// </summary>
//
	[DefaultValue("")]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("This is a string representing the type of system during a connection.")]
				
	public string SystemType
	{ 
		get 
		{
			return obj.af();
		}
		set 
		{ 
			try
			{
				obj.l(value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



	[DefaultValue(60)]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("A timeout for the component.")]
				
	public int Timeout
	{ 
		get 
		{
			return obj.da();
		}
		set 
		{ 
			try
			{
				obj.aq(value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



// <summary>
// The user Id used for identification with the service.
// </summary>
//
	[DefaultValue("")]
	[Category("SMPP")]
	[Browsable(true)]
	[Description("This value is used for identification with the SMPP service.")]
				
	public string UserId
	{ 
		get 
		{
			return obj.ar();
		}
		set 
		{ 
			try
			{
				obj.i(value); 
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSmppException(e);
			}
		}
	}



// <summary>
// Adds a message recipient.
// </summary>
//
public void AddRecipient(int recipientType, string recipientAddress)
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		obj.a(recipientType, recipientAddress);
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}



// <summary>
// Cancels the message with the specified message Id.
// </summary>
// <remarks>If the server is unable to cancel the message, an error condition exists.</remarks>
public void CancelMessage(string messageId)
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		obj.f(messageId);
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}


// <summary>
// This method, "enquire_link", notifies the server that the client is still there during idle time.
// </summary>
// <remarks>Used to keep the client connected to the server during an idle period by periodically notifying the server of its presence. It is the equivalent of "pinging" a server).</remarks>
public void CheckLink()
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		obj.v();
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}



// <summary>
// Queries the service for the status of the message with the specified message Id.
// </summary>
public void CheckMessageStatus(string messageId)
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		obj.e(messageId);
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}



public string Config(string configurationString)
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		// Returns the inner object's answer for the configuration string; errors surface as the
		// SMPP exception.
		return obj.a2(configurationString);
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}



// <summary>
// Replaces the specified message Id with newMessage.
// </summary>
// <remarks>This method allows the client to change the message associated with the specified Id.</remarks>
public void ReplaceMessage(string messageId, string newMessage)
{
	if (!rtk_pass)
	{
		ipw80d9.a(71, typeof(Smpp), rtk);
		rtk_pass = true;
	}
	
	try
	{
		obj.b(messageId, newMessage);
	}
	catch (ipw80dh e)
	{
		throw new BribeNexSmppException(e);
	}
}



};

}
