// Exceptions for component Rshell
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace nsoftware.BribeNex {

/// <summary>
///   The exception that is thrown when a Rshell error occurs.
/// </summary>
/// <remarks>
///   <para>
///   The exception that is thrown when a Rshell error occurs.
///   </para>
/// </remarks>
[SerializableAttribute]
public class BribeNexRshellException : BribeNexException{
  /// <summary>
  /// Standard exception constructors, passed through to BribeNexException.
  /// </summary>
  public BribeNexRshellException() : base() { }
  public BribeNexRshellException(string msg) : base(msg) { }
  public BribeNexRshellException(string msg, Exception e) : base(msg, e) { }
  /// <summary>
  /// Deserialization constructor, required for the class to round-trip under SerializableAttribute.
  /// </summary>
  protected BribeNexRshellException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
  public override void GetObjectData(SerializationInfo info, StreamingContext context) {
    base.GetObjectData(info, context);
  }
  /// <summary>
  /// Internal constructor that wraps an engine error and keeps its details.
  /// </summary>
  internal BribeNexRshellException(nsoftware.core.ipw80dh e) : base(e) { }
}

} // nsoftware.BribeNex namespace
