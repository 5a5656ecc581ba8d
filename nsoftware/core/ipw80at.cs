/*
 * Defines a contract for building a credential message; the subclass here joins authorization id,
 * user and password with NUL separators, the SASL PLAIN layout.
 */
using System.Runtime.CompilerServices;

namespace nsoftware.core
{
public abstract class ipw80at : object {
 public abstract string bn(string user, string password, string authorizationId);
}

internal class ipw80dz : ipw80at {
 [MethodImpl(MethodImplOptions.Synchronized)]
 public override string bn(string user, string password, string authorizationId) {
  return authorizationId + '\0' + user + '\0' + password;
 }
}
}
