/*
 * An ASP.NET control that wraps an ipw80h engine, created with this as both constructor arguments;
 * properties and methods forward to that engine. The explicit ipw80e5.a overloads raise the
 * OnError, OnIPAddress and OnIPPacket events. Construction validates a license through
 * LicenseManager; while an HTTP context exists at runtime, it swaps in an ipw80av context for that
 * step. Config, DoEvents and ListIPAddresses hand the cached rtk key to ipw80d9.a on their first
 * successful call, then delegate, and rethrow engine ipw80dh errors as BribeNexIpmonitorException.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using Microsoft.Win32;
using nsoftware.core;
using nsoftware.core.j2cs;

namespace  nsoftware.BribeNex 
{
  [DefaultEvent("OnIPPacket")]
  [LicenseProvider(typeof(nsoftware.BribeNex.IpmonitorExtraValues))]
  public class Ipmonitor : Control, ipw80e5
  {
    /// <summary>
    /// This stays null if the ipw80h constructor throws ipw80dh, because that exception is
    /// swallowed.
    /// </summary>
    internal ipw80h obj = null;
  
    public delegate void OnErrorHandler(object sender, IpmonitorErrorEventArgs e);
    public delegate void OnIPAddressHandler(object sender, IpmonitorIPAddressEventArgs e);
    public delegate void OnIPPacketHandler(object sender, IpmonitorIPPacketEventArgs e);

    private static object GetHttpContextBase() 
    {
      return HttpContext.Current;
    }
    
    /// <summary>
    /// Any exception raised while reading HttpContext.Current is turned into a null result, so the
    /// constructor simply takes the else branch.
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

    public Ipmonitor() : this(null)
    {
    }

    public Ipmonitor(System.ComponentModel.IContainer container) 
    {
      // A non-null container tracks the control so that disposing the container disposes it.
      if (null != container) container.Add(this);

      try 
      {
        obj = new ipw80h(this, this);
      } 
      catch(ipw80dh) {}
      
      // Inside a web request at runtime, validation runs under a temporary ipw80av context and its
      // result is discarded. Otherwise the current context is used and the license is kept in lob
      // for MyDispose.
      if(GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) 
      {
        // LicenseManager.CurrentContext is shared by the whole process, so the swap and restore
        // happen under a lock on the LicenseManager type.
        lock(typeof(LicenseManager)) 
        {
          LicenseContext oldContext = LicenseManager.CurrentContext;

          try 
          {
            try 
            {
              LicenseManager.CurrentContext = new ipw80av();
              // While locked with licenseManagerLock, CurrentContext cannot be replaced by other
              // code until UnlockContext is called with that same object.
              LicenseManager.LockContext(licenseManagerLock);
              // A validation failure here is swallowed, so construction continues with lob still
              // null.
              LicenseManager.Validate(typeof(Ipmonitor), this);
            }
            catch(Exception) 
            {
            }
          }
          finally 
          {
            // Unlocking must come first, because CurrentContext cannot be assigned while the
            // context is locked. Being in finally, the restore happens even when validation
            // throws.
            LicenseManager.UnlockContext(licenseManagerLock);
            LicenseManager.CurrentContext = oldContext;
          }
        }
      } 
      else 
      {
          // In this branch a failed validation throws out of the constructor.
          lob = LicenseManager.Validate(typeof(Ipmonitor), this);
      }
    }

    /// <summary>
    /// Set once a call to ipw80d9.a in Config, DoEvents or ListIPAddresses returns without
    /// throwing; if that call throws, the flag stays false and the next call tries again.
    /// </summary>
    private bool rtk_pass = false;
    /// <summary>
    /// The cached key; null or empty makes the RuntimeLicense getter look one up.
    /// </summary>
    private string rtk = null;
    
    private void MyDispose()
    {
      // Only the else branch of the constructor assigns lob, so it may be null here.
      if (null != lob) {
        lob.Dispose();
        lob = null;
      }
        obj.Dispose();
    }

    /// <summary>
    /// A single token shared by all instances; LockContext and UnlockContext must receive the same
    /// object.
    /// </summary>
    private static readonly object licenseManagerLock = new Object();
    private System.ComponentModel.License lob;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("IPMonitor")]
    [Description("Runtime license key (derived automatically from the development license).")]
    [DefaultValue("")]
    [Browsable(false)]
    public string RuntimeLicense 
    {
      get {
        // A non-empty cached key is returned without calling ipw80d9.a.
        if (null != rtk && rtk.Length > 0) return rtk;
        try 
        {
          int isdemo = 0;
          // If the lookup throws, rtk keeps its previous value, and the getter returns an empty
          // string instead of null.
          rtk  = ipw80d9.a(60, typeof(Ipmonitor), ref isdemo);
        } 
        catch(Exception) 
        {
        }
        return null == rtk ? "" : rtk;
      }
      set 
      {
        // Null or empty values leave the key unchanged. Assigning "-" first stores "-" and is then
        // cleared to null, so the next get looks a key up again.
        if (null != value && value.Length > 0) rtk = value;
        if (value == "-") rtk = null;
      }
    }
    
    public override void Dispose()
    {
        try
        {
            // finally ensures base.Dispose runs even if releasing the license or the engine
            // throws.
            MyDispose();
        }
        finally
        {
            base.Dispose();
        }
    }

	/// <summary>
	/// {0} receives this control's ToString text, {1} its ID, and {2} the fragment passed by
	/// Render.
	/// </summary>
	private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

	protected override void Render(HtmlTextWriter output)
	{
	  // Markup is written only when no HTTP context exists; during a real request the control
	  // renders nothing.
	  if (System.Web.HttpContext.Current == null) 
      {
		output.Write(string.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.example/'>www.nsoftware.example</a>."));	    
	  }
	}

    // Public Properties
    [ParenthesizePropertyName(true)]
    [Description("Information about the component. Click to visit the product web page.")]
    [DefaultValue("IP*Works! V8 - www.nsoftware.example")]
    [Editor(typeof(AboutIpmonitorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public string About
    {
      // The value is constant and the setter ignores assignments.
      get{ return "IP*Works! V8 - www.nsoftware.example"; }
      set{}
    }

    [Description("Information about errors during data delivery.")]
    public event OnErrorHandler OnError;
  
    [Description("Fired for each valid ip address on this host.")]
    public event OnIPAddressHandler OnIPAddress;
  
    [Description("Fired whenever a packet is received.")]
    public event OnIPPacketHandler OnIPPacket;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [Description("Gets or sets an object that can be used to synchronize access to this component.")]
    public object SyncRoot
    {
      get { return obj.dj(); }
      set { obj.d(value); }
    }

    /// <summary>
    /// If the OnError handler throws, the exception is wrapped in an ipw80dh with code -1 and
    /// handed to obj.ag instead of propagating. Unlike the other two callbacks, it is not reported
    /// through OnError again.
    /// </summary>
    void ipw80e5.a(int errorCode, String description) {

      if (OnError != null) {
        IpmonitorErrorEventArgs e = new IpmonitorErrorEventArgs();
        e._ErrorCode = errorCode;
        e._Description = description;

        try {
          OnError(this, e);
        } catch (Exception e0) {
          ipw80dh er = new ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(er);
        }
      }
    }

    /// <summary>
    /// If a handler throws, the exception becomes an ipw80dh with code -1 and is passed to obj.ag,
    /// then reported through OnError with code -1. An exception from that OnError handler is not
    /// caught here.
    /// </summary>
    void ipw80e5.a(String ipAddress) {

      if (OnIPAddress != null) {
        IpmonitorIPAddressEventArgs e = new IpmonitorIPAddressEventArgs();
        e._IpAddress = ipAddress;

        try {
          OnIPAddress(this, e);
        } catch (Exception e0) {
          ipw80dh er = new ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(er);
          if (OnError != null) {
        IpmonitorErrorEventArgs e1 = new IpmonitorErrorEventArgs();
            e1._ErrorCode = -1;
            e1._Description = er.Message;

            OnError(this, e1);
          }
        }
      }
    }

    /// <summary>
    /// Copies every header field and the payload into a new argument object; a failing handler
    /// takes the same path as in the address callback.
    /// </summary>
    void ipw80e5.a(String sourceAddress, int sourcePort, String destinationAddress, int destinationPort, int IPVersion, int TOS, int id, int flags, int offset, int TTL, int checksum, int IPProtocol, byte[] payload) {

      if (OnIPPacket != null) {
        IpmonitorIPPacketEventArgs e = new IpmonitorIPPacketEventArgs();
        e._SourceAddress = sourceAddress;
        e._SourcePort = sourcePort;
        e._DestinationAddress = destinationAddress;
        e._DestinationPort = destinationPort;
        e._IPVersion = IPVersion;
        e._TOS = TOS;
        e._Id = id;
        e._Flags = flags;
        e._Offset = offset;
        e._TTL = TTL;
        e._Checksum = checksum;
        e._IPProtocol = IPProtocol;
        // Handlers receive the same array reference that was passed to this method.
        e._PayloadB = payload;

        try {
          OnIPPacket(this, e);
        } catch (Exception e0) {
          ipw80dh er = new ipw80dh(e0, -1, "External application error: " + e0.Message);
          obj.ag(er);
          if (OnError != null) {
        IpmonitorErrorEventArgs e1 = new IpmonitorErrorEventArgs();
            e1._ErrorCode = -1;
            e1._Description = er.Message;

            OnError(this, e1);
          }
        }
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("Enables or disables data reception (the IPPacket event).")]
    [Browsable(false)]
    [DefaultValue(true)]
    [Category("IPMonitor")]
    public bool AcceptData
    {
      // The getter reads the engine directly, while the setter rethrows ipw80dh as
      // BribeNexIpmonitorException; Active and LocalHost follow the same pattern.
      get { return obj.am(); }
      set 
      {
	    try {
		  obj.g(value);
		} catch(ipw80dh e) {
			throw new BribeNexIpmonitorException(e);
        }
      }
    }

    [Description("Enables or disables network monitoring.")]
    [DefaultValue(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Category("IPMonitor")]
    [Browsable(false)]
    public bool Active
    {
      get { return obj.j(); }
      set 
      {
    	try {
		  obj.e(value);
		} catch(ipw80dh e) {
			throw new BribeNexIpmonitorException(e);
        }
      }
    }

    [Description("The contents of the current packet.")]
    [Category("IPMonitor")]
    [ReadOnly(true)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public byte[] IPPacketB
    {
      get { return obj.b(); }
    }

    [Category("IPMonitor")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [Description("The contents of the current packet.")]
    [DefaultValue("")]
    public string IPPacket
    {
      // Returns ipw80f.a applied to the same bytes that IPPacketB exposes.
      get { return nsoftware.core.j2cs.ipw80f.a(obj.b()); }
    }

    [Category("IPMonitor")]
    [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
    [Browsable(true)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string LocalHost
    {
      get { return obj.t(); }
      set 
      {
	    try {
		  obj.h(value);
		} catch(ipw80dh e) {
			throw new BribeNexIpmonitorException(e);
        }
      }
    }

    public string Config(string configurationString)
    {
      // Passes rtk as cached, without going through the RuntimeLicense getter, so it may be null
      // here.
      if (!rtk_pass) 
      {
        ipw80d9.a(60, typeof(Ipmonitor), rtk);
        rtk_pass = true;
      }

      try 
      {
        // Returns whatever the engine yields for the configuration string.
        return obj.a2(configurationString);
      }
      catch(ipw80dh e)
      {
        throw new BribeNexIpmonitorException(e);
      }
    }

    public void DoEvents()
    {
      if (!rtk_pass) 
      {
        ipw80d9.a(60, typeof(Ipmonitor), rtk);
        rtk_pass = true;
      }

      try 
      {
        obj.c9();
      }
      catch(ipw80dh e)
      {
        throw new BribeNexIpmonitorException(e);
      }
    }

    public void ListIPAddresses()
    {
      if (!rtk_pass) 
      {
        ipw80d9.a(60, typeof(Ipmonitor), rtk);
        rtk_pass = true;
      }

      try 
      {
        // Each address is reported through the OnIPAddress callback when the engine invokes it.
        obj.d();
      }
      catch(ipw80dh e)
      {
        throw new BribeNexIpmonitorException(e);
      }
    }
  }
}
