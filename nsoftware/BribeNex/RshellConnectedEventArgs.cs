/*
 * Carries a connection attempt's result, a status code and description, as read-only values for
 * event handlers.
 */
using System;

namespace nsoftware.BribeNex {

  public class RshellConnectedEventArgs : EventArgs {
    public int StatusCode {
      get { return _StatusCode; }
    }
    public string Description {
      get { return _Description; }
    }

    /// <summary>
    /// Assigned within the assembly before the event fires; handlers see them only through the
    /// getters.
    /// </summary>
    internal int _StatusCode = 0;
    internal string _Description = null;

  };

} // nsoftware.BribeNex namespace
