using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using nsoftware.core;
using System.IO;
using System.Runtime.Serialization;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Threading;
using System.Web.UI;
using System.Web;
using System.Runtime.CompilerServices;
namespace nsoftware.BribeNex
{
	internal class SmtpExtraValues : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			int __level = 0;
			ipw80c __exp = null;
			string __exp_runtime = null;
    	if (null == context)
    		return null;
    	if (context.UsageMode == LicenseUsageMode.Runtime)
    	{
    		__exp_runtime = context.GetSavedLicenseKey(type, null);
    		if (__exp_runtime != null)
    		{
    			// The instance must be an Smtp or this cast throws InvalidCastException.
    			__exp = new ipw80c(ipw80fa.d(__exp_runtime + "\0"));
    			Smtp __c = (Smtp)instance;
    			__c.RuntimeLicense = __exp_runtime;
    		}
    		if (__exp != null)
    			return __exp;
    	}
    	if (__exp == null)
    	{
    		__exp_runtime = null;
    		try 
    		{
    			// Failures while deriving the key are swallowed so design-time validation still
    			// returns a licence.
    			__exp_runtime = ipw80d9.a(23, type, ref __level);
    		} 
    		catch (Exception) 
    		{
    		}
    		if (__exp_runtime != null)
    			context.SetSavedLicenseKey(type, __exp_runtime);
    	}
    	return new ipw80c(null);
    }
	}


	[System.Runtime.InteropServices.ComVisible(false)]
	public class AboutSmtpTypeEditor : ipw80e0
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			return a(23, context, provider, value);
		}
	} // class


	[Serializable]
	public class BribeNexSnppException : BribeNexException
	{

		public BribeNexSnppException() : base() { }
		public BribeNexSnppException(string msg) : base(msg) { }
		public BribeNexSnppException(string msg, System.Exception e) : base(msg, e) { }
		/// <summary>
		/// Required so the exception can be rebuilt after crossing a serialization boundary.
		/// </summary>
		protected BribeNexSnppException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		[SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}
		/// <summary>
		/// Wraps the internal error type so callers only see the public exception.
		/// </summary>
		internal BribeNexSnppException(ipw80dh e) : base(e) { }
	}

  public class SnppConnectionStatusEventArgs : EventArgs
  {
    /// <summary>
    /// "Connected" or "Disconnected".
    /// </summary>
		public string ConnectionEvent { get { return _ConnectionEvent; } }
    internal string _ConnectionEvent;
    /// <summary>
    /// Status code in case of error.
    /// </summary>
		public int StatusCode { get { return _StatusCode; } }
    internal int _StatusCode;
    /// <summary>
    /// Human-readable description of the ConnectionEvent.
    /// </summary>
		public string Description { get { return _Description; } }
    internal string _Description;
  }

  public class SnppErrorEventArgs : EventArgs
  {
    /// <summary>
    /// Error code.
    /// </summary>
		public int ErrorCode { get { return _ErrorCode; } }
    internal int _ErrorCode;
    /// <summary>
    /// Human-readable description of ErrorCode.
    /// </summary>
		public string Description { get { return _Description; } }
    internal string _Description;
  }

  public class SnppPITrailEventArgs : EventArgs
  {
    /// <summary>
    /// See trail direction constants.
    /// </summary>
		public int Direction { get { return _Direction; } }
    internal int _Direction;
    /// <summary>
    /// A line of text sent or received by the component.
    /// </summary>
		public string Message { get { return _Message; } }
    internal string _Message;
  }

	/// <summary>
	/// Networking component for sending pages via pager service providers.
	/// </summary>
	[System.ComponentModel.LicenseProviderAttribute(typeof(SnppExtraValues))]
	[System.ComponentModel.DefaultEvent("OnPITrail")]
	public class Snpp : System.Web.UI.Control, ipw80cm
	{
		// *** object reference ***
		internal ipw80ad obj;

		// *** runtime license ***
		private string rtk;

		// *** license management ***
		private static readonly object licenseManagerLock;

		// *** Windows license management ***
		private System.ComponentModel.License lob;

		// -------- delegates -----------
		public delegate void OnConnectionStatusHandler(object sender, SnppConnectionStatusEventArgs e);
		/// <summary>
		/// Every event handler receives this component as sender.
		/// </summary>
		public delegate void OnErrorHandler(object sender, SnppErrorEventArgs e);
		public delegate void OnPITrailHandler(object sender, SnppPITrailEventArgs e);

		private OnConnectionStatusHandler connectionStatusHandler;
		private OnErrorHandler errorHandler;
		private OnPITrailHandler piTrailHandler;

		private static object GetHttpContextBase()
		{
			return System.Web.HttpContext.Current;
		}

		/// <summary>
		/// HttpContext.Current can throw when System.Web is not usable in the host, so any failure
		/// is reported as no context.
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

		static Snpp()
		{
			licenseManagerLock = new object();
		}

		public Snpp() : this(null) { }

		private static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n              <tr><td>{2}</td></tr>\r\n            </table>";
	#pragma warning disable
		private bool rtk_pass = false;
	#pragma warning restore

		public Snpp(IContainer container)
		{
    	if (container != null)
    		container.Add(this);

			try 
			{
	      // Initial defaults are applied right after creation; an ipw80dh thrown while doing so is
	      // ignored so construction still reaches the licence check.
	      obj = new ipw80ad(this, this);
		    obj.a("");
		    obj.h("");
		    obj.d("");
		    obj.f("");
		    // Matches the DefaultValue(60) declared on Timeout.
		    obj.aq(60);
		  } 
		  catch (ipw80dh) 
		  {
			}

			// Under a live web request the license context is swapped for a custom one, so the
			// global lock must be held for the whole swap and restore; without it two pages
			// constructing components at once could each restore the other's context.
			if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) 
			{
				Monitor.Enter(typeof(LicenseManager));
				try 
				{
					LicenseContext __licctx = LicenseManager.CurrentContext;
					try 
					{
						// The replacement context is installed before locking so that Validate
						// below runs against it.
						LicenseManager.CurrentContext = new ipw80av();
						LicenseManager.LockContext(licenseManagerLock);
						// Any exception here is swallowed, so a failed check under ASP.NET does
						// not stop the control from being constructed, and no licence object is
						// kept in lob on this path.
						LicenseManager.Validate(typeof(Snpp), this);
					} 
					catch (Exception) 
					{
					} 
					finally 
					{
						// Unlock must come before restoring the saved context, since a locked
						// context cannot be reassigned.
						LicenseManager.UnlockContext(licenseManagerLock);
						// Restores whatever context was current before, even if validation threw.
						LicenseManager.CurrentContext = __licctx;
					}
				} 
				finally 
				{
					Monitor.Exit(typeof(LicenseManager));
				}
			} 
			else 
			{
				// Outside a web request the licence is kept in lob so MyDispose can release it;
				// here a failed validation throws out of the constructor.
				lob = LicenseManager.Validate(typeof(Snpp), this);
			}
		}

		private void MyDispose()
		{
			// lob is only set on the non-web path, hence the null check.
			if (lob != null) 
			{
				lob.Dispose();
				lob = null;
			}
			// obj is disposed unconditionally, so Dispose assumes the constructor created it.
			obj.Dispose();
		}

		// *** runtime license property ***
		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[Category("SNPP")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[DefaultValue("")]
		public string RuntimeLicense
		{
			get 
			{
				// A previously stored non-empty key wins; otherwise one is derived on each call
				// until one succeeds.
				if (this.rtk != null && this.rtk.Length > 0) 
					return this.rtk;
				else 
				{
					try
					{
						int __level = 0;
						rtk = ipw80d9.a(32, typeof(Snpp), ref __level);
					} 
					catch (Exception) 
					{
					}
					// Never returns null, so callers can test Length directly.
					return rtk != null ? rtk : "";
				}
			}
			set 
			{
				// Null or empty values are ignored, so the key cannot be cleared that way.
				if (value != null && value.Length > 0)
				  this.rtk = value;
				// The literal "-" is the only value that clears the stored key.
				if (value == "-")
				  this.rtk = null;
			}
		}
		public override void Dispose()
		{
			try
			{
				MyDispose();
			}
			finally
			{
				base.Dispose();
			}
		}

		protected override void Render(HtmlTextWriter output)
		{
			// Output is only written when there is no current request, so a live page renders
			// nothing for this control.
			if (System.Web.HttpContext.Current == null)
			{
				output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
			}
		}

		[Editor(typeof(nsoftware.BribeNex.AboutSnppTypeEditor), typeof(UITypeEditor))]
		[DefaultValue("IP*Works! V8 - www.nsoftware.com")]
		[ParenthesizePropertyName(true)]
		[Description("Information about the component. Click to visit the product web page.")]
		public string About
		{
			get 
			{
				return "IP*Works! V8 - www.nsoftware.com";
			}
		 	set
		 	{
		 	}
		}

		/// <summary>
		/// Fired to indicate changes in connection state.
		/// </summary>
		[Description("Fired to indicate changes in connection state.")]

		public event OnConnectionStatusHandler OnConnectionStatus 
		{
			// Synchronized add and remove lock on the instance, so subscriptions from several
			// threads do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { connectionStatusHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { connectionStatusHandler -= value; }
		}

		/// <summary>
		/// Information about errors during data delivery.
		/// </summary>
		[Description("Information about errors during data delivery.")]

		public event OnErrorHandler OnError 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { errorHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { errorHandler -= value; }
		}

		/// <summary>
		/// Traces the commands sent to the server, and the respective replies.
		/// </summary>
		[Description("Traces the commands sent to the server, and the respective replies.")]

		public event OnPITrailHandler OnPITrail 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { piTrailHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { piTrailHandler -= value; }
		}

    /// <summary>
    /// Gets or sets an object that can be used to synchronize access to this component.
    /// </summary>
    [Browsable(false)]
	  [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Description("Gets or sets an object that can be used to synchronize access to this component.")]
    public object SyncRoot
    {
      // Reads and writes go to the inner object, so the lock object is shared with it.
      get { return obj.dj(); }
      set { ((ipw80fk)obj).d(value); }
    }


		/// <summary>
		/// Raises OnConnectionStatus. An exception thrown by the handler is wrapped with error code
		/// -1, passed to obj.ag, and then reported through OnError instead of propagating into the
		/// protocol code.
		/// </summary>
		void ipw80cm.a(string connectionEvent, int statusCode, string description)
		{
			if (connectionStatusHandler != null)
			{
				SnppConnectionStatusEventArgs __e = new SnppConnectionStatusEventArgs();
				__e._ConnectionEvent = connectionEvent;
				__e._StatusCode = statusCode;
				__e._Description = description;
				try
				{
					connectionStatusHandler(this, __e);
				}
				catch (Exception e)
				{
					ipw80dh eo = new ipw80dh(e, -1, "External application error: " + e.Message);
					obj.ag(eo);
					if (errorHandler != null)
					{
						SnppErrorEventArgs __ex = new SnppErrorEventArgs();
						__ex._ErrorCode = -1;
						__ex._Description = eo.Message;
						// An exception from the OnError handler itself is not caught here and will
						// propagate.
						errorHandler(this, __ex);
					}
				}
			}
		}
		/// <summary>
		/// Raises OnError; a throwing handler is wrapped with code -1 and passed to obj.ag, but
		/// OnError is not raised again, which avoids recursing into the same handler.
		/// </summary>
		void ipw80cm.a(int errorCode, string description)
		{
			if (errorHandler != null)
			{
				SnppErrorEventArgs __e = new SnppErrorEventArgs();
				__e._ErrorCode = errorCode;
				__e._Description = description;
				try
				{
					errorHandler(this, __e);
				}
				catch (Exception e)
				{
					ipw80dh eo = new ipw80dh(e, -1, "External application error: " + e.Message);
					obj.ag(eo);
				}
			}
		}
		/// <summary>
		/// Raises OnPITrail with the same handling as connection status: handler failures become
		/// error -1 and go to OnError.
		/// </summary>
		void ipw80cm.b(int direction, string message)
		{
			if (piTrailHandler != null)
			{
				SnppPITrailEventArgs __e = new SnppPITrailEventArgs();
				__e._Direction = direction;
				__e._Message = message;
				try
				{
					piTrailHandler(this, __e);
				}
				catch (Exception e)
				{
					ipw80dh eo = new ipw80dh(e, -1, "External application error: " + e.Message);
					obj.ag(eo);
					if (errorHandler != null)
					{
						SnppErrorEventArgs __ex = new SnppErrorEventArgs();
						__ex._ErrorCode = -1;
						__ex._Description = eo.Message;
						errorHandler(this, __ex);
					}
				}
			}
		}

    /// <summary>
    /// A set of properties related to firewall access.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
    [Category("SNPP")]
	[Description("A set of properties related to firewall access.")]
	public Firewall Firewall
	{
  	  	get
	  	{
	  		ipw80ae tmp = obj.cz();
	  		// A fresh wrapper is created on every get, so changes must be made by setting the
	  		// property back.
	  		return tmp == null ? null : new Firewall(tmp);
	  	}
		set
		{
			try 
			{
  				// Null is passed through as-is rather than unwrapped.
  				obj.a((value == null) ? null : value.Unwrap());
			} 
			catch (ipw80dh e) 
			{
				throw new BribeNexSnppException(e);
			}
		}
	}
	/// <summary>
	/// Firewall is serialized by the designer only when the component returns a non-null object.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeFirewall() { return Firewall != null; }

    /// <summary>
    /// The id of the caller.
    /// </summary>
    [Browsable(true)]
    [Category("SNPP")]
	[Description("The id of the caller.")]
	[DefaultValue("")]
	public string CallerId
	{
  	  	get
	  	{
	  		return obj.o();
	  	}
		set
		{
			try 
			{
  				obj.a(value);
			} 
			catch (ipw80dh e) 
			{
				throw new BribeNexSnppException(e);
			}
		}
	}

    /// <summary>
    /// Can be used to send additional commands directly to the server.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [Category("SNPP")]
	[Description("Can be used to send additional commands directly to the server.")]
	[DefaultValue("")]
	public string Command
	{
  	  	get
	  	{
	  		// Write-only in practice: reading always yields an empty string, never the last
	  		// command sent.
	  		return "";
	  	}
		set
		{
			try 
			{
  				obj.e(value);
			} 
			catch (ipw80dh e) 
			{
				throw new BribeNexSnppException(e);
			}
		}
	}

    /// <summary>
    /// Shows whether the component is connected.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [Category("SNPP")]
	[Description("Shows whether the component is connected.")]
	[DefaultValue(false)]
	public bool Connected
	{
  	  	get
	  	{
	  		return obj.cu();
	  	}
		set
		{
			try 
			{
  				obj.d(value);
			} 
			catch (ipw80dh e) 
			{
				throw new BribeNexSnppException(e);
			}
		}
	}

    /// <summary>
    /// The current status of the component.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [Category("SNPP")]
	[Description("The current status of the component.")]
	[ReadOnly(true)]
	[DefaultValue(true)]
	public bool Idle
	{
  	  	get
	  	{
	  		return obj.e();
	  	}
	}

    /// <summary>
    /// The last reply from the server.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [Category("SNPP")]
	[Description("The last reply from the server.")]
	[ReadOnly(true)]
	[DefaultValue("")]
	public string LastReply
	{
  	  	get
	  	{
	  		return obj.ch();
	  	}
	}

    /// <summary>
    /// The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [Category("SNPP")]
	[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
	[DefaultValue("")]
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
				throw new BribeNexSnppException(e);
			}
		}
	}

    /// <summary>
    /// The message being sent (alphanumeric).
    /// </summary>
    [Browsable(true)]
    [Category("SNPP")]
	[Description("The message being sent (alphanumeric).")]
	[DefaultValue("")]
	public string Message
	{
  	  	get
	  	{
	  		return obj.q();
	  	}
		set
		{
			try 
			{
  				obj.h(value);
			} 
			catch (ipw80dh e) 
			{
				throw new BribeNexSnppException(e);
			}
		}
	}

    /// <summary>
    /// The id number of the pager to send a Message to.
    /// </summary>
    [Browsable(true)]
    [Category("SNPP")]
	[Description("The id number of the pager to send a Message to.")]
	[DefaultValue("")]
	public string PagerId
	{
  	  	get
	  	{
	  		return obj.r();
	  	}
		set
		{
			try 
			{
  				obj.d(value);
			} 
			catch (ipw80dh e) 
			{
				throw new BribeNexSnppException(e);
			}
		}
	}

    /// <summary>
    /// The name or address of the SNPP server.
    /// </summary>
    [Browsable(true)]
    [Category("SNPP")]
	[Description("The name or address of the SNPP server.")]
	[DefaultValue("")]
	public string ServerName
	{
  	  	get
	  	{
	  		return obj.g();
	  	}
		set
		{
			try 
			{
  				obj.f(value);
			} 
			catch (ipw80dh e) 
			{
				throw new BribeNexSnppException(e);
			}
		}
	}

    /// <summary>
    /// The server port for SNPP (default 444).
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [Category("SNPP")]
	[Description("The server port for SNPP (default 444).")]
	[DefaultValue(444)]
	public int ServerPort
	{
  	  	get
	  	{
	  		return obj.s();
	  	}
		set
		{
			try 
			{
  				obj.b(value);
			} 
			catch (ipw80dh e) 
			{
				throw new BribeNexSnppException(e);
			}
		}
	}

    /// <summary>
    /// A timeout for the component.
    /// </summary>
    [Browsable(true)]
    [Category("SNPP")]
	[Description("A timeout for the component.")]
	[DefaultValue(60)]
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
				throw new BribeNexSnppException(e);
			}
		}
	}

		/// <summary>
		/// Sets or retrieves a configuration setting.
		/// </summary>
		public string Config(string configurationString)
		{
			// The runtime key is checked once per instance on the first method call; rtk_pass
			// stays set afterwards, so changing RuntimeLicense later has no effect on this check.
			// Every public method below repeats the same guard.
			if (!rtk_pass) 
			{ 
				ipw80d9.a(32, typeof(Snpp), rtk);
				rtk_pass = true;
			}
			try
			{
			return obj.a2(configurationString);
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSnppException(e);
			}
		}

		/// <summary>
		/// Connects to the SNPP server.
		/// </summary>
		public void Connect()
		{
			if (!rtk_pass) 
			{ 
				ipw80d9.a(32, typeof(Snpp), rtk);
				rtk_pass = true;
			}
			try
			{
			obj.h();
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSnppException(e);
			}
		}

		/// <summary>
		/// Disconnects from the SNPP server.
		/// </summary>
		public void Disconnect()
		{
			if (!rtk_pass) 
			{ 
				ipw80d9.a(32, typeof(Snpp), rtk);
				rtk_pass = true;
			}
			try
			{
			obj.aq();
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSnppException(e);
			}
		}

		/// <summary>
		/// Processes events from the internal message queue.
		/// </summary>
		public void DoEvents()
		{
			if (!rtk_pass) 
			{ 
				ipw80d9.a(32, typeof(Snpp), rtk);
				rtk_pass = true;
			}
			try
			{
			obj.c9();
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSnppException(e);
			}
		}

		/// <summary>
		/// Interrupt the current method.
		/// </summary>
		public void Interrupt()
		{
			if (!rtk_pass) 
			{ 
				ipw80d9.a(32, typeof(Snpp), rtk);
				rtk_pass = true;
			}
			try
			{
			obj.a0();
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSnppException(e);
			}
		}

		/// <summary>
		/// Resets the current connection.
		/// </summary>
		public void Reset()
		{
			if (!rtk_pass) 
			{ 
				ipw80d9.a(32, typeof(Snpp), rtk);
				rtk_pass = true;
			}
			try
			{
			obj.t();
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSnppException(e);
			}
		}

		/// <summary>
		/// Transmits a Message.
		/// </summary>
		public void Send()
		{
			if (!rtk_pass) 
			{ 
				ipw80d9.a(32, typeof(Snpp), rtk);
				rtk_pass = true;
			}
			try
			{
			obj.f();
			}
			catch (ipw80dh e)
			{
				throw new BribeNexSnppException(e);
			}
		}


	} // class

	internal class SnppExtraValues : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			int __level = 0;
			ipw80c __exp = null;
			string __exp_runtime = null;
    	if (null == context)
    		return null;
    	if (context.UsageMode == LicenseUsageMode.Runtime)
    	{
    		__exp_runtime = context.GetSavedLicenseKey(type, null);
    		if (__exp_runtime != null)
    		{
    			// Same flow as the other providers, but the instance must be a Snpp or the cast
    			// below throws.
    			__exp = new ipw80c(ipw80fa.d(__exp_runtime + "\0"));
    			Snpp __c = (Snpp)instance;
    			__c.RuntimeLicense = __exp_runtime;
    		}
    		if (__exp != null)
    			return __exp;
    	}
    	if (__exp == null)
    	{
    		// Cleared so a runtime key read above is never written back to the context.
    		__exp_runtime = null;
    		try 
    		{
    			// Exceptions from key derivation are ignored; only a non-null key is saved.
    			__exp_runtime = ipw80d9.a(32, type, ref __level);
    		} 
    		catch (Exception) 
    		{
    		}
    		if (__exp_runtime != null)
    			context.SetSavedLicenseKey(type, __exp_runtime);
    	}
    	// Reached on design-time use or when no saved key exists; the result is never null.
    	return new ipw80c(null);
    }
	}


	[System.Runtime.InteropServices.ComVisible(false)]
	public class AboutSnppTypeEditor : ipw80e0
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			return a(32, context, provider, value);
		}
	} // class


	[Serializable]
	public class BribeNexSoapException : BribeNexException
	{

		public BribeNexSoapException() : base() { }
		public BribeNexSoapException(string msg) : base(msg) { }
		public BribeNexSoapException(string msg, System.Exception e) : base(msg, e) { }
		protected BribeNexSoapException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		[SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}
		internal BribeNexSoapException(ipw80dh e) : base(e) { }
	}

  public class SoapConnectedEventArgs : EventArgs
  {
    /// <summary>
    /// Status code from the server.
    /// </summary>
		public int StatusCode { get { return _StatusCode; } }
    internal int _StatusCode;
    /// <summary>
    /// Human-readable form of the status code.
    /// </summary>
		public string Description { get { return _Description; } }
    internal string _Description;
  }

  public class SoapConnectionStatusEventArgs : EventArgs
  {
    /// <summary>
    /// "Connected" or "Disconnected".
    /// </summary>
		public string ConnectionEvent { get { return _ConnectionEvent; } }
    internal string _ConnectionEvent;
    /// <summary>
    /// Status code in case of error.
    /// </summary>
		public int StatusCode { get { return _StatusCode; } }
    internal int _StatusCode;
    /// <summary>
    /// Human-readable description of the ConnectionEvent.
    /// </summary>
		public string Description { get { return _Description; } }
    internal string _Description;
  }

  public class SoapDisconnectedEventArgs : EventArgs
  {
    /// <summary>
    /// Status code from the server.
    /// </summary>
		public int StatusCode { get { return _StatusCode; } }
    internal int _StatusCode;
    /// <summary>
    /// Human-readable form of the status code.
    /// </summary>
		public string Description { get { return _Description; } }
    internal string _Description;
  }

  public class SoapEndTransferEventArgs : EventArgs
  {
    /// <summary>
    /// The direction of the data.
    /// </summary>
		public int Direction { get { return _Direction; } }
    internal int _Direction;
  }

  public class SoapErrorEventArgs : EventArgs
  {
    /// <summary>
    /// Error code indicating fault in SOAP communication.
    /// </summary>
		public int ErrorCode { get { return _ErrorCode; } }
    internal int _ErrorCode;
    /// <summary>
    /// Human-readable description of ErrorCode.
    /// </summary>
		public string Description { get { return _Description; } }
    internal string _Description;
  }

  public class SoapHeaderEventArgs : EventArgs
  {
    /// <summary>
    /// The name of the header field.
    /// </summary>
		public string Field { get { return _Field; } }
    internal string _Field;
    /// <summary>
    /// The value of the header field.
    /// </summary>
		public string Value { get { return _Value; } }
    internal string _Value;
  }

  public class SoapRedirectEventArgs : EventArgs
  {
    /// <summary>
    /// The destination to which the server is trying to redirect the request.
    /// </summary>
		public string Location { get { return _Location; } }
    internal string _Location;
    /// <summary>
    /// Whether to accept the redirection.
    /// </summary>
		public bool Accept { get { return _Accept; } set { _Accept = value; } }
    internal bool _Accept;
  }

  public class SoapSetCookieEventArgs : EventArgs
  {
    /// <summary>
    /// The name of the cookie.
    /// </summary>
		public string Name { get { return _Name; } }
    internal string _Name;
    /// <summary>
    /// The value of the cookie.
    /// </summary>
		public string Value { get { return _Value; } }
    internal string _Value;
    /// <summary>
    /// The expiration date of the cookie.
    /// </summary>
		public string Expires { get { return _Expires; } }
    internal string _Expires;
    /// <summary>
    /// The domain the cookie came from.
    /// </summary>
		public string Domain { get { return _Domain; } }
    internal string _Domain;
    /// <summary>
    /// The path the cookie came from.
    /// </summary>
		public string Path { get { return _Path; } }
    internal string _Path;
    /// <summary>
    /// The secure flag of the cookie.
    /// </summary>
		public bool Secure { get { return _Secure; } }
    internal bool _Secure;
  }

  public class SoapStartTransferEventArgs : EventArgs
  {
    /// <summary>
    /// The direction of the data.
    /// </summary>
		public int Direction { get { return _Direction; } }
    internal int _Direction;
  }

  public class SoapStatusEventArgs : EventArgs
  {
    /// <summary>
    /// HTTP version the client employs.
    /// </summary>
		public string HTTPVersion { get { return _HTTPVersion; } }
    internal string _HTTPVersion;
    /// <summary>
    /// Status code returned by the server.
    /// </summary>
		public int StatusCode { get { return _StatusCode; } }
    internal int _StatusCode;
    /// <summary>
    /// Human-readable form of the status code.
    /// </summary>
		public string Description { get { return _Description; } }
    internal string _Description;
  }

  public class SoapTransferEventArgs : EventArgs
  {
    /// <summary>
    /// The data transfer direction.
    /// </summary>
		public int Direction { get { return _Direction; } }
    internal int _Direction;
    /// <summary>
    /// The total number of bytes transferred.
    /// </summary>
		public long BytesTransferred { get { return _BytesTransferred; } }
    internal long _BytesTransferred;
    /// <summary>
    /// The portion of the response that has been received in percent form.
    /// </summary>
		public int PercentDone { get { return _PercentDone; } }
    internal int _PercentDone;
  }

	internal class SoapExtraValues : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			int __level = 0;
			ipw80c __exp = null;
			string __exp_runtime = null;
    	// A null context yields a null licence, which LicenseManager.Validate treats as a failed
    	// validation.
    	if (null == context)
    		return null;
    	if (context.UsageMode == LicenseUsageMode.Runtime)
    	{
    		__exp_runtime = context.GetSavedLicenseKey(type, null);
    		if (__exp_runtime != null)
    		{
    			// Only a non-null saved key is turned into a licence here; the appended terminator
    			// is part of the string handed to the decoder, so callers must not strip it.
    			__exp = new ipw80c(ipw80fa.d(__exp_runtime + "\0"));
    			// The instance is cast without a check, so this provider only works when the
    			// instance being validated is a Soap; any other type throws InvalidCastException.
    			Soap __c = (Soap)instance;
    			// The saved key is pushed back into the component so its own RuntimeLicense
    			// reflects the key the runtime context supplied.
    			__c.RuntimeLicense = __exp_runtime;
    		}
    		if (__exp != null)
    			return __exp;
    	}
    	if (__exp == null)
    	{
    		// Reset so a key read from the context and rejected above cannot be stored back by the
    		// branch below.
    		__exp_runtime = null;
    		try 
    		{
    			// Any failure while deriving the key is swallowed; a null result then simply skips
    			// saving it.
    			__exp_runtime = ipw80d9.a(21, type, ref __level);
    		} 
    		catch (Exception) 
    		{
    		}
    		// Saving the derived key lets a later runtime call find it through GetSavedLicenseKey
    		// and return early above.
    		if (__exp_runtime != null)
    			context.SetSavedLicenseKey(type, __exp_runtime);
    	}
    	// When no saved key was used, this always returns a licence built from null rather than
    	// null, so LicenseManager.Validate does not throw on this path.
    	return new ipw80c(null);
    }
	}


	[System.Runtime.InteropServices.ComVisible(false)]
	public class AboutSoapTypeEditor : ipw80e0
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			return a(21, context, provider, value);
		}
	} // class

} // namespace
