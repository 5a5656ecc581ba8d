/*
 * Runs a SASL DIGEST-MD5 style exchange. Each server challenge goes to b(string) in order: the
 * first fills realm, nonce, opaque, charset, algorithm and qop and may generate a client nonce,
 * and the second yields rspauth, read through a(). bn then builds the reply. A security layer set
 * by a(int) decodes challenges and encodes the reply.
 */
using System;
using System.Runtime.CompilerServices;
using nsoftware.core.j2cs;

namespace nsoftware.core
{

internal class ipw80v : ipw80at {
 /// <summary>
 /// Advanced by each non-empty challenge: 1 parses the parameters, 2 reads rspauth.
 /// </summary>
 private int step = 1;
 private string method = "AUTHENTICATE";
 private string digestUri = String.Empty;
 private string realm = String.Empty;
 private string nonce = String.Empty;
 private string opaque = String.Empty;
 private string algorithm = "MD5";
 private string qop = String.Empty;
 private string clientNonce = String.Empty;
 private string charset = "utf-8";
 private int nonceCount = 1;
 /// <summary>
 /// -1 means no layer; any other value is used as the hash type for decoding and encoding.
 /// </summary>
 private int securityLayer = -1;
 private string entityHash = "00000000000000000000000000000000";
 private string responseAuth = String.Empty;
 private static byte[] Colon = {58};
 /// <summary>
 /// A client nonce starting with this marker is not replaced by a generated one in b(string).
 /// </summary>
 private static string PlainNoncePrefix = "*";
 private static ipw80by Hasher = null;

 static ipw80v() {
  Hasher = new ipw80by(null, new object());
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 // Parse a 'key=value' pairing out of the specified authenticate header.
 private static String a(String header, String key) {
  int start = 0;
  int end = -1;
  int quotes = 0;

  // Takes the first occurrence of key=, and returns empty when the key is missing.
  start = header.IndexOf(key + "=");

  if (start == -1) {

   return "";
  } else {
   start = start + key.Length + 1;
   // Example: for realm="x",nonce="abc" and key realm, start skips the opening quote with quotes
   // at 1. The closing quote brings quotes back to 0, so the next comma ends the value, and the
   // quote before it is trimmed, giving x. Commas inside quotes don't end a value.
   if (header[start] == '"') start = start + (quotes = quotes + 1);
   int position;
   for (position = start; (end == -1) && (position < header.Length); position++) switch (header[position]) {
    case ',':

     if (quotes == 0) {
      end = position;
      if (header[end - 1] == '"') end--;
     }
     break;
    case '"':
     quotes--;
     break;
   }
   // With no unquoted comma, the value runs to the end of the header, minus a trailing quote.
   if (end == -1) { end = header.Length; if ((end > start) && (header[end - 1] == '"')) end--; }
   return ipw80fa.a(header, start, end);
  }

 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 private static String a(int hashType, String data, String encoding) {
  return b(hashType, ipw80fa.a(data, encoding), encoding);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 private static String b(int hashType, byte[] data, String encoding) {
  data = c(hashType, data);
  return ipw80fa.a(data, encoding);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 private static byte[] c(int hashType, byte[] data) {
// All instances share one Hasher, so each configure, feed, finish and read sequence runs under its
// lock.
lock (Hasher) {
  Hasher.f(hashType);
  Hasher.b(data);
  Hasher.u();
  return Hasher.aw();
}
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 private static String a(int hashType, byte[] data, String encoding) {
  data = b(hashType, data);
  return ipw80fa.a(data, encoding);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 private static byte[] b(int hashType, byte[] data) {
lock (Hasher) {
  Hasher.f(hashType);
  Hasher.a(data);
  Hasher.ad();
  return Hasher.q();
}
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 private static byte[] a(byte[] data) {
  return b(8, data);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 private static byte[] a(int hashType, byte[] data) {
  return b(hashType, data);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string a() {
  return responseAuth;
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void a(string value) {
  // Setting a new client nonce restarts the count at 1.
  clientNonce = value; nonceCount = 1;
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void c(string value) {
  digestUri = value;
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void a(int value) {
  securityLayer = value;
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void b(string challenge) {

  if (challenge.Length == 0) return;

  if (securityLayer != -1) {
   challenge = a(securityLayer, challenge, charset);
  }

  if (step == 1) {

   // Overwritten by the challenge value, which is empty when absent, so the reply then leaves out
   // charset.
   charset = a(challenge, "charset");
   qop = a(challenge, "qop");
   algorithm = a(challenge, "algorithm");

   if (algorithm.Length == 0) algorithm = "MD5";

   realm = a(challenge, "realm");
   nonce = a(challenge, "nonce");
   opaque = a(challenge, "opaque");

   // Keeps the first offered option that is auth or auth-int, for example auth-int from
   // "auth-conf,auth-int,auth", and otherwise leaves qop empty.
   if (qop.Length > 0) {

    String[] options = ipw80fa.a(qop, ",", true);
    qop = "";

    for (int index = 0; index < options.Length; index++) {

     if (options[index].Equals("auth") || (options[index].Equals("auth-int"))) {

      qop = options[index];
      break;
     }
    }
   }

   // The generated nonce is a hash of the challenge fields and ipw80b.a(), stored through
   // a(string), which also resets nonceCount.
   if ((qop.Length > 0) && (!clientNonce.StartsWith(PlainNoncePrefix))) {

    ipw80a6 seed = new ipw80a6();

    seed.b(charset);
    seed.c(qop);
    seed.c(algorithm);
    seed.c(realm);
    seed.c(nonce);
    seed.c(opaque);
    seed.a(nsoftware.core.j2cs.ipw80b.a());

    this.a(a(1, a(6, seed.f()), charset));
   }
  } else {
   if (step == 2) {

    responseAuth = a(challenge, "rspauth");
   }
  }

  step++;
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public override String bn(String user, String password, String authorizationId) {
  String cnonce = clientNonce;
  if (cnonce.StartsWith(PlainNoncePrefix)) {

   cnonce = ipw80fa.a(cnonce, 1);
  }

  // Post-increment: the first reply sends count 1.
  byte[] count = b(8, ipw80fa.a(nonceCount++, 4));
  int hashType = -1;

  // Only an algorithm starting with MD5, in any case, sets a hash type; otherwise -1 is passed on.
  if (algorithm.ToUpper().StartsWith("MD5")) {
   hashType = 6;
  }

  ipw80a6 buffer = new ipw80a6();

  buffer.b(charset);
  buffer.c(user);
  buffer.e(Colon);
  buffer.c(realm);
  buffer.e(Colon);
  buffer.c(password);

  // For md5-sess, A1 is the hash of user:realm:password, followed by :nonce:cnonce and :authzid
  // when one is given. Otherwise A1 stays user:realm:password.
  if (ipw80fa.b(algorithm, "md5-sess")) {

   buffer.a(a(hashType, buffer.f()));
   buffer.e(Colon);
   buffer.c(nonce);
   buffer.e(Colon);
   buffer.c(cnonce);

   if ((authorizationId != null) && (authorizationId.Length > 0)) {

    buffer.e(Colon);
    buffer.c(authorizationId);
   }
  }

  byte[] a1 = buffer.f();

  // A2 is method:digest-uri, with entityHash appended for auth-int or auth-conf.
  buffer.a(method);
  buffer.e(Colon);
  buffer.c(digestUri);

  if (ipw80fa.b(qop, "auth-int") || (ipw80fa.b(qop, "auth-conf"))) {

   buffer.e(Colon);
   buffer.c(entityHash);
  }

  byte[] a2 = buffer.f();

  // The response value hashes H(A1):nonce:nc:cnonce:qop:H(A2), and each hash is passed through the
  // type 8 transform of a(byte[]).
  buffer.a(a(a(hashType, a1)));
  buffer.e(Colon);
  buffer.c(nonce);
  buffer.e(Colon);
  buffer.e(count);
  buffer.e(Colon);
  buffer.c(cnonce);
  buffer.e(Colon);
  buffer.c(qop);
  buffer.e(Colon);
  buffer.e(a(a(hashType, a2)));

  byte[] response = a(a(hashType, buffer.f()));

  // qop, digest-uri and charset are added only when non-empty.
  buffer.a("username=\"" + user + "\"");
  buffer.c(",realm=\"" + realm + "\"");
  buffer.c(",nonce=\"" + nonce + "\"");

  buffer.c(",cnonce=\"" + cnonce + "\"");
  buffer.c(",nc=").e(count);

  if (qop.Length > 0) {

   buffer.c(",qop=" + qop);
  }

  if (digestUri.Length > 0) {

   buffer.c(",digest-uri=\"" + digestUri + "\"");
  }

  buffer.c(",response=").e(response);
  if (charset.Length > 0) buffer.c(",charset=" + charset);

  // With a security layer set, the whole reply is encoded before it is returned.
  if (securityLayer != -1) {

   buffer.a(b(securityLayer, buffer.f()));
  }

  return (buffer.d());
 }
}
}
