/*
 * Event argument classes that carry the values Netdial hands to handlers of its OnConnectedEntry,
 * OnDevice, OnError, OnPhonebookEntry and OnStatus events. Netdial's ipw80cs.a callbacks build one
 * only when a handler is attached, fill the internal fields, then invoke the handler. Each public
 * property has only a getter, so handlers read values but cannot change them; the backing fields
 * are internal, so only code in this assembly sets them.
 */
using System;

namespace nsoftware.BribeNex {
  #region NetdialConnectedEntryEventArgs

/// <summary>
/// Built once per connection reported during ListConnections; Handle is typed object because the
/// core passes the connection handle through without conversion.
/// </summary>
public class NetdialConnectedEntryEventArgs : EventArgs {

  internal object _Handle;
  public object Handle
  {
    get
    {
      return _Handle;
    }

  }

  internal string _Entry;
  public string Entry
  {
    get
    {
      return _Entry;
    }

  }

  internal string _DeviceName;
  public string DeviceName
  {
    get
    {
      return _DeviceName;
    }

  }

  internal string _DeviceType;
  public string DeviceType
  {
    get
    {
      return _DeviceType;
    }

  }

  internal string _StatusDescription;
  public string StatusDescription
  {
    get
    {
      return _StatusDescription;
    }

  }


  public NetdialConnectedEntryEventArgs() {}

}

  #endregion

  #region NetdialDeviceEventArgs

public class NetdialDeviceEventArgs : EventArgs {

  internal string _DeviceName;
  public string DeviceName
  {
    get
    {
      return _DeviceName;
    }

  }

  internal string _DeviceType;
  public string DeviceType
  {
    get
    {
      return _DeviceType;
    }

  }


  public NetdialDeviceEventArgs() {}

}

  #endregion

  #region NetdialErrorEventArgs

/// <summary>
/// Besides errors raised by the core, Netdial raises this event with ErrorCode -1 and a Description
/// beginning "External application error: " when another event handler throws.
/// </summary>
public class NetdialErrorEventArgs : EventArgs {

  internal int _ErrorCode;
  public int ErrorCode
  {
    get
    {
      return _ErrorCode;
    }

  }

  internal string _Description;
  public string Description
  {
    get
    {
      return _Description;
    }

  }


  public NetdialErrorEventArgs() {}

}

  #endregion

  #region NetdialPhonebookEntryEventArgs

public class NetdialPhonebookEntryEventArgs : EventArgs {

  internal string _Entry;
  public string Entry
  {
    get
    {
      return _Entry;
    }

  }


  public NetdialPhonebookEntryEventArgs() {}

}

  #endregion

  #region NetdialStatusEventArgs

/// <summary>
/// Operation and StatusCode arrive as raw integers, each with a matching text description for
/// display.
/// </summary>
public class NetdialStatusEventArgs : EventArgs {

  internal int _Operation;
  public int Operation
  {
    get
    {
      return _Operation;
    }

  }

  internal int _StatusCode;
  public int StatusCode
  {
    get
    {
      return _StatusCode;
    }

  }

  internal string _OperationDescription;
  public string OperationDescription
  {
    get
    {
      return _OperationDescription;
    }

  }

  internal string _StatusDescription;
  public string StatusDescription
  {
    get
    {
      return _StatusDescription;
    }

  }


  public NetdialStatusEventArgs() {}

}

  #endregion

} // namespace nsoftware.BribeNex
