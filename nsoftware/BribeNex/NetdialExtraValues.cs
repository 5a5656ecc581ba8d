/*
 * Holds the Nntp exception type, the license provider and About editor that Netdial's attributes
 * name, and the Nntp event argument classes. Netdial's constructor calls LicenseManager.Validate,
 * which reaches NetdialExtraValues.GetLicense through the LicenseProvider attribute. At runtime, a
 * key saved in the license context becomes the license and is copied into the instance's
 * RuntimeLicense. Otherwise a key is requested from ipw80d9.a, saved into the context when one
 * comes back, and a keyless ipw80c is returned.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace nsoftware.BribeNex
{
#region Errors

#region BribeNexNntpException

  /// <summary>
  /// Marked serializable, with the protected deserialization constructor and GetObjectData both
  /// deferring to the base, so the exception can cross serialization boundaries.
  /// </summary>
  [Serializable()]
  public class BribeNexNntpException : BribeNexException
  {
    public BribeNexNntpException() : base() {}
    public BribeNexNntpException(string msg) : base(msg) {}
    public BribeNexNntpException(string msg, Exception e) : base(msg, e) {}
      protected BribeNexNntpException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base (info, context) { }
      [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand,SerializationFormatter=true)]
      public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context){ base.GetObjectData(info, context); }
/// <summary>
/// Wraps a core ipw80dh failure, matching how Netdial wraps core failures in
/// BribeNexNetdialException.
/// </summary>
internal BribeNexNntpException(nsoftware.core.ipw80dh e) : base(e){}
  }

#endregion

#endregion
}
namespace nsoftware.BribeNex
{
  internal class NetdialExtraValues : LicenseProvider
  {
    // We need to override GetLicense to provide a runtime license given an instance.
    public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
    {
      int ignoreThis = 0;
      ipw80c retVal = null;
      // Without a context there is nothing to read or save a key in, so no license is returned.
      if(null == context)
        return null;
      if(context.UsageMode == LicenseUsageMode.Runtime)
      {
        // At runtime the saved key is looked up by type; a terminating "\0" is appended before
        // ipw80fa.d processes it.
        string key = context.GetSavedLicenseKey(type, null);
        if(null != key)
        {
	  retVal = new ipw80c(nsoftware.core.ipw80fa.d(key + "\0"));
          // The cast requires instance to be a Netdial; any other type throws
          // InvalidCastException, and a null instance fails on the property assignment.
          Netdial instanceCompleted = (Netdial)instance;
          // RuntimeLicense keeps only non-empty values, so the first Config or method call on
          // Netdial passes this key to ipw80d9.a.
          instanceCompleted.RuntimeLicense = key;
        }
        // A runtime context with a saved key ends here; a runtime context without one falls
        // through to the next block.
        if(null != retVal)
          return retVal;
      }
      // Reached in design-time mode, or at runtime when the context has no saved key.
      if(null == retVal)
      {
        string rtk = null;
	try {
	  // The ref value is not read afterwards; any exception is swallowed, leaving rtk null so
	  // nothing is saved.
	  rtk = nsoftware.core.ipw80d9.a(27, type, ref ignoreThis);
        } catch(System.Exception) {
	}

        // Storing the key in the context lets it be returned later by GetSavedLicenseKey, which
        // the runtime branch above reads.
        if(null != rtk)
          context.SetSavedLicenseKey(type, rtk);
      }
      // Returns a non-null license even when no key was found, so this path never gives Validate a
      // null license.
      return new ipw80c(null);
    }
  }
}
namespace nsoftware.BribeNex
{
  /// <summary>
  /// Netdial's About property names this as its UITypeEditor; EditValue hands everything to the
  /// base class's a, passing the same 27 that Netdial passes to ipw80d9.a.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutNetdialTypeEditor : nsoftware.core.ipw80e0
  {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
      return this.a(27, context, provider, value);
    }
  }
}
namespace nsoftware.BribeNex
{
#region NntpConnectionStatusEventArgs

/// <summary>
/// Each Nntp event argument class sets explicit defaults on its fields, so values left unset read
/// as null, 0 or false.
/// </summary>
public class NntpConnectionStatusEventArgs : EventArgs {

  internal string _ConnectionEvent = null;
  public string ConnectionEvent
  {
    get
    {
      return _ConnectionEvent;
    }

  }

  internal int _StatusCode = 0;
  public int StatusCode
  {
    get
    {
      return _StatusCode;
    }

  }

  internal string _Description = null;
  public string Description
  {
    get
    {
      return _Description;
    }

  }


  public NntpConnectionStatusEventArgs() {}

}

#endregion

#region NntpEndTransferEventArgs

public class NntpEndTransferEventArgs : EventArgs {

  internal int _Direction = 0;
  public int Direction
  {
    get
    {
      return _Direction;
    }

  }


  public NntpEndTransferEventArgs() {}

}

#endregion

#region NntpErrorEventArgs

public class NntpErrorEventArgs : EventArgs {

  internal int _ErrorCode = 0;
  public int ErrorCode
  {
    get
    {
      return _ErrorCode;
    }

  }

  internal string _Description = null;
  public string Description
  {
    get
    {
      return _Description;
    }

  }


  public NntpErrorEventArgs() {}

}

#endregion

#region NntpGroupListEventArgs

public class NntpGroupListEventArgs : EventArgs {

  internal string _Group = null;
  public string Group
  {
    get
    {
      return _Group;
    }

  }

  internal int _FirstArticle = 0;
  public int FirstArticle
  {
    get
    {
      return _FirstArticle;
    }

  }

  internal int _LastArticle = 0;
  public int LastArticle
  {
    get
    {
      return _LastArticle;
    }

  }

  internal bool _CanPost = false;
  public bool CanPost
  {
    get
    {
      return _CanPost;
    }

  }


  public NntpGroupListEventArgs() {}

}

#endregion

#region NntpGroupOverviewEventArgs

public class NntpGroupOverviewEventArgs : EventArgs {

  internal int _ArticleNumber = 0;
  public int ArticleNumber
  {
    get
    {
      return _ArticleNumber;
    }

  }

  internal string _Subject = null;
  public string Subject
  {
    get
    {
      return _Subject;
    }

  }

  internal string _From = null;
  public string From
  {
    get
    {
      return _From;
    }

  }

  internal string _ArticleDate = null;
  public string ArticleDate
  {
    get
    {
      return _ArticleDate;
    }

  }

  internal string _MessageId = null;
  public string MessageId
  {
    get
    {
      return _MessageId;
    }

  }

  internal string _References = null;
  public string References
  {
    get
    {
      return _References;
    }

  }

  internal int _ArticleSize = 0;
  public int ArticleSize
  {
    get
    {
      return _ArticleSize;
    }

  }

  internal int _ArticleLines = 0;
  public int ArticleLines
  {
    get
    {
      return _ArticleLines;
    }

  }

  internal string _OtherHeaders = null;
  public string OtherHeaders
  {
    get
    {
      return _OtherHeaders;
    }

  }


  public NntpGroupOverviewEventArgs() {}

}

#endregion

#region NntpGroupSearchEventArgs

public class NntpGroupSearchEventArgs : EventArgs {

  internal int _ArticleNumber = 0;
  public int ArticleNumber
  {
    get
    {
      return _ArticleNumber;
    }

  }

  internal string _Header = null;
  public string Header
  {
    get
    {
      return _Header;
    }

  }


  public NntpGroupSearchEventArgs() {}

}

#endregion

#region NntpHeaderEventArgs

public class NntpHeaderEventArgs : EventArgs {

  internal string _Field = null;
  public string Field
  {
    get
    {
      return _Field;
    }

  }

  internal string _Value = null;
  public string Value
  {
    get
    {
      return _Value;
    }

  }


  public NntpHeaderEventArgs() {}

}

#endregion

#region NntpPITrailEventArgs

public class NntpPITrailEventArgs : EventArgs {

  internal int _Direction = 0;
  public int Direction
  {
    get
    {
      return _Direction;
    }

  }

  internal string _Message = null;
  public string Message
  {
    get
    {
      return _Message;
    }

  }


  public NntpPITrailEventArgs() {}

}

#endregion

#region NntpStartTransferEventArgs

public class NntpStartTransferEventArgs : EventArgs {

  internal int _Direction = 0;
  public int Direction
  {
    get
    {
      return _Direction;
    }

  }


  public NntpStartTransferEventArgs() {}

}

#endregion

#region NntpTransferEventArgs

public class NntpTransferEventArgs : EventArgs {

  internal int _Direction = 0;
  public int Direction
  {
    get
    {
      return _Direction;
    }

  }

  /// <summary>
  /// A long, so transfers beyond the int range are still counted correctly.
  /// </summary>
  internal long _BytesTransferred = 0;
  public long BytesTransferred
  {
    get
    {
      return _BytesTransferred;
    }

  }

  internal int _PercentDone = 0;
  public int PercentDone
  {
    get
    {
      return _PercentDone;
    }

  }

  internal byte[] _TextB = null;
  public byte[] TextB
  {
    get
    {
      return _TextB;
    }

  }

  /// <summary>
  /// Computed on every read from TextB through ipw80f.a rather than stored, so repeated reads
  /// convert the bytes again.
  /// </summary>
  public string Text
  {
    get
    {
      return nsoftware.core.j2cs.ipw80f.a(this.TextB);
    }

  }

  internal bool _EOL = false;
  public bool EOL
  {
    get
    {
      return _EOL;
    }

  }


  public NntpTransferEventArgs() {}

}

#endregion

}
