using nsoftware.core;
using nsoftware.core.j2cs;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace nsoftware.BribeNex {
/// <summary>
/// Licence provider for Rest: at run time it takes the saved key, and otherwise it looks up a key
/// and saves it in the context.
/// </summary>
internal class RestExtraValues : LicenseProvider {
	public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
		int k = 0;
		ipw80c r = null;
		string key;
		// With no context there is nothing to read or save, so no licence is returned.
		if (context == null) return null;
		if (context.UsageMode == LicenseUsageMode.Runtime) {
			// A saved key is looked for only at run time; in design mode this branch is skipped.
			key = context.GetSavedLicenseKey(type, null);
			if(key != null) {
				// The key gets a trailing "\0" before it is converted and passed on.
				r = new ipw80c(ipw80fa.d(key+"\0"));
				// The instance must be a Rest, because the cast throws for any other type.
				Rest p = (Rest)instance;
				p.RuntimeLicense = key;
			}
			// Returns early only when a saved key was found; otherwise it falls through to the
			// lookup below.
			if (r != null) return r;
		}
		// Reached at design time, or at run time when no key was saved.
		if (r == null) {
			key = null;
			try {
				// Any exception here is swallowed, which leaves key null so nothing gets saved.
				key = ipw80d9.a(34, type, ref k);
			} catch (Exception) {
			}
			if (key != null)
				context.SetSavedLicenseKey(type, key);
		}
		// Every path that gets this far returns a licence built from null rather than throwing.
		return new ipw80c(null);
	}
}
[ComVisible(false)]
public class AboutRestTypeEditor : ipw80e0 {
	public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
		// Uses the same 34 that GetLicense passes when it looks up the key.
		return a(34, context, provider, value);
	}
}
}

namespace nsoftware.BribeNex {
/// <summary>
///   The event args for the RexecConnected event of the Rexec type.
/// </summary>
public class RexecConnectedEventArgs : EventArgs
{
  
  /// <summary>
  /// These fields are internal, so only this assembly fills them; callers get read-only properties.
  /// </summary>
  internal int _StatusCode = 0;
  
  internal string _Description = null;

    /// <summary>
///   <para>Contains the status code from the client connection (identical to the code returned by the server in the FTP case).</para>
/// </summary>
public int StatusCode {
      get {
        return _StatusCode;
      }
    }
  
    /// <summary>
///   <para>Contains the status description returned by the server.</para>
/// </summary>
public string Description {
      get {
        return _Description;
      }
    }
}
/// <summary>
///   The event args for the RexecConnectionStatus event of the Rexec type.
/// </summary>
public class RexecConnectionStatusEventArgs : EventArgs
{
  
  /// <summary>
  /// Each value stays at its default (null or 0) unless it is set before the event is raised.
  /// </summary>
  internal string _ConnectionEvent = null;
  
  internal int _StatusCode = 0;
  
  internal string _Description = null;

    /// <summary>
///   <para>Contains the current connection event.</para>
/// </summary>
public string ConnectionEvent {
      get {
        return _ConnectionEvent;
      }
    }
  
    /// <summary>
///   <para>Contains a numeric code identifying the status event (same as that returned by the server in the FTP Telnet cases).</para>
/// </summary>
public int StatusCode {
      get {
        return _StatusCode;
      }
    }
  
    /// <summary>
///   <para>Contains a text description of the status code.</para>
/// </summary>
public string Description {
      get {
        return _Description;
      }
    }
}
/// <summary>
///   The event args for the RexecDisconnected event of the Rexec type.
/// </summary>
public class RexecDisconnectedEventArgs : EventArgs
{
  
  internal int _StatusCode = 0;
  
  internal string _Description = null;

    /// <summary>
///   <para>Contains the status code from the client connection (identical to the code returned by the server in the FTP case).</para>
/// </summary>
public int StatusCode {
      get {
        return _StatusCode;
      }
    }
  
    /// <summary>
///   <para>Contains the status description returned by the server.</para>
/// </summary>
public string Description {
      get {
        return _Description;
      }
    }
}
/// <summary>
///   The event args for the RexecError event of the Rexec type.
/// </summary>
public class RexecErrorEventArgs : EventArgs
{
  
  internal int _ErrorCode = 0;
  
  internal string _Description = null;

    /// <summary>
///   <para>Contains the code for the exception that occurred.</para>
/// </summary>
public int ErrorCode {
      get {
        return _ErrorCode;
      }
    }
  
    /// <summary>
///   <para>Contains a text description of the exception.</para>
/// </summary>
public string Description {
      get {
        return _Description;
      }
    }
}
/// <summary>
///   The event args for the RexecStderr event of the Rexec type.
/// </summary>
public class RexecStderrEventArgs : EventArgs
{
  
  /// <summary>
  /// This may be null; Text converts whatever is here.
  /// </summary>
  internal byte[] _TextB = null;
  
  internal bool _EOL = false;

    /// <summary>
///   <para>Contains the data returned from the server.</para>
/// </summary>
public byte[] TextB {
      get {
        return _TextB;
      }
    }
  
    /// <summary>
///   <para>Contains the data returned from the server.</para>
/// </summary>
public string Text {
      get {
        // The bytes are converted again on every read, so read once and keep the string when it is
        // used repeatedly.
        return ipw80f.a(TextB);
      }
    }
  
    /// <summary>
///   <para>Indicates whether the previous line received from the Telnet server is a complete line.</para>
/// </summary>
public bool EOL {
      get {
        return _EOL;
      }
    }
}
/// <summary>
///   The event args for the RexecStdout event of the Rexec type.
/// </summary>
public class RexecStdoutEventArgs : EventArgs
{
  
  internal byte[] _TextB = null;
  
  internal bool _EOL = false;

    /// <summary>
///   <para>Contains the data returned from the server as a byte array.</para>
/// </summary>
public byte[] TextB {
      get {
        return _TextB;
      }
    }
  
    /// <summary>
///   <para>Contains the data returned from the server as a string.</para>
/// </summary>
public string Text {
      get {
        // This is recomputed from TextB on each access, just as in the Stderr args.
        return ipw80f.a(TextB);
      }
    }
  
    /// <summary>
///   <para>Indicates whether the previous message received from the Telnet server is a complete line.</para>
/// </summary>
public bool EOL {
      get {
        return _EOL;
      }
    }
}
}
